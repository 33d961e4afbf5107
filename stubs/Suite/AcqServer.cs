// Stand-in for the suite's acquisition server (part of the suite's main application): the factory
// that TallaRel reaches over .NET Remoting at tcp://localhost:PORT/LVDacEmsAcq.rem. It hands out one
// interface-module controller per module index (ScopeModule, a device stand-in) and keeps the data
// provider each client creates for its module index. Usable in-process by a test:
//     AcqServer server = AcqServer.Start(0);   // 0 picks a free port; see server.Port / server.Uri
//     ScopeModule m = server.Module(0);        // what TallaRel wrote, how many acquisitions...
//     server.Stop();
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using RaltaLia.Acq;
using RaltaLia.AcqInterfaces;
using RaltaLia.LVDacEms.LVEmsCommon;

namespace LVDacEmsSuite
{
	public class AcqServer : MarshalByRefObject, IFactory
	{
		public const int DefaultPort = 9165;
		public const string ObjectUri = "LVDacEmsAcq.rem";

		/// <summary>Where the server and the modules print their lines; TextWriter.Null silences them.</summary>
		public static TextWriter Log = Console.Out;

		private static readonly object gate = new object();
		private static readonly List<string> probeDirs = new List<string>();
		private static bool resolverInstalled;

		private readonly Dictionary<int, ScopeModule> modules = new Dictionary<int, ScopeModule>();
		private readonly Dictionary<int, LVBasicAcqDataProvider> providers = new Dictionary<int, LVBasicAcqDataProvider>();
		private TcpChannel channel;

		/// <summary>The running server of this process, or null.</summary>
		public static AcqServer Current { get; private set; }

		public int Port { get; private set; }
		public string Uri { get { return "tcp://localhost:" + Port + "/" + ObjectUri; } }

		/// <summary>Defaults given to modules created from now on.</summary>
		public LVEmsGlobal.ACNetwork Network = LVEmsGlobal.ACNetwork.ac220V50Hz;
		public ModuleConnectionMode ConnectionMode = ModuleConnectionMode.Standard;

		/// <summary>
		/// Registers a localhost TcpChannel on the port (0: a free one) and serves a new factory
		/// there as a singleton. One server per process at a time.
		/// </summary>
		public static AcqServer Start(int port)
		{
			lock (gate)
			{
				if (Current != null)
					throw new InvalidOperationException("The acquisition server already runs on port " + Current.Port + "; stop it first.");
				AddProbeDirectory(Path.GetDirectoryName(typeof(AcqServer).Assembly.Location));
				AcqServer server = new AcqServer();
				server.channel = RegisterChannel("LVDacEmsAcq.Server", port);
				server.Port = ChannelPort(server.channel);
				RemotingServices.Marshal(server, ObjectUri, typeof(IFactory));
				Current = server;
				Print("acquisition server: " + server.Uri);
				return server;
			}
		}

		/// <summary>Cancels pending acquisitions, stops serving and frees the port.</summary>
		public void Stop()
		{
			lock (gate)
			{
				lock (modules)
				{
					foreach (ScopeModule m in modules.Values)
						m.Cancel();
				}
				RemotingServices.Disconnect(this);
				if (channel != null)
				{
					channel.StopListening(null);
					ChannelServices.UnregisterChannel(channel);
					channel = null;
				}
				if (Current == this)
					Current = null;
			}
		}

		/// <summary>
		/// A localhost TcpChannel (port 0: a free one) that accepts every type (TypeFilterLevel.Full)
		/// and can also call out, registered under a unique name.
		/// </summary>
		public static TcpChannel RegisterChannel(string name, int port)
		{
			IDictionary props = new Hashtable();
			props["name"] = name + ":" + Guid.NewGuid().ToString("N");
			props["port"] = port;
			props["bindTo"] = "127.0.0.1";
			props["machineName"] = "localhost";
			BinaryServerFormatterSinkProvider server = new BinaryServerFormatterSinkProvider();
			server.TypeFilterLevel = TypeFilterLevel.Full;
			TcpChannel ch = new TcpChannel(props, new BinaryClientFormatterSinkProvider(), server);
			ChannelServices.RegisterChannel(ch, false);
			return ch;
		}

		/// <summary>The port a registered TcpChannel listens on (useful after asking for port 0).</summary>
		public static int ChannelPort(TcpChannel ch)
		{
			foreach (string url in ch.GetUrlsForUri("x"))
				return new System.Uri(url).Port;
			throw new InvalidOperationException("The channel has no URL.");
		}

		/// <summary>
		/// Assemblies the remoting layer cannot find by probing (TallaRel.exe with ScopeData and
		/// TallaRelSerializable) are looked for in these folders, as .dll or .exe.
		/// </summary>
		public static void AddProbeDirectory(string dir)
		{
			lock (probeDirs)
			{
				if (string.IsNullOrEmpty(dir) || probeDirs.Contains(dir))
					return;
				probeDirs.Add(dir);
				if (resolverInstalled)
					return;
				resolverInstalled = true;
			}
			AppDomain.CurrentDomain.AssemblyResolve += Resolve;
		}

		private static Assembly Resolve(object sender, ResolveEventArgs e)
		{
			string name = new AssemblyName(e.Name).Name;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				if (a.GetName().Name == name)
					return a;
			string[] dirs;
			lock (probeDirs)
				dirs = probeDirs.ToArray();
			foreach (string dir in dirs)
				foreach (string ext in new[] { ".dll", ".exe" })
				{
					string file = Path.Combine(dir, name + ext);
					if (File.Exists(file))
						return Assembly.LoadFrom(file);
				}
			return null;
		}

		public static void Print(string line)
		{
			TextWriter w = Log;
			if (w != null)
				lock (w)
					w.WriteLine(line);
		}

		/// <summary>The controller of a module index, created on demand.</summary>
		public ScopeModule Module(int index)
		{
			lock (modules)
			{
				ScopeModule m;
				if (!modules.TryGetValue(index, out m))
				{
					m = new ScopeModule(this, index);
					m.Network = Network;
					m.ConnectionMode = ConnectionMode;
					modules[index] = m;
				}
				return m;
			}
		}

		/// <summary>Sets the AC network of every module, and the default for new ones.</summary>
		public void SetNetwork(LVEmsGlobal.ACNetwork network)
		{
			lock (modules)
			{
				Network = network;
				foreach (ScopeModule m in modules.Values)
					m.Network = network;
			}
		}

		/// <summary>The data provider a client created for the module index, or null.</summary>
		public LVBasicAcqDataProvider Provider(int index)
		{
			lock (providers)
			{
				LVBasicAcqDataProvider p;
				return providers.TryGetValue(index, out p) ? p : null;
			}
		}

		public object GetMultiInstanceOf(Type t, int index)
		{
			if (t == typeof(IEmsDaiController) || t == typeof(LVEmsDaiController)
				|| (t != null && (t.Name == "IEmsDaiController" || t.Name == "LVEmsDaiController")))
				return Module(index);
			throw new NotSupportedException("The acquisition server has no instance of type "
				+ (t == null ? "null" : t.FullName) + " (it serves IEmsDaiController / LVEmsDaiController).");
		}

		public object CreateMultiInstance(Type t, int index, object[] args)
		{
			if (t != typeof(LVBasicAcqDataProvider))
				throw new NotSupportedException("The acquisition server cannot create an instance of type "
					+ (t == null ? "null" : t.FullName) + " (it creates LVBasicAcqDataProvider only).");
			LVBasicAcqDataProvider p = new LVBasicAcqDataProvider();
			lock (providers)
				providers[index] = p;
			Print("server: new data provider for module " + index);
			return p;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
