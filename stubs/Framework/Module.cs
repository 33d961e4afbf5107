// Stand-in for the maker's framework library (RaltaLia.LVDacEms): the module base class that
// holds the acquisition factory and the module's form, and the enums of input sources and
// measurement units that the instruments share.
using System;
using System.Collections;
using System.Windows.Forms;
using RaltaLia.AcqInterfaces;
using RaltaLia.LVDacEms.LVEmsCommon;

namespace RaltaLia.LVDacEms
{
	public class LVModule
	{
		protected object mAcqFactory;
		private readonly ArrayList controls = new ArrayList();

		public LVModule()
		{
		}

		public IFactory AcqFactory
		{
			get { return (IFactory)mAcqFactory; }
		}

		/// <summary>The port on which the instrument serves its own factory.</summary>
		public int ClientPort { get; set; }

		/// <summary>The forms the module holds; the first one is the module's form.</summary>
		public ArrayList Controls
		{
			get { return controls; }
		}

		public Form ModuleForm
		{
			get
			{
				foreach (object control in controls)
					if (control is Form)
						return (Form)control;
				return null;
			}
		}

		public virtual void Dispose()
		{
			controls.Clear();
		}

		public virtual void StartInstrument(Type instrument)
		{
		}

		protected virtual void InitializeAcq()
		{
		}

		protected virtual void InitRemotingRelationship(Type[] types, string knownInstrumentName, string channelUri)
		{
		}

		protected virtual void OnInstrumentClosing(LVInstrumentEventArgs e)
		{
		}

		protected virtual void OnInstrumentLoaded(LVInstrumentEventArgs e)
		{
		}
	}

	/// <summary>Sensor types of the analog inputs, as the host reports them in AIChanged.</summary>
	public enum LVScopeInputSources
	{
		InputSensor_2V,
		InputSensor_0Deg,
		InputSensor_100V,
		InputSensor_2KV,
		InputCurrent_5A,
		InputCurrent_10A,
		InputCurrent_20A,
		InputCurrent_30A,
		InputCurrent_30AFull,
		InputBipolarVoltageProbe_500V,
		InputBipolarVoltageProbe_1KV,
		InputBipolarVoltageProbe_2KV,
		InputBipolarVoltageProbe_2KV_NoAmp,
		InputAcCurrentClamp_1A,
		InputAcCurrentClamp_10A,
		InputResistance,
		Input_10ARMSCURRENT_FOR_DAC,
		Input_30ARMS3PHCURRENT_AND_VOLTAGE_FOR_DAC
	}

	/// <summary>Unit systems the host can choose (UnitsChanged).</summary>
	public enum LVScopeMeasTreeUnits
	{
		WATT,
		JOULE
	}
}
