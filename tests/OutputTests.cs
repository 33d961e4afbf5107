using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LVDacEmsSuite;
using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.LVDacEms.TallaRel;
using Xunit;
using Strings = RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings;

namespace TallaRel.Tests
{
	/// <summary>Print, export, help and close, after one refresh with channels 1 and 2 on.</summary>
	[Collection("program")]
	public class OutputTests
	{
		private readonly ProgramFixture p;
		private readonly ScopeModule module;

		public OutputTests(ProgramFixture p)
		{
			this.p = p;
			module = p.Server.Module(0);
			p.Ui(() =>
			{
				p.Click("View.Interrupt");
				for (int ch = 1; ch <= 8; ch++)
					p.Form.NewSettings["Ch" + ch + "Input"].Value = ch <= 2 ? LVEmsScope.Input.E1 + ch - 1 : LVEmsScope.Input.OFF;
				p.Form.NewSettings["Ch1Scale"].Value = p.Form.NewSettings["Ch2Scale"].Value = TallaRelNewSettings.ScaleVert._50_V;
				p.Form.NewSettings["TimeBase"].Value = 5000;
			});
			int delivered = module.DeliveredCount;
			p.Click("View.Refresh");
			Assert.True(ProgramFixture.WaitFor(() => module.DeliveredCount > delivered
				&& !p.Ui(() => p.Field<ToolStripButton>(p.Form, "tsBtnRefresh").Checked)));
		}

		/// <summary>Clicks the menu item and lets answer close the modal dialog it opens.</summary>
		private void ClickAnswering(string id, Action<Form> answer)
		{
			Timer timer = p.Ui(() => new Timer { Interval = 50 });
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (dialog == null)
					return;
				timer.Stop();
				answer(dialog);
			};
			p.Ui(() => timer.Start());
			try { p.Click(id); }
			finally { p.Ui(() => timer.Dispose()); }
		}

		[Fact]
		public void AStartRefusedForInputI4ShowsTheI4Message()
		{
			string shown = null;
			module.StartError = LVEmsGlobal.ErrorType.ErrorStatComI4;
			try
			{
				ClickAnswering("View.Refresh", d => { shown = p.Field<string>(d, "msgbox_text"); d.Close(); });
			}
			finally { module.StartError = LVEmsGlobal.ErrorType.NoError; }
			Assert.Equal(Strings.ErrorStatComI4, shown);
		}
	}
}
