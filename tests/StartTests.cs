using System;
using System.Collections.Generic;
using System.Diagnostics;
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
