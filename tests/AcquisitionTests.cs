using System;
using System.Linq;
using System.Windows.Forms;
using LVDacEmsSuite;
using RaltaLia.LVDacEms.LVEmsCommon;
using Xunit;

namespace TallaRel.Tests
{
	[Collection("program")]
	public class AcquisitionTests
	{
		private readonly ProgramFixture p;
		private readonly ScopeModule module;

		public AcquisitionTests(ProgramFixture p)
		{
			this.p = p;
			module = p.Server.Module(0);
			p.Ui(() =>
			{
				// Interrupting first drops any acquisition still pending from an earlier test, so
				// its late delivery cannot raise DeliveredCount here.
				p.Click("View.Interrupt");
				p.Form.NewSettings["Ch1Input"].Value = LVEmsScope.Input.E1;
				p.Form.NewSettings["Ch2Input"].Value = LVEmsScope.Input.E2;
				p.Form.NewSettings["TimeBase"].Value = 5000;
			});
		}

		private bool RefreshChecked
		{
			get { return p.Ui(() => p.Field<ToolStripButton>(p.Form, "tsBtnRefresh").Checked); }
		}

		[Fact]
		public void RefreshDrawsOneSweepAndShowsItsReadouts()
		{
			int delivered = module.DeliveredCount;
			p.Click("View.Refresh");
			// The sweep is over only once a new block was delivered and the Refresh button has
			// popped back up.
			Assert.True(ProgramFixture.WaitFor(() => module.DeliveredCount > delivered && !RefreshChecked));
			float[] ch1 = module.LastSamples[0];
			// The expected RMS comes from the first 500 samples of Ch1, and the label may differ
			// from it by 3% either way.
			double rms = Math.Sqrt(ch1.Take(500).Select(v => (double)v * v).Average());
			string text = p.Ui(() => p.Field<Label>(p.Form.ScopeGraphicPanel, "labelCh1RMS").Text);
			Assert.InRange(double.Parse(text), rms * 0.97, rms * 1.03);
			Assert.NotEqual("?", p.Ui(() => p.Field<Label>(p.Form.ScopeGraphicPanel, "labelCh2Freq").Text));
		}

		[Fact]
		public void ContinuousRefreshKeepsAcquiringUntilPressedAgain()
		{
			int delivered = module.DeliveredCount;
			p.Click("View.ContinuousRefresh");
			// Three further deliveries show that acquisition restarts after each sweep.
			Assert.True(ProgramFixture.WaitFor(() => module.DeliveredCount >= delivered + 3));
			p.Click("View.ContinuousRefresh");
			// The first pause lets a start already under way land; after that, StartCount must
			// stay fixed for another 600 ms.
			System.Threading.Thread.Sleep(400);
			int stopped = module.StartCount;
			System.Threading.Thread.Sleep(600);
			Assert.Equal(stopped, module.StartCount);
		}

		[Fact]
		public void InterruptStopsTheSweepAndTheNextRefreshStartsANewOne()
		{
			int starts = module.StartCount, interrupts = module.InterruptCount;
			// Both clicks share one UI call, so the interrupt reaches the module before the
			// sweep's delivery timer fires.
			p.Ui(() => { p.Click("View.Refresh"); p.Click("View.Interrupt"); });
			Assert.Equal(interrupts + 1, module.InterruptCount);
			Assert.False(RefreshChecked);
			int delivered = module.DeliveredCount;
			p.Click("View.Refresh");
			// There is one start for the interrupted refresh and one for the new refresh.
			Assert.Equal(starts + 2, module.StartCount);
			Assert.True(ProgramFixture.WaitFor(() => module.DeliveredCount > delivered));
		}

		[Fact]
		public void RefreshIsDisabledWhileEveryInputIsOff()
		{
			p.Ui(() =>
			{
				p.Form.NewSettings["Ch1Input"].Value = LVEmsScope.Input.OFF;
				p.Form.NewSettings["Ch2Input"].Value = LVEmsScope.Input.OFF;
			});
			Assert.False(p.Ui(() => p.Field<MenuItem>(p.Form, "refreshMenuItem").Enabled));
			Assert.False(p.Ui(() => p.Field<ToolStripButton>(p.Form, "tsBtnContinuousRefresh").Enabled));
			// Turning Ch2 back on by itself is enough to re-enable Refresh.
			p.Ui(() => p.Form.NewSettings["Ch2Input"].Value = LVEmsScope.Input.E2);
			Assert.True(p.Ui(() => p.Field<MenuItem>(p.Form, "refreshMenuItem").Enabled));
		}
	}
}
