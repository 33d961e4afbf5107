// Stand-in for the maker's framework library (RaltaLia.LVDacEms.LVEmsCommon): the global and
// scope enums, the interface module's controller contract, measurement helpers and the records
// an instrument hands to the host's data table.
using System;

namespace RaltaLia.LVDacEms.LVEmsCommon
{
	public class LVEmsGlobal
	{
		public enum ErrorType
		{
			NoError,
			ErrorTooManyChannels,
			ErrorRefInputAI1,
			ErrorChopperAI1AI2AI3, ErrorChopperE2, ErrorChopperE3, ErrorChopperE4,
			ErrorChopperI2, ErrorChopperI3, ErrorChopperI4, ErrorChopperSync,
			ErrorFeedbackAI2, ErrorFeedbackE4, ErrorFeedbackE4I4, ErrorFeedbackI4,
			ErrorGeneratorE2, ErrorGeneratorE3, ErrorGeneratorE4, ErrorGeneratorI3, ErrorGeneratorI4,
			ErrorHomeE2, ErrorHomeE3, ErrorHomeE4, ErrorHomeI2, ErrorHomeI3, ErrorHomeI4,
			ErrorPmsmAI1, ErrorPmsmAI2, ErrorPmsmAI3, ErrorPmsmAI4, ErrorPmsmE4, ErrorPmsmI3,
			ErrorPmsmI4, ErrorPmsmSync,
			ErrorPWMRectE1, ErrorPWMRectE2, ErrorPWMRectE3, ErrorPWMRectE4,
			ErrorPWMRectI1, ErrorPWMRectI2, ErrorPWMRectI3, ErrorPWMRectI4,
			ErrorStatComE1, ErrorStatComE2, ErrorStatComE3, ErrorStatComE4,
			ErrorStatComI1, ErrorStatComI2, ErrorStatComI3, ErrorStatComI4,
			ErrorSvcE3, ErrorSvcE4, ErrorSvcI3, ErrorSvcI4, ErrorSyncE3, ErrorSyncE4,
			ErrorThyristorAI1, ErrorThyristorAI2, ErrorThyristorE3, ErrorThyristorE3I4,
			ErrorThyristorE4, ErrorThyristorI4
		}

		/// <summary>Mains of the training bench; its frequency is in the name.</summary>
		public enum ACNetwork
		{
			ac220V50Hz,
			ac120V60Hz,
			ac208V60Hz
		}

		/// <summary>
		/// Connected is 0: the state an instrument holds until the host sends one, while its status
		/// bar already says connected.
		/// </summary>
		public enum ConnectionState
		{
			Connected,
			Unconnected
		}
	}

	public class LVEmsScope
	{
		/// <summary>
		/// Scope channel inputs: 0 is off, 1-4 the voltage inputs E1-E4, 5-8 the current inputs
		/// I1-I4, 9-12 the power P1-P4, 13-20 the analog inputs AI1-AI8, 21 the power input of
		/// the 9064, then the inputs that bring their own time base.
		/// </summary>
		public enum Input
		{
			OFF = 0, NONE = 0, none = 0,
			E1, E2, E3, E4,
			I1, I2, I3, I4,
			P1, P2, P3, P4,
			AI1, AI2, AI3, AI4, AI5, AI6, AI7, AI8,
			PowerAI9064,
			SPEED89000, SPEED89610, TORQUE8960, TORQUE8960_FULLTORQUE, SPEED_AI,
			Ext, Ext5, Ext10, Ext20, Modulation
		}

		public enum OnOffEnumFullText { OFF = 0, Off = 0, ON = 1, On = 1 }

		public enum AcDcEnum { DC, AC }

		public enum SourceExt { None, Speed89000, Speed89610, Torque8960Base, Torque8960, SpeedAI, PowerAI9064 }
	}

	public enum OnOffEnumFullText { OFF = 0, ON = 1 }

	public enum AcDcEnum { DC, AC }

	public enum SourceExt { None, Speed89000, Speed89610, Torque8960Base, Torque8960, SpeedAI, PowerAI9064 }

	public enum EnabledDisabledEnum { Disabled = 0, Enabled = 1, ENABLED = 1 }

	public enum ModuleConnectionMode { Standard, Basic }

	/// <summary>The interface module's controller, served by the acquisition server.</summary>
	public interface IEmsDaiController
	{
		string GetModuleSerialNumber();
		void SetScopeChInput(int channel, int input);
		void SetScopePeakDetect(bool on);
		void SetScopeFiltration(bool on);
		void SetTimeBase(float seconds);
		void SetScopeTrigType(int type);
		void SetScopeTrigSource(int source);
		void SetScopeTrigSourceExt(int source);
		void SetScopeTrigLevel(float level);
		void SetScopeTrigSlope(int slope);
		void SetScopeTrigDelay(int delay);
		LVEmsGlobal.ErrorType SetStartScopeAcq(bool start, int unitsType);
		void InterruptScopeAcq();
	}

	/// <summary>Base of the controller objects that the acquisition server hands out.</summary>
	public abstract class LVEmsDaiController : MarshalByRefObject, IEmsDaiController
	{
		public abstract ModuleConnectionMode GetConnectionMode();
		public abstract string GetModuleSerialNumber();
		public abstract void SetScopeChInput(int channel, int input);
		public abstract void SetScopePeakDetect(bool on);
		public abstract void SetScopeFiltration(bool on);
		public abstract void SetTimeBase(float seconds);
		public abstract void SetScopeTrigType(int type);
		public abstract void SetScopeTrigSource(int source);
		public abstract void SetScopeTrigSourceExt(int source);
		public abstract void SetScopeTrigLevel(float level);
		public abstract void SetScopeTrigSlope(int slope);
		public abstract void SetScopeTrigDelay(int delay);
		public abstract LVEmsGlobal.ErrorType SetStartScopeAcq(bool start, int unitsType);
		public abstract void InterruptScopeAcq();

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	public interface IEmsSerializable
	{
	}

	public interface IInitializable
	{
	}

	/// <summary>Measurements over one trace.</summary>
	public class LVInstrumentsCalcul
	{
		private readonly float[] points;

		public LVInstrumentsCalcul(float[] points)
		{
			this.points = points ?? new float[0];
		}

		public float[] Points
		{
			get { return points; }
		}

		/// <summary>Mean value.</summary>
		public double CalculDC()
		{
			if (points.Length == 0)
				return 0;
			double sum = 0;
			foreach (float p in points)
				sum += p;
			return sum / points.Length;
		}

		public double CalculRMS()
		{
			if (points.Length == 0)
				return 0;
			double sum = 0;
			foreach (float p in points)
				sum += (double)p * p;
			return Math.Sqrt(sum / points.Length);
		}

		/// <summary>
		/// Frequency from the rising crossings of the mean, over the time from the first to the
		/// last crossing; samplingRate is the time between two points in seconds, as the callers
		/// give it. 0 with fewer than two crossings.
		/// </summary>
		public double CalculFrequency(double samplingRate)
		{
			double mean = CalculDC();
			int first = -1, last = -1, crossings = 0;
			for (int i = 1; i < points.Length; i++)
			{
				if (points[i - 1] < mean && points[i] >= mean)
				{
					if (first < 0)
						first = i;
					last = i;
					crossings++;
				}
			}
			if (crossings < 2 || samplingRate <= 0)
				return 0;
			return (crossings - 1) / ((last - first) * samplingRate);
		}
	}

	/// <summary>One row of the settings an instrument gives the host's data table.</summary>
	[Serializable]
	public class LVRecordSetting
	{
		public string Instrument, Title, Unit, Value;

		public LVRecordSetting()
		{
		}

		public LVRecordSetting(string instrument, string title, string a, string unit, string b, string value)
		{
			Instrument = instrument;
			Title = title;
			Unit = unit;
			Value = value;
		}

		public override string ToString()
		{
			return Instrument + "\t" + Title + "\t" + Value + "\t" + Unit;
		}
	}

	/// <summary>One measured value an instrument gives the host's data table.</summary>
	[Serializable]
	public class LVRecordData
	{
		public string Instrument, Text;
		public float Value;

		public LVRecordData()
		{
		}

		public LVRecordData(string instrument, string text, float value)
		{
			Instrument = instrument;
			Text = text;
			Value = value;
		}

		public override string ToString()
		{
			return Instrument + "\t" + Text + "\t" + Value;
		}
	}
}
