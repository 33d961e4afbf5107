// Stand-in for the suite's interface module (the "9063") as its acquisition server presents it: a
// device stand-in, plain but computed, no canned answers. It keeps every scope setting written,
// prints each call as one line, and on SetStartScopeAcq computes one ScopeData from the settings:
// sine waves at the AC network frequency for E1-E4, I1-I4 and AI1-AI8, sin²-shaped power for
// P1-P4, constants for speed/torque/power inputs, delivered after the sweep time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using RaltaLia.Acq;
using RaltaLia.LVDacEms.LVEmsCommon;

namespace LVDacEmsSuite
{
	public class ScopeModule : LVEmsDaiController
	{
		public const int Channels = 8;
		/// <summary>Bytes of a ScopeData block: a float count, then 9 blocks of up to 1024 floats.</summary>
		public const int DataBytes = 9 * 1024 * 4 + 4;

		private readonly AcqServer server;
		private readonly object sync = new object();
		private readonly int[] inputs = new int[Channels];
		private readonly List<string> writes = new List<string>();
		private readonly DateTime epoch = DateTime.UtcNow;
		private Timer timer;
		private float[][] pending;
		private float[][] lastSamples;
		private int points = 1000;

		public ScopeModule(AcqServer server, int index)
		{
			this.server = server;
			Index = index;
			SerialNumber = "SN9063-" + (1000 + index).ToString(CultureInfo.InvariantCulture);
			Network = LVEmsGlobal.ACNetwork.ac220V50Hz;
			TimeBase = 0.1f;
		}

		public int Index { get; private set; }
		public string SerialNumber { get; set; }
		public ModuleConnectionMode ConnectionMode { get; set; }

		/// <summary>Sets Frequency and PhaseVoltage from the mains name (the number in it is the voltage).</summary>
		public LVEmsGlobal.ACNetwork Network
		{
			get { return network; }
			set
			{
				network = value;
				string s = value.ToString();                    // e.g. ac220V50Hz
				int v = s.IndexOf('V');
				double volts = double.Parse(s.Substring(2, v - 2), CultureInfo.InvariantCulture);
				Frequency = double.Parse(s.Substring(v + 1, s.Length - v - 3), CultureInfo.InvariantCulture);
				// Three-phase line-to-line ratings (208, 220) become phase voltages.
				PhaseVoltage = volts > 130 ? volts / Math.Sqrt(3) : volts;
			}
		}
		private LVEmsGlobal.ACNetwork network;

		/// <summary>AC network frequency in Hz and phase voltage in V rms of the simulated signals.</summary>
		public double Frequency { get; set; }
		public double PhaseVoltage { get; set; }

		/// <summary>Points per channel in each ScopeData (at most 1024).</summary>
		public int Points
		{
			get { return points; }
			set { points = Math.Max(2, Math.Min(1024, value)); }
		}

		// What was written last.
		public int[] Inputs { get { lock (sync) return (int[])inputs.Clone(); } }
		public bool PeakDetect { get; private set; }
		public bool Filtration { get; private set; }
		/// <summary>Duration of one acquisition (all Points) in seconds.</summary>
		public float TimeBase { get; private set; }
		public int TrigType { get; private set; }        // 0 software, 1 hardware
		public int TrigSource { get; private set; }      // 0-7 Ch1-Ch8, 8 Ext
		public int TrigSourceExt { get; private set; }   // LVEmsScope.SourceExt
		public float TrigLevel { get; private set; }
		public int TrigSlope { get; private set; }       // 0 rising, 1 falling
		public int TrigDelay { get; private set; }
		public int UnitsType { get; private set; }       // given with the last start

		/// <summary>While not NoError, SetStartScopeAcq answers it and starts nothing (an input taken by another function).</summary>
		public LVEmsGlobal.ErrorType StartError { get; set; }

		public int StartCount { get; private set; }
		public int DeliveredCount { get; private set; }
		public int InterruptCount { get; private set; }
		public bool AcquisitionPending { get { lock (sync) return pending != null; } }

		/// <summary>Every call as printed, oldest first.</summary>
		public string[] Writes { get { lock (sync) return writes.ToArray(); } }

		/// <summary>The 9 channel blocks (Ch1-Ch8, Ext) of the last acquisition computed, or null.</summary>
		public float[][] LastSamples { get { lock (sync) return lastSamples; } }

		/// <summary>Raised after each delivery, with the block put in the provider (null when there was none).</summary>
		public event Action<ScopeModule, LVAcqData> Delivered;

		/// <summary>The wait before delivery: the sweep, at least 20 ms, at most 3 s.</summary>
		public int SweepMilliseconds
		{
			get { return (int)Math.Max(20, Math.Min(3000, TimeBase * 1000.0)); }
		}

		private void Note(string call)
		{
			string line = "module " + Index + ": " + call;
			lock (sync)
				writes.Add(line);
			AcqServer.Print(line);
		}

		private static string F(double v)
		{
			return v.ToString("R", CultureInfo.InvariantCulture);
		}

		#region controller calls

		public override ModuleConnectionMode GetConnectionMode()
		{
			Note("GetConnectionMode() -> " + ConnectionMode);
			return ConnectionMode;
		}

		public override string GetModuleSerialNumber()
		{
			Note("GetModuleSerialNumber() -> " + SerialNumber);
			return SerialNumber;
		}

		public override void SetScopeChInput(int channel, int input)
		{
			if (channel < 0 || channel >= Channels)
				throw new ArgumentOutOfRangeException("channel", channel, "The scope has channels 0 to 7.");
			lock (sync)
				inputs[channel] = input;
			Note("SetScopeChInput(" + channel + ", " + input + ")");
		}

		public override void SetScopePeakDetect(bool on)
		{
			PeakDetect = on;
			Note("SetScopePeakDetect(" + on + ")");
		}

		public override void SetScopeFiltration(bool on)
		{
			Filtration = on;
			Note("SetScopeFiltration(" + on + ")");
		}

		public override void SetTimeBase(float seconds)
		{
			TimeBase = seconds;
			Note("SetTimeBase(" + seconds.ToString(CultureInfo.InvariantCulture) + ")");
		}

		public override void SetScopeTrigType(int type)
		{
			TrigType = type;
			Note("SetScopeTrigType(" + type + ")");
		}

		public override void SetScopeTrigSource(int source)
		{
			TrigSource = source;
			Note("SetScopeTrigSource(" + source + ")");
		}

		public override void SetScopeTrigSourceExt(int source)
		{
			TrigSourceExt = source;
			Note("SetScopeTrigSourceExt(" + source + ")");
		}

		public override void SetScopeTrigLevel(float level)
		{
			TrigLevel = level;
			Note("SetScopeTrigLevel(" + level.ToString(CultureInfo.InvariantCulture) + ")");
		}

		public override void SetScopeTrigSlope(int slope)
		{
			TrigSlope = slope;
			Note("SetScopeTrigSlope(" + slope + ")");
		}

		public override void SetScopeTrigDelay(int delay)
		{
			TrigDelay = delay;
			Note("SetScopeTrigDelay(" + delay + ")");
		}

		/// <summary>
		/// Computes one acquisition from the current settings and delivers it after the sweep; a
		/// start before delivery replaces the pending acquisition.
		/// </summary>
		public override LVEmsGlobal.ErrorType SetStartScopeAcq(bool start, int unitsType)
		{
			Note("SetStartScopeAcq(" + start + ", " + unitsType + ")");
			lock (sync)
			{
				UnitsType = unitsType;
				if (!start || StartError != LVEmsGlobal.ErrorType.NoError)
					return StartError;
				StartCount++;
				float[][] data = Compute(StartTime());
				pending = data;
				lastSamples = data;
				if (timer != null)
					timer.Dispose();
				timer = new Timer(Deliver, data, SweepMilliseconds, Timeout.Infinite);
			}
			return LVEmsGlobal.ErrorType.NoError;
		}

		public override void InterruptScopeAcq()
		{
			Note("InterruptScopeAcq()");
			lock (sync)
			{
				InterruptCount++;
				Cancel();
				LVBasicAcqDataProvider p = server.Provider(Index);
				if (p != null)
					p.Clear();
			}
		}

		#endregion

		/// <summary>Drops the pending acquisition, if any.</summary>
		public void Cancel()
		{
			lock (sync)
			{
				pending = null;
				if (timer != null)
					timer.Dispose();
				timer = null;
			}
		}

		private void Deliver(object state)
		{
			LVAcqData block = null;
			try
			{
				lock (sync)
				{
					if (state != pending)
						return;                         // replaced or interrupted meanwhile
					pending = null;
					float[][] data = (float[][])state;
					LVBasicAcqDataProvider p = server.Provider(Index);
					if (p == null)
					{
						AcqServer.Print("module " + Index + ": acquisition dropped, no data provider yet");
					}
					else
					{
						block = p.NewData();
						Fill(block, data);
						p.Put(block);
						DeliveredCount++;
						AcqServer.Print("module " + Index + ": acquisition delivered (" + data[0].Length + " points)");
					}
				}
				Action<ScopeModule, LVAcqData> h = Delivered;
				if (h != null)
					h(this, block);
			}
			catch (Exception ex)
			{
				AcqServer.Print("module " + Index + ": acquisition failed: " + ex.Message);
			}
		}

		/// <summary>Writes the blocks per the ScopeData layout: float N, then 9×N floats channel-major.</summary>
		public static void Fill(LVAcqData block, float[][] data)
		{
			int n = data[0].Length;
			float[] all = new float[1 + 9 * n];
			all[0] = n;
			for (int c = 0; c < 9; c++)
				Array.Copy(data[c], 0, all, 1 + c * n, n);
			if (block.mData == null || block.mData.Length < all.Length * 4)
				block.mData = new byte[Math.Max(DataBytes, all.Length * 4)];
			Buffer.BlockCopy(all, 0, block.mData, 0, all.Length * 4);
		}

		/// <summary>
		/// Time of the first sample. Software trigger: the module runs free, so each acquisition
		/// starts at the present time. Hardware trigger: the next crossing of the trigger level
		/// on the slope by the trigger source (when it has one within two periods).
		/// </summary>
		private double StartTime()
		{
			double now = (DateTime.UtcNow - epoch).TotalSeconds;
			if (TrigType != 1 || Frequency <= 0)
				return now;
			int source = TrigSource >= 0 && TrigSource < Channels ? inputs[TrigSource] : ExtInput();
			double step = 1.0 / (Frequency * 2000);
			double prev = Signal(source, now);
			for (double t = now + step; t < now + 2 / Frequency; t += step)
			{
				double v = Signal(source, t);
				bool rising = prev < TrigLevel && v >= TrigLevel, falling = prev > TrigLevel && v <= TrigLevel;
				if (TrigSlope == 1 ? falling : rising)
					return t;
				prev = v;
			}
			return now;
		}

		/// <summary>The input that the Ext block carries: the external trigger source, or E1 (mains sync).</summary>
		private int ExtInput()
		{
			switch ((LVEmsScope.SourceExt)TrigSourceExt)
			{
				case LVEmsScope.SourceExt.Speed89000: return (int)LVEmsScope.Input.SPEED89000;
				case LVEmsScope.SourceExt.Speed89610: return (int)LVEmsScope.Input.SPEED89610;
				case LVEmsScope.SourceExt.Torque8960Base: return (int)LVEmsScope.Input.TORQUE8960;
				case LVEmsScope.SourceExt.Torque8960: return (int)LVEmsScope.Input.TORQUE8960_FULLTORQUE;
				case LVEmsScope.SourceExt.SpeedAI: return (int)LVEmsScope.Input.SPEED_AI;
				case LVEmsScope.SourceExt.PowerAI9064: return (int)LVEmsScope.Input.PowerAI9064;
				default: return (int)LVEmsScope.Input.E1;
			}
		}

		/// <summary>
		/// Ch1-Ch8 and Ext, Points samples each from t0 over TimeBase seconds, or with hardware
		/// trigger over half of it (the program shows them all as one screen from the trigger,
		/// where it shows half of a free-running window); channels off stay 0.
		/// </summary>
		public float[][] Compute(double t0)
		{
			lock (sync)
			{
				int n = Points;
				double dt = Math.Max(TimeBase, 1e-6) / (TrigType == 1 ? 2 : 1) / n;
				float[][] data = new float[9][];
				for (int c = 0; c < 9; c++)
				{
					data[c] = new float[n];
					int input = c < Channels ? inputs[c] : ExtInput();
					if (input == 0)
						continue;
					for (int i = 0; i < n; i++)
						data[c][i] = (float)Signal(input, t0 + i * dt);
				}
				return data;
			}
		}

		/// <summary>
		/// The value of an input at time t, in its unit: E1-E4 in V (phase voltage, 120° apart),
		/// I1-I4 in A (2 A rms, lagging 30°), P1-P4 in W (E·I peak times sin²), AI1-AI8 in V
		/// (1 to 4.5 V peak), power 9064 in W, speeds in r/min, torques in N·m, Ext inputs in V,
		/// modulation in %.
		/// </summary>
		public double Signal(int input, double t)
		{
			double w = 2 * Math.PI * Frequency;
			double ePeak = PhaseVoltage * Math.Sqrt(2), iPeak = 2 * Math.Sqrt(2);
			double phase = 0;
			if (input >= 1 && input <= 12)
				phase = -2 * Math.PI / 3 * ((input - 1) % 4 % 3);   // phase A, B, C, then A again
			switch ((LVEmsScope.Input)input)
			{
				case LVEmsScope.Input.E1: case LVEmsScope.Input.E2: case LVEmsScope.Input.E3: case LVEmsScope.Input.E4:
					return ePeak * Math.Sin(w * t + phase);
				case LVEmsScope.Input.I1: case LVEmsScope.Input.I2: case LVEmsScope.Input.I3: case LVEmsScope.Input.I4:
					return iPeak * Math.Sin(w * t + phase - Math.PI / 6);
				case LVEmsScope.Input.P1: case LVEmsScope.Input.P2: case LVEmsScope.Input.P3: case LVEmsScope.Input.P4:
					double s = Math.Sin(w * t + phase);
					return ePeak * iPeak * s * s;
				case LVEmsScope.Input.PowerAI9064:
					return 150;
				case LVEmsScope.Input.SPEED89000: case LVEmsScope.Input.SPEED89610: case LVEmsScope.Input.SPEED_AI:
					return 1500;
				case LVEmsScope.Input.TORQUE8960: case LVEmsScope.Input.TORQUE8960_FULLTORQUE:
					return 1.2;
				case LVEmsScope.Input.Ext: return 1 * Math.Sin(w * t);
				case LVEmsScope.Input.Ext5: return 4 * Math.Sin(w * t);
				case LVEmsScope.Input.Ext10: return 8 * Math.Sin(w * t);
				case LVEmsScope.Input.Ext20: return 16 * Math.Sin(w * t);
				case LVEmsScope.Input.Modulation:
					return 50 + 40 * Math.Sin(2 * Math.PI * t);
			}
			if (input >= (int)LVEmsScope.Input.AI1 && input <= (int)LVEmsScope.Input.AI8)
			{
				int k = input - (int)LVEmsScope.Input.AI1;
				return (1 + 0.5 * k) * Math.Sin(w * t - k * Math.PI / 4);
			}
			return 0;
		}
	}
}
