/*
 * Checks the scope panel's display features (stored memories, the last-acquisition view, cursors,
 * trace and trigger markers, the zoom panel, readouts and auto-scale) by reading the private
 * fields of the panel and form and by clicking and dragging on them. The constructor interrupts
 * and sets a known state: XY mode off, Ch1 on E1, Ch2 on E2, Ch4 on I1, TimeBase 5000 and cursors
 * off. It then runs one Refresh, so each test starts with a delivered sweep on screen. Tests that
 * switch a menu mode on click it again at the end, because the program fixture is shared.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LVDacEmsSuite;
using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.LVDacEms.TallaRel;
using RaltaLia.Windows.Forms;
using Xunit;

namespace TallaRel.Tests
{
	[Collection("program")]
	public class DisplayTests
	{
		private readonly ProgramFixture p;
		private readonly LVScopeGraphicPanel panel;
		private readonly TallaRelNewSettings settings;

		public DisplayTests(ProgramFixture p)
		{
			this.p = p;
			panel = p.Form.ScopeGraphicPanel;
			settings = p.Form.NewSettings;
			p.Ui(() =>
			{
				p.Click("View.Interrupt");
				settings["XYMode"].Value = LVEmsScope.OnOffEnumFullText.OFF;
				settings["Ch1Input"].Value = LVEmsScope.Input.E1;
				settings["Ch2Input"].Value = LVEmsScope.Input.E2;
				settings["Ch4Input"].Value = LVEmsScope.Input.I1;
				settings["TimeBase"].Value = 5000;
				settings["Cursors"].Value = TallaRelNewSettings.CursorsEnum.Off;
			});
			Refresh();
		}

		/// <summary>
		/// Starts one sweep and waits for both a new delivery from module 0 and the Refresh button
		/// unchecking, so the panel has drawn the data.
		/// </summary>
		private void Refresh()
		{
			ScopeModule module = p.Server.Module(0);
			int delivered = module.DeliveredCount;
			p.Click("View.Refresh");
			Assert.True(ProgramFixture.WaitFor(() => module.DeliveredCount > delivered
				&& !p.Ui(() => p.Field<ToolStripButton>(p.Form, "tsBtnRefresh").Checked)));
		}

		/// <summary>
		/// Reads a private field of the scope panel on the UI thread.
		/// </summary>
		private T Field<T>(string name)
		{
			return p.Ui(() => p.Field<T>(panel, name));
		}

		[Fact]
		public void StoredMemoriesShowInTheirOwnColours()
		{
			// A refresh between the two stores makes the memories hold different sweeps; viewing
			// both leaves Memory2 as the current data.
			p.Click("StoreMem1");
			Refresh();
			p.Click("StoreMem2");
			p.Click("Tools.ViewMem1");
			p.Click("Tools.ViewMem2");
			Assert.Equal(TallaRelNewSettings.ViewMemoriesEnum.Both, settings["ViewMemories"].Value);
			Assert.Equal(TallaRelNewSettings.CurrentDataEnum.Memory2, settings["CurrentData"].Value);
			TallaRelColorSettings colors = p.App.Module.ColorSettings;
			// Index 3 is Ch4, which carries I1; each memory must draw it in its own colour
			// setting.
			LVGraphicPointCurve[] m1 = Field<LVGraphicPointCurve[]>("curveM1Ch");
			LVGraphicPointCurve[] m2 = Field<LVGraphicPointCurve[]>("curveM2Ch");
			Assert.True(m1[3].DoDraw && m2[3].DoDraw && m1[3].Data.Count > 0);
			Assert.Equal((Color)colors[TallaRelColorSettings.Setting.Memory1Ch4Color].Value, m1[3].ItemColor);
			Assert.Equal((Color)colors[TallaRelColorSettings.Setting.Memory2Ch4Color].Value, m2[3].ItemColor);
			p.Click("Tools.ViewMem1");
			p.Click("Tools.ViewMem2");
		}

		[Fact]
		public void ViewLastAcquisitionHidesAndShowsTheTraces()
		{
			p.Click("Tools.ViewLastAcq");
			Assert.Equal(LVEmsScope.OnOffEnumFullText.OFF, settings["ShowLastAcq"].Value);
			Assert.False(p.Ui(() => p.Field<MenuItem>(p.Form, "menuViewLastAcq").Checked));
			p.Click("Tools.ViewLastAcq");
			Assert.Equal(LVEmsScope.OnOffEnumFullText.ON, settings["ShowLastAcq"].Value);
		}

		[Fact]
		public void CursorModesAreExclusiveAndDraggingACursorUpdatesTheReadouts()
		{
			// The three arrays run in parallel, so mode i must set values[i] and check menus[i]
			// alone.
			string[] modes = { "Tools.HorCursors", "Tools.VertCursors", "Tools.BothCursorsHor", "Tools.BothCursorsVert" };
			TallaRelNewSettings.CursorsEnum[] values = { TallaRelNewSettings.CursorsEnum.Horizontal, TallaRelNewSettings.CursorsEnum.Vertical,
				TallaRelNewSettings.CursorsEnum.BothH, TallaRelNewSettings.CursorsEnum.BothV };
			string[] menus = { "menuHorCursors", "menuVertCursors", "menuBothCursorsHor", "menuBothCursorsVert" };
			for (int i = 0; i < modes.Length; i++)
			{
				p.Click(modes[i]);
				Assert.Equal(values[i], settings["Cursors"].Value);
				for (int m = 0; m < menus.Length; m++)
					Assert.Equal(m == i, p.Ui(() => p.Field<MenuItem>(p.Form, menus[m]).Checked));
				// Horizontal cursors show in every mode except Vertical (i == 1), and vertical
				// cursors in every mode except Horizontal (i == 0).
				Assert.Equal(i != 1, Field<LVGraphicCursor>("horizontalCursor1").DoDraw);
				Assert.Equal(i != 0, Field<LVGraphicCursor>("verticalCursor2").DoDraw);
			}
			p.Click("Tools.VertCursors");
			LVGraphicCursor cursor = Field<LVGraphicCursor>("verticalCursor1");
			Control graphicPanel = Field<Control>("graphicPanel");
			// The cursor's data position is turned into a pixel x so the drag starts on the
			// cursor; a 60-pixel drag to the right must raise its position and change the time
			// readout.
			int x = p.Ui(() => cursor.Axis.GetImgDataFromAxisData(cursor.Position));
			float before = cursor.Position;
			string time = Field<Label>("labelTimeC1").Text;
			p.Drag(graphicPanel, "Center", x, 50, x + 60, 50);
			Assert.True(cursor.Position > before);
			Assert.NotEqual(time, p.Ui(() => Field<Label>("labelTimeC1").Text));
			p.Click("Tools.VertCursors");
		}

		[Fact]
		public void DraggingTheTraceAndTriggerMarkersChangesTheirSettings()
		{
			Control graphicPanel = Field<Control>("graphicPanel");
			LVGraphicLinTriangleCursor trace = Field<LVGraphicLinTriangleCursor[]>("graphicPosTrace")[0];
			// Dragging the Ch1 trace marker 40 pixels up must raise Position1.
			Point at = p.Target(trace, graphicPanel, "West");
			float position = (float)settings["Position1"].Value;
			p.Drag(graphicPanel, "West", at.X, at.Y, at.X, at.Y - 40);
			Assert.True((float)settings["Position1"].Value > position);

			LVGraphicLinTriangleCursor level = Field<LVGraphicLinTriangleCursor>("graphicTrigLevel");
			at = p.Target(level, graphicPanel, "East");
			p.Drag(graphicPanel, "East", at.X, at.Y, at.X, at.Y - 40);
			Assert.True((float)settings["TrigLevel"].Value > 0);
			// The new level must also have reached the module, which keeps the last value passed
			// to SetScopeTrigLevel.
			Assert.Equal((float)settings["TrigLevel"].Value, p.Server.Module(0).TrigLevel);

			LVGraphicLinTriangleCursor delay = Field<LVGraphicLinTriangleCursor>("graphicTrigDelay");
			at = p.Target(delay, graphicPanel, "South");
			int trigDelay = (int)settings["TrigDelay"].Value;
			// Dragging the trigger delay marker 60 pixels right must raise TrigDelay.
			p.Drag(graphicPanel, "South", at.X, at.Y, at.X + 60, at.Y);
			Assert.True((int)settings["TrigDelay"].Value > trigDelay);
		}

		[Fact]
		public void ZoomPanelShowsThePartBetweenTheVerticalCursors()
		{
			p.Click("Tools.VertCursors");
			p.Click("View.ZoomPanel");
			Control zoom = Field<Control>("zoomPanel");
			Assert.True(p.Ui(() => zoom.Visible));
			LVGraphicCursor c1 = Field<LVGraphicCursor>("verticalCursor1"), c2 = Field<LVGraphicCursor>("verticalCursor2");
			LVGraphicLinAxis[] zoomAxes = Field<LVGraphicLinAxis[]>("zoomCurveHAxis");
			LVGraphicLinAxis[] axes = Field<LVGraphicLinAxis[]>("curveHAxis");
			float span = axes[0].Max - axes[0].Min;
			// Cursor positions run over 10 units across the main axis, so the zoom axis starts at
			// Min + position·span/10; with span 0.01 and a cursor at 2.5, that is Min + 0.0025,
			// checked to 3 decimals.
			Assert.Equal(c1.Position * span / 10 + axes[0].Min, zoomAxes[0].Min, 3);
			Assert.Equal(c2.Position * span / 10 + axes[0].Min, zoomAxes[0].Max, 3);
			LVGraphicCursor z1 = Field<LVGraphicCursor>("zoomVerticalCursor1"), z2 = Field<LVGraphicCursor>("zoomVerticalCursor2");
			float before = z1.Position + z2.Position;
			// A drag inside the zoom panel must move at least one zoom cursor.
			p.Drag(zoom, "Center", 5, 5, 40, 5);
			Assert.NotEqual(before, z1.Position + z2.Position);
			p.Click("View.ZoomPanel");
			p.Click("Tools.VertCursors");
			Assert.False(p.Ui(() => zoom.Visible));
		}

		[Fact]
		public void AChannelWhoseInputChangesDoesNotShowThePreviousChannelsReadouts()
		{
			Assert.NotEqual("?", Field<Label>("labelCh1RMS").Text);
			// Changing Ch2 from E2 to E3 must blank its readouts to "?" instead of keeping the
			// values measured on E2.
			p.Ui(() => settings["Ch2Input"].Value = LVEmsScope.Input.E3);
			Assert.Equal("?", Field<Label>("labelCh2RMS").Text);
			Assert.Equal("?", Field<Label>("labelCh2Freq").Text);
		}

		[Fact]
		public void AFrequencyAboveOneKilohertzIsShownInKilohertz()
		{
			p.Ui(() => settings["TimeBase"].Value = 100);
			// Nine channel arrays of 1000 points go straight to the form: Ch1 is a sine of 100
			// samples per period, and the rest are zero.
			ArrayList channels = new ArrayList();
			for (int c = 0; c < 9; c++)
				channels.Add(Enumerable.Range(0, 1000).Select(i => c == 0 ? (float)Math.Sin(2 * Math.PI * i / 100.0) : 0f).ToArray());
			p.Ui(() =>
			{
				p.Form.SetNbrPointsToDisplayed(500);
				p.Form.SetNbrAcqPoints(1000);
				p.Form.UpdateData(channels);
			});
			Assert.Equal("5.00", Field<Label>("labelCh1Freq").Text);
		}

		[Fact]
		public void AutoScalePicksTheScaleThatFitsEachTrace()
		{
			p.Ui(() =>
			{
				// The scales are set deliberately wrong. The module makes E1 a sine of
				// PhaseVoltage·√2 peak and I1 one of 2√2 ≈ 2.83 A peak, and auto-scale must choose
				// 50 V and 1000 mA for them.
				settings["Ch1Scale"].Value = TallaRelNewSettings.ScaleVert._500_V;
				settings["Ch4Scale"].Value = TallaRelNewSettings.ScaleVert._50_mA;
			});
			p.Click("Options.AutoScale");
			Assert.Equal(TallaRelNewSettings.ScaleVert._50_V, settings["Ch1Scale"].Value);
			Assert.Equal(TallaRelNewSettings.ScaleVert._1000_mA, settings["Ch4Scale"].Value);

			// The same Ch1 choice must hold in XY mode after a fresh sweep; XY mode is switched
			// off again afterwards.
			p.Ui(() => settings["XYMode"].Value = LVEmsScope.OnOffEnumFullText.ON);
			Refresh();
			p.Ui(() => settings["Ch1Scale"].Value = TallaRelNewSettings.ScaleVert._500_V);
			p.Click("Options.AutoScale");
			Assert.Equal(TallaRelNewSettings.ScaleVert._50_V, settings["Ch1Scale"].Value);
			p.Ui(() => settings["XYMode"].Value = LVEmsScope.OnOffEnumFullText.OFF);
		}
	}
}
