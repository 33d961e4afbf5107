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

	/// <summary>
	/// Input sources as LVScopeGraphicPanel.SetChannelUnits reads them: its callers pass the input type
	/// codes of TallaRelModuleFrm.SelectInputType (TallaRelNewSettings.VOLTAGE = 0 to POWER_PM = 16), so
	/// each member has the code of the unit its case shows. InputResistance, with no unit, ends the
	/// range from InputSensor_2KV that LVScopeGraphicPanel.UnitsChanged relabels, which then takes in
	/// every input whose code depends on the units (AI1-AI8 and the power input, 13 to 21).
	/// </summary>
	public enum LVScopeInputSources
	{
		InputSensor_2V = 0,                                // VOLTAGE (V)
		InputSensor_0Deg = 5,                              // VOLTAGE_AI (V)
		InputSensor_100V = 6,                              // CURRENT_AI (A)
		InputSensor_2KV = 2,                               // POWER (W)
		InputCurrent_5A = 3,                               // TORQUE (N·m)
		InputCurrent_10A = 9,                              // TORQUE8960_AI (N·m)
		InputCurrent_20A = 10,                             // TORQUE_AI (N·m)
		InputCurrent_30A = 14,                             // TORQUE_LBFIN (lbf·in)
		InputCurrent_30AFull = 15,                         // TORQUE_AI_LBFIN (lbf·in)
		InputBipolarVoltageProbe_500V = 4,                 // SPEED (r/min)
		InputBipolarVoltageProbe_1KV = 7,                  // SPEED_AI (r/min)
		InputBipolarVoltageProbe_2KV = 8,                  // SPEED89601X_AI (r/min)
		InputBipolarVoltageProbe_2KV_NoAmp = 11,           // FREQUENCY_AI (Hz)
		InputAcCurrentClamp_1A = 13,                       // PHASEANGLE_AI (°)
		InputAcCurrentClamp_10A = 12,                      // RATIO_AI (%)
		InputResistance = 21,
		Input_10ARMSCURRENT_FOR_DAC = 1,                   // CURRENT (A)
		Input_30ARMS3PHCURRENT_AND_VOLTAGE_FOR_DAC = 16    // POWER_PM (hp in the unit systems below)
	}

	/// <summary>
	/// Unit systems the host can choose (UnitsChanged) that SetChannelUnits tests for its power input:
	/// the two in which SelectInputType gives that input POWER_PM (horsepower), 1 and 3.
	/// </summary>
	public enum LVScopeMeasTreeUnits
	{
		WATT = 1,
		JOULE = 3
	}
}
