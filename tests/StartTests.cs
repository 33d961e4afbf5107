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
	}
}
