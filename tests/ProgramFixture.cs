// Starts the suite's acquisition server stand-in on a free port, then TallaRel's own Main on a UI
// thread with the five arguments the host gives, once for all tests (the program registers its
// remoting channel and services once per process).
using System;
using System.Collections.Generic;
using System.Diagnostics;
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

		/// <summary>Starts a program of bin/ under mono in dir (null: this one), collecting its output lines.</summary>
		public static Process StartProgram(string exe, string args, List<string> lines, string dir = null)
		{
			string bin = Path.GetDirectoryName(typeof(AcqServer).Assembly.Location);
			ProcessStartInfo si = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, exe) + "\" " + args);
			si.UseShellExecute = false;
			si.RedirectStandardInput = si.RedirectStandardOutput = true;
			if (dir != null)
				si.WorkingDirectory = dir;
			Process process = Process.Start(si);
			process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
			process.BeginOutputReadLine();
			return process;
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

		/// <summary>
		/// Presses the left button at (x, y) of an area ("Center", "West", "East", "South") of a
		/// plotting panel, drags to (toX, toY) and releases, through the panel's own mouse handling.
		/// </summary>
		public void Drag(Control panel, string area, int x, int y, int toX, int toY)
		{
			Ui(() =>
			{
				System.Drawing.Rectangle r = AreaBounds(panel, area);
				Mouse(panel, "OnMouseDown", r.X + x, r.Y + y);
				Mouse(panel, "OnMouseMove", r.X + toX, r.Y + toY);
				Mouse(panel, "OnMouseUp", r.X + toX, r.Y + toY);
			});
		}

		public System.Drawing.Rectangle AreaBounds(Control panel, string area)
		{
			MethodInfo bounds = panel.GetType().GetMethod("AreaBounds", BindingFlags.NonPublic | BindingFlags.Instance);
			return (System.Drawing.Rectangle)bounds.Invoke(panel, new[] { Enum.Parse(bounds.GetParameters()[0].ParameterType, area) });
		}

		private static void Mouse(Control panel, string method, int x, int y)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		/// <summary>An area point where the marker answers IsTargeted.</summary>
		public System.Drawing.Point Target(LVGraphicLinTriangleCursor marker, Control panel, string area)
		{
			System.Drawing.Size size = Ui(() => AreaBounds(panel, area).Size);
			for (int x = 0; x < size.Width; x++)
				for (int y = 0; y < size.Height; y++)
					if (marker.IsTargeted(x, y))
						return new System.Drawing.Point(x, y);
			throw new InvalidOperationException("marker not found");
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
