using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.LVDacEms.TallaRel;
using Xunit;

namespace TallaRel.Tests
{
	[Collection("program")]
	public class StartTests
	{
		private readonly ProgramFixture p;

		public StartTests(ProgramFixture p)
		{
			this.p = p;
		}

		[Fact]
		public void MainBuildsTheFormWithItsPanelsAgainstTheServer()
		{
			Assert.Same(p.Form, p.App.Module.ModuleForm);
			Assert.True(p.Ui(() => p.Form.Visible));
			Assert.Equal(DockStyle.Fill, p.Ui(() => p.Form.ScopeGraphicPanel.Dock));
			Assert.True(p.Ui(() => p.Form.ScopeGraphicPanel.Visible));
			Assert.Equal(DockStyle.Right, p.Ui(() => p.Form.ScopeNewSettingsPanel.Dock));
			Assert.Same(p.Form.NewSettings, p.Ui(() => p.Field<PropertyGrid>(p.Form.ScopeNewSettingsPanel, "propertyGrid").SelectedObject));
			string serial = p.Server.Module(0).SerialNumber;
			Assert.EndsWith(serial, p.Ui(() => p.Field<ToolStripStatusLabel>(p.Form, "toolStripStatusLabelSerialNumber").Text));
		}

		/// <summary>
		/// Basic connection mode shows the form in the taskbar once its handle exists, which recreates the
		/// handle: the screen at the graph must still show the dock panel, not the form's grey MDI client.
		/// </summary>
		[Fact]
		public void ShownInTheTaskbarAfterItsHandleExistsTheFormStillShowsItsDockPanel()
		{
			p.Ui(() => { p.Form.ShowInTaskbar = true; p.Form.Activate(); p.Form.Update(); });
			try
			{
				Thread.Sleep(1000);
				Rectangle graph = p.Ui(() => p.Form.ScopeGraphicPanel.RectangleToScreen(p.Form.ScopeGraphicPanel.ClientRectangle));
				using (Bitmap screen = new Bitmap(1, 1))
				{
					using (Graphics g = Graphics.FromImage(screen))
						g.CopyFromScreen(graph.X + graph.Width / 2, graph.Y + graph.Height / 2, 0, 0, screen.Size);
					Assert.NotEqual(SystemColors.AppWorkspace.ToArgb(), screen.GetPixel(0, 0).ToArgb());
				}
			}
			finally
			{
				p.Ui(() => p.Form.ShowInTaskbar = false);
			}
		}

		/// <summary>Fewer than the host's five arguments, in its own process: the defaults reach the server on port 9165.</summary>
		[Fact]
		public void WithFewerThanFiveArgumentsTheProgramStartsOnTheDefaultServer()
		{
			List<string> lines = new List<string>();
			using (Process server = ProgramFixture.StartProgram("LVDacEmsSuite.exe", "--serveronly", lines))
			using (Process program = ProgramFixture.StartProgram("TallaRel.exe", "tcp://localhost:9165/LVDacEmsAcq.rem 0 " + ProgramFixture.FreePort(), new List<string>()))
			{
				Func<bool> reached = () => { lock (lines) return lines.Exists(l => l.StartsWith("module 0: SetScopeTrigDelay")); };
				ProgramFixture.WaitFor(() => program.HasExited || reached(), 60000);
				bool running = !program.HasExited;
				if (running)
					program.Kill();
				server.StandardInput.WriteLine("quit");
				server.WaitForExit(10000);
				Assert.True(running && reached());
			}
		}
	}
}
