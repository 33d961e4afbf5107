// Starts the suite's acquisition server stand-in on a free port, then TallaRel's own Main on a UI
// thread with the five arguments the host gives, once for all tests (the program registers its
// remoting channel and services once per process).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LVDacEmsSuite;
using RaltaLia.LVDacEms.TallaRel;
using RaltaLia.Windows.Forms;
using Xunit;

namespace TallaRel.Tests
{
	public class ProgramFixture : IDisposable
	{
		public readonly AcqServer Server;
		public readonly int InstrumentPort;
		public readonly RaltaLia.LVDacEms.TallaRel.TallaRel App;
		public readonly TallaRelModuleFrm Form;
		private readonly Thread ui;
		public Exception MainError;

		public ProgramFixture()
		{
			AcqServer.Log = TextWriter.Null;
			Server = AcqServer.Start(0);
			InstrumentPort = FreePort();
			string[] args = { Server.Uri, "0", InstrumentPort.ToString(), "0", "3" };
			MethodInfo main = typeof(TallaRelModule).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			ui = new Thread(() =>
			{
				try { main.Invoke(null, new object[] { args }); }
				catch (Exception ex) { MainError = ex; }
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();
			WaitFor(() => MainError != null || (RaltaLia.LVDacEms.TallaRel.TallaRel.GetApp() != null
				&& RaltaLia.LVDacEms.TallaRel.TallaRel.GetApp().MainForm.IsHandleCreated
				&& Server.Module(0).Writes.Any(w => w.Contains("SetScopeTrigDelay"))), 30000);
			if (MainError != null)
				throw MainError;
			App = RaltaLia.LVDacEms.TallaRel.TallaRel.GetApp();
			Form = (TallaRelModuleFrm)App.MainForm;
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public static bool WaitFor(Func<bool> condition, int timeout = 10000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeout);
			while (!condition())
			{
				if (DateTime.Now > end)
					return false;
				Thread.Sleep(20);
			}
			return true;
		}

		/// <summary>Runs on the form's thread and waits for it.</summary>
		public T Ui<T>(Func<T> f)
		{
			return (T)Form.Invoke(f);
		}

		public void Ui(Action a)
		{
			Form.Invoke(a);
		}

		/// <summary>Clicks the menu item with that id, as the user would.</summary>
		public void Click(string id)
		{
			Ui(() =>
			{
				LVModuleMenu menu = (LVModuleMenu)Form.Menu;
				MenuItem item = Find(menu.MenuItems, menu.IdProvider, id);
				Assert.True(item != null, "no menu item " + id);
				item.PerformClick();
			});
		}

		private static MenuItem Find(Menu.MenuItemCollection items, LVIdPropertyProvider ids, string id)
		{
			foreach (MenuItem item in items)
			{
				if (ids.GetId(item) == id)
					return item;
				MenuItem found = Find(item.MenuItems, ids, id);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>A private field of the form (its controls).</summary>
		public T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
		}

		public void Dispose()
		{
			if (!Form.IsDisposed)
				Ui(() => Form.Close());
			ui.Join(10000);
			Server.Stop();
		}
	}

	[CollectionDefinition("program")]
	public class ProgramCollection : ICollectionFixture<ProgramFixture>
	{
	}
}
