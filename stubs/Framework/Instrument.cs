// Stand-in for the maker's framework library (RaltaLia.LVDacEms.LVEmsCommon, RaltaLia.Instruments):
// the application and instrument base classes with their remoting plumbing towards the host
// (factory, form proxy, events), and the application settings.
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.Instruments
{
	/// <summary>Names the host asks TallaRelFactory.rem for; only the names matter.</summary>
	public interface IInstrument
	{
	}

	public interface IWindowsFormProxy
	{
	}
}

namespace RaltaLia.LVDacEms.LVEmsCommon
{
	/// <summary>One application per type in a process; GetApp finds it again.</summary>
	public class LVApp : MarshalByRefObject
	{
		private static readonly Hashtable apps = new Hashtable();
		private readonly string mainWnd;

		protected Form mMainForm;
		protected LVCommonSettings mSettings;

		public LVApp(string mainWnd)
		{
			this.mainWnd = mainWnd;
			lock (apps)
				apps[GetType()] = this;
		}

		public static object GetApp(Type t)
		{
			lock (apps)
				return t == null ? null : apps[t];
		}

		public Form MainForm
		{
			get { return mMainForm; }
		}

		public LVCommonSettings Settings
		{
			get { return mSettings; }
		}

		/// <summary>The host's window handle, given in decimal on the command line.</summary>
		public IntPtr GetWndParent()
		{
			long handle;
			return long.TryParse(mainWnd, out handle) ? new IntPtr(handle) : IntPtr.Zero;
		}

		public virtual void Dispose()
		{
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>An application that works with the acquisition server's factory.</summary>
	public class LVInstrument : LVApp
	{
		protected object mAcqFactory;

		public LVInstrument(IFactory factory, string mainWnd)
			: base(mainWnd)
		{
			mAcqFactory = factory;
		}
	}

	/// <summary>The object the host reaches first; it hands out the instrument's interfaces.</summary>
	public class LVAppFactory : MarshalByRefObject
	{
		public LVAppFactory()
		{
		}

		public virtual object CreateInstance(Type interfaceType, object[] args)
		{
			return null;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>What the host calls on an instrument's main form.</summary>
	public abstract class LVAppFormProxy : MarshalByRefObject
	{
		public delegate void SetLanguageGoodThread(string language);
		public delegate void GetTableSettingThreadSafe(ref string instrument, ref string instrumentName, ref ArrayList setting);
		public delegate void GetTableDataThreadSafe(ref ArrayList data);
		public delegate void AIChangedThreadSafe(int[] types);
		public delegate void AIMaxChangedThreadSafe(float[] max);
		public delegate void AIMinChangedThreadSafe(float[] min);
		public delegate void UnitsChangedThreadSafe(int unitsType);

		protected Form mInstrumentMainForm;
		protected bool mInstrumentIsClosing;

		protected LVAppFormProxy(Form f)
		{
			mInstrumentMainForm = f;
			f.FormClosing += delegate { mInstrumentIsClosing = true; };
		}

		public abstract void Close();
		public abstract void SetLanguage(string language);
		public abstract void ResetSettings();
		public abstract void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting);
		public abstract void GetTableData(ref ArrayList data);
		public abstract IEmsSerializable GetSettings();
		public abstract void SetSettings(IEmsSerializable settings, string daiVersion);
		public abstract void AIChanged(int[] types);
		public abstract void AIMaxChanged(float[] max);
		public abstract void AIMinChanged(float[] min);
		public abstract void UnitsChanged(int unitsType);
		public abstract void SetACNetwork(LVEmsGlobal.ACNetwork network);
		public abstract void SetConnectionState(string serialNumber, LVEmsGlobal.ConnectionState state);
		public abstract LVEmsGlobal.ConnectionState GetConnectionState();

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>Settings of the application: the language (index 0) and the ROM version.</summary>
	public class LVAppSettings : LVCommonSettings
	{
		public enum Setting { Language = 0, RomVersion = 1 }

		public LVAppSettings()
		{
			mSettings.Add(new LVSetting(Thread.CurrentThread.CurrentUICulture.Name, (int)Setting.Language,
				"", "", "Language", typeof(string), new LVSettingCategory[0], null, new IValidater[0]));
			mSettings.Add(new LVSetting("1.0", (int)Setting.RomVersion,
				"", "", "RomVersion", typeof(string), new LVSettingCategory[0], null, new IValidater[0]));
		}

		public LVSetting this[Setting s]
		{
			get { return base[(int)s]; }
		}
	}

	public static class LVTcpBase
	{
		public static int ParseURIPort(string uri)
		{
			return new Uri(uri).Port;
		}
	}

	[Serializable]
	public class LVInstrumentEventArgs : EventArgs
	{
		public LVInstrumentEventArgs(object instrument, int index)
		{
			Instrument = instrument;
			Index = index;
		}

		public object Instrument { get; private set; }
		public int Index { get; private set; }
	}

	[Serializable]
	public class LVSavedStateEventArgs : EventArgs
	{
		public LVSavedStateEventArgs(object state, Type stateType)
		{
			State = state;
			StateType = stateType;
		}

		public object State { get; private set; }
		public Type StateType { get; private set; }
	}

	public delegate void InstrumentClosingHandler(LVInstrumentEventArgs e);
	public delegate void InstrumentLoadedHandler(LVInstrumentEventArgs e);
	public delegate void InstrumentSavingStateHandler(LVSavedStateEventArgs e);
	public delegate void InstrumentSettingsForDataTableChangedHandler();

	public interface IDataTableEms
	{
	}

	public interface ISavingStateInstrument
	{
	}
}
