// Stand-in for the suite's main application (the host): it starts the acquisition server
// (AcqServer, with the interface module stand-in ScopeModule), starts TallaRel.exe with its five
// arguments, subscribes to the instrument's events and prints them, then reads typed commands on
// stdin, each calling one IWindowsFormProxy method and printing what comes back. Type "help".
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using RaltaLia.Instruments;
using RaltaLia.LVDacEms.LVEmsCommon;

namespace LVDacEmsSuite
{
	/// <summary>Receives the instrument's events in the host (called back over remoting).</summary>
	public class HostEventSink : MarshalByRefObject
	{
		private int saved;

		public void OnLoaded(LVInstrumentEventArgs e)
		{
			Host.Say("event Loaded: instance " + e.Index);
		}

		public void OnClosing(LVInstrumentEventArgs e)
		{
			Host.Say("event Closing: instance " + e.Index);
		}

		public void OnSavingState(LVSavedStateEventArgs e)
		{
			try
			{
				string file = Path.GetFullPath("TallaRel_state_" + Host.Instance + "_" + Interlocked.Increment(ref saved) + ".bin");
				using (FileStream s = File.Create(file))
					new BinaryFormatter().Serialize(s, e.State);
				Host.Say("event SavingState: " + (e.StateType == null ? "?" : e.StateType.FullName) + " saved to " + file);
			}
			catch (Exception ex)
			{
				Host.Say("event SavingState: could not save the state: " + ex.Message);
			}
		}

		public void OnSettingsForDataTableChanged()
		{
			Host.Say("event SettingsForDataTableChanged");
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	public static class Host
	{
		public static int Instance;
		private static Process instrument;
		private static LVAppFormProxy proxy;

		public static void Say(string line)
		{
			AcqServer.Print(line);
		}

		private const string Usage =
@"usage: LVDacEmsSuite.exe [options]
  --port N         acquisition server port (9165)
  --instrport N    TallaRel's own port, where it serves TallaRelFactory.rem (9166)
  --index N        interface module index (0)
  --instance N     instance number handed back in Loaded/Closing (0)
  --network NAME   AC network of the module's signals, also sent to the instrument at start:
                   ac220V50Hz (default), ac120V60Hz, ac208V60Hz
  --serial S       the module's serial number (default derived from the index)
  --mode M         the module's connection mode: Standard (default) or Basic
  --tallarel PATH  TallaRel.exe (default: beside this program)
  --serveronly     only run the acquisition server (until quit or end of input)";

		private const string Commands =
@"commands: language <culture> | reset | tablesettings | tabledata | getsettings <file>
  | setsettings <file> [daiVersion] | ai <8 ints> | aimax <8 floats> | aimin <8 floats>
  | units <int> | network <ac220V50Hz|ac120V60Hz|ac208V60Hz> | connection <serial> <Connected|Unconnected>
  | getconnection | close | help | quit";

		public static int Main(string[] args)
		{
			int port = AcqServer.DefaultPort, instrPort = 9166, index = 0;
			string serial = null, tallarel = null;
			bool serverOnly = false, networkGiven = false;
			ModuleConnectionMode mode = ModuleConnectionMode.Standard;
			LVEmsGlobal.ACNetwork network = LVEmsGlobal.ACNetwork.ac220V50Hz;
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					switch (args[i])
					{
						case "--port": port = int.Parse(args[++i]); break;
						case "--instrport": instrPort = int.Parse(args[++i]); break;
						case "--index": index = int.Parse(args[++i]); break;
						case "--instance": Instance = int.Parse(args[++i]); break;
						case "--network": network = (LVEmsGlobal.ACNetwork)Enum.Parse(typeof(LVEmsGlobal.ACNetwork), args[++i], true); networkGiven = true; break;
						case "--serial": serial = args[++i]; break;
						case "--mode": mode = (ModuleConnectionMode)Enum.Parse(typeof(ModuleConnectionMode), args[++i], true); break;
						case "--tallarel": tallarel = Path.GetFullPath(args[++i]); break;
						case "--serveronly": serverOnly = true; break;
						case "--help": case "-h": Console.WriteLine(Usage); return 0;
						default: throw new ArgumentException("unknown option " + args[i]);
					}
				}
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex is IndexOutOfRangeException ? "missing option value" : ex.Message);
				Console.Error.WriteLine(Usage);
				return 2;
			}
			string here = Path.GetDirectoryName(typeof(Host).Assembly.Location);
			if (tallarel == null)
				tallarel = Path.Combine(here, "TallaRel.exe");
			if (!serverOnly && !File.Exists(tallarel))
			{
				Console.Error.WriteLine("TallaRel.exe not found: " + tallarel + " (give its path with --tallarel)");
				return 1;
			}
			AcqServer.AddProbeDirectory(Path.GetDirectoryName(tallarel));

			AcqServer server = AcqServer.Start(port);
			server.Network = network;
			server.ConnectionMode = mode;
			ScopeModule module = server.Module(index);
			if (serial != null)
				module.SerialNumber = serial;
			Say("module " + index + ": serial " + module.SerialNumber + ", " + module.ConnectionMode + ", " + network);

			if (serverOnly)
			{
				string line;
				while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
				{
				}
				server.Stop();
				return 0;
			}

			// The host's own channel: the instrument's event callbacks come back through it.
			AcqServer.RegisterChannel("LVDacEmsSuite.Host", 0);
			StartInstrument(tallarel, server.Uri, instrPort, index);

			LVAppFactory factory = (LVAppFactory)Activator.GetObject(typeof(LVAppFactory), "tcp://localhost:" + instrPort + "/TallaRelFactory.rem");
			object app = Retry("the instrument", () => factory.CreateInstance(typeof(IInstrument), null));
			if (app != null)
				Subscribe(app, new HostEventSink());
			proxy = (LVAppFormProxy)Retry("the form proxy", () => factory.CreateInstance(typeof(IWindowsFormProxy), null));
			if (proxy != null && networkGiven)
				Run("network " + network);          // the host tells the instrument the mains it chose
			Say(proxy == null ? "no form proxy: commands will fail" : "ready; " + Commands);

			string cmd;
			while ((cmd = Console.ReadLine()) != null)
			{
				cmd = cmd.Trim();
				if (cmd == "quit")
					break;
				if (cmd.Length > 0)
					Run(cmd);
			}
			Quit();
			return 0;
		}

		private static void StartInstrument(string exe, string serverUri, int instrPort, int index)
		{
			string args = "\"" + serverUri + "\" 0 " + instrPort + " " + index + " " + Instance;
			ProcessStartInfo si = new ProcessStartInfo();
			if (Type.GetType("Mono.Runtime") != null)
			{
				si.FileName = "mono";
				si.Arguments = "\"" + exe + "\" " + args;
			}
			else
			{
				si.FileName = exe;
				si.Arguments = args;
			}
			si.UseShellExecute = false;                 // the environment passes through
			si.RedirectStandardOutput = true;
			si.RedirectStandardError = true;
			si.WorkingDirectory = Path.GetDirectoryName(exe);
			Say("starting " + si.FileName + " " + si.Arguments);
			instrument = new Process();
			instrument.StartInfo = si;
			instrument.OutputDataReceived += (s, e) => { if (e.Data != null) Say("[TallaRel] " + e.Data); };
			instrument.ErrorDataReceived += (s, e) => { if (e.Data != null) Say("[TallaRel stderr] " + e.Data); };
			instrument.Start();
			instrument.BeginOutputReadLine();
			instrument.BeginErrorReadLine();
			Thread watcher = new Thread(() =>
			{
				instrument.WaitForExit();
				Say("TallaRel exited with code " + instrument.ExitCode);
				Exit(instrument.ExitCode);
			});
			watcher.IsBackground = true;
			watcher.Start();
		}

		/// <summary>
		/// Ends the program. Under Mono, Environment.Exit can hang while it stops the other threads (a
		/// remoting thread, the one reading the commands), and a thread meant to end the process later
		/// is stopped with them; so there the process ends at once, through the C library.
		/// </summary>
		private static void Exit(int code)
		{
			if (Type.GetType("Mono.Runtime") != null)
				_exit(code);
			Environment.Exit(code);
		}

		[DllImport("libc")]
		private static extern void _exit(int status);

		/// <summary>Calls until it answers non-null (or 60 s pass, or the instrument exits).</summary>
		private static object Retry(string what, Func<object> call)
		{
			string last = "no answer";
			for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end && !instrument.HasExited; Thread.Sleep(100))
			{
				try
				{
					object o = call();
					if (o != null)
						return o;
					last = "null";
				}
				catch (Exception ex)
				{
					last = ex.Message;
				}
			}
			Say("could not get " + what + ": " + last);
			return null;
		}

		/// <summary>Subscribes the sink to the instrument's events through reflection on its real type.</summary>
		private static void Subscribe(object app, HostEventSink sink)
		{
			Type t = Type.GetType("RaltaLia.LVDacEms.TallaRel.TallaRel, TallaRel") ?? app.GetType();
			string[,] events = { { "Loaded", "OnLoaded" }, { "Closing", "OnClosing" },
				{ "SavingState", "OnSavingState" }, { "SettingsForDataTableChanged", "OnSettingsForDataTableChanged" } };
			for (int i = 0; i < events.GetLength(0); i++)
			{
				try
				{
					EventInfo ev = t.GetEvent(events[i, 0]);
					if (ev == null)
						throw new MissingMemberException(t.FullName, events[i, 0]);
					// MethodInfo.Invoke rather than EventInfo.AddEventHandler: Mono's AddEventHandler calls
					// the add method directly, bypassing the remoting proxy.
					ev.GetAddMethod().Invoke(app, new object[] { Delegate.CreateDelegate(ev.EventHandlerType, sink, events[i, 1]) });
					Say("subscribed to " + events[i, 0]);
				}
				catch (Exception ex)
				{
					Say("could not subscribe to " + events[i, 0] + ": " + Inner(ex).Message);
				}
			}
		}

		private static Exception Inner(Exception ex)
		{
			return ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
		}

		private static void Run(string line)
		{
			string[] a = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			try
			{
				switch (a[0])
				{
					case "help":
						Say(Commands);
						break;
					case "language":
						proxy.SetLanguage(Arg(a, 1));
						Say("language set to " + a[1]);
						break;
					case "reset":
						proxy.ResetSettings();
						Say("settings reset");
						break;
					case "tablesettings":
					{
						string instr = "", name = "";
						ArrayList rows = new ArrayList();
						proxy.GetTableSetting(ref instr, ref name, ref rows);
						Say("instrument " + instr + ", name " + name + ", " + (rows == null ? 0 : rows.Count) + " rows");
						if (rows != null)
							foreach (object r in rows)
								Say("  " + r);
						break;
					}
					case "tabledata":
					{
						ArrayList rows = new ArrayList();
						proxy.GetTableData(ref rows);
						Say((rows == null ? 0 : rows.Count) + " rows");
						if (rows != null)
							foreach (object r in rows)
								Say("  " + r);
						break;
					}
					case "getsettings":
					{
						IEmsSerializable s = proxy.GetSettings();
						string file = Path.GetFullPath(Arg(a, 1));
						using (FileStream f = File.Create(file))
							new BinaryFormatter().Serialize(f, s);
						Say("settings " + s.GetType().FullName + " saved to " + file);
						break;
					}
					case "setsettings":
					{
						object s;
						using (FileStream f = File.OpenRead(Arg(a, 1)))
							s = new BinaryFormatter().Deserialize(f);
						string version = a.Length > 2 ? a[2] : "3.0";
						proxy.SetSettings((IEmsSerializable)s, version);
						Say("settings " + s.GetType().FullName + " sent (daiVersion " + version + ")");
						break;
					}
					case "ai":
						proxy.AIChanged(Array.ConvertAll(Eight(a), v => int.Parse(v, CultureInfo.InvariantCulture)));
						Say("AI types sent");
						break;
					case "aimax":
						proxy.AIMaxChanged(Array.ConvertAll(Eight(a), v => float.Parse(v, CultureInfo.InvariantCulture)));
						Say("AI maxima sent");
						break;
					case "aimin":
						proxy.AIMinChanged(Array.ConvertAll(Eight(a), v => float.Parse(v, CultureInfo.InvariantCulture)));
						Say("AI minima sent");
						break;
					case "units":
						proxy.UnitsChanged(int.Parse(Arg(a, 1), CultureInfo.InvariantCulture));
						Say("units sent");
						break;
					case "network":
					{
						LVEmsGlobal.ACNetwork n = (LVEmsGlobal.ACNetwork)Enum.Parse(typeof(LVEmsGlobal.ACNetwork), Arg(a, 1), true);
						proxy.SetACNetwork(n);
						// The module runs on the same mains.
						if (AcqServer.Current != null)
							AcqServer.Current.SetNetwork(n);
						Say("network set to " + n);
						break;
					}
					case "connection":
					{
						LVEmsGlobal.ConnectionState st = (LVEmsGlobal.ConnectionState)Enum.Parse(typeof(LVEmsGlobal.ConnectionState), Arg(a, 2), true);
						proxy.SetConnectionState(a[1], st);
						Say("connection state of " + a[1] + " set to " + st);
						break;
					}
					case "getconnection":
						Say("connection state: " + proxy.GetConnectionState());
						break;
					case "close":
						CloseInstrument();
						break;
					default:
						Say("unknown command " + a[0] + "; " + Commands);
						break;
				}
			}
			catch (Exception ex)
			{
				Say(a[0] + " failed: " + ex.GetType().Name + ": " + Inner(ex).Message);
			}
		}

		private static string Arg(string[] a, int i)
		{
			if (a.Length <= i)
				throw new ArgumentException("missing argument; " + Commands);
			return a[i];
		}

		private static string[] Eight(string[] a)
		{
			if (a.Length != 9)
				throw new ArgumentException(a[0] + " takes 8 values");
			string[] v = new string[8];
			Array.Copy(a, 1, v, 0, 8);
			return v;
		}

		private static void CloseInstrument()
		{
			if (proxy == null)
				throw new InvalidOperationException("no form proxy");
			try
			{
				proxy.Close();
				Say("close sent");
			}
			catch (Exception ex)
			{
				// The instrument may be gone before the call returns.
				Say("close sent (" + Inner(ex).Message + ")");
			}
		}

		/// <summary>Closes the instrument, waits for it to end (the watcher then prints its exit code and ends this program).</summary>
		private static void Quit()
		{
			if (!instrument.HasExited)
			{
				try
				{
					CloseInstrument();
				}
				catch (Exception ex)
				{
					Say("could not close the instrument: " + ex.Message);
				}
				if (!instrument.WaitForExit(20000))
				{
					Say("TallaRel did not end; killing process " + instrument.Id);
					instrument.Kill();
				}
			}
			Thread.Sleep(Timeout.Infinite);             // the watcher ends the program
		}
	}
}
