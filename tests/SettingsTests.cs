/*
 * Integration tests that drive the running scope program through its settings grid, View menu and
 * colour form, then check what reaches the simulated module and what the next sweep shows. Because
 * the ProgramFixture is shared by the whole collection, the constructor rewrites the channel, time
 * base and trigger settings on the UI thread before every test. Edit sends values through each
 * property's converter, as the grid does. Sweep refreshes and reads back the displayed trace,
 * which Cycles and Height then measure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LVDacEmsSuite;
using RaltaLia.Localization;
using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.LVDacEms.TallaRel;
using RaltaLia.Windows.Forms;
using Xunit;

namespace TallaRel.Tests
{
	[Collection("program")]
	public class SettingsTests
	{
		private readonly ProgramFixture p;
		private readonly ScopeModule module;

		public SettingsTests(ProgramFixture p)
		{
			this.p = p;
			// Module 0 of the fixture's server is the one whose received settings every assertion
			// reads.
			module = p.Server.Module(0);
			p.Ui(() =>
			{
				p.Click("View.Interrupt");
				TallaRelNewSettings s = p.Form.NewSettings;
				// Ch1 starts at OFF, so tests that need a Ch1 trace first edit it to E1; the 5 ms
				// time base gives the "before" sweep of the first test.
				s["Ch1Input"].Value = LVEmsScope.Input.OFF;
				s["Ch2Input"].Value = LVEmsScope.Input.E2;
				s["TimeBase"].Value = TallaRelNewSettings.TimeBaseEnum._5_ms;
				s["TrigSource"].Value = TallaRelNewSettings.SourceEnum.Ch1;
				s["TrigLevel"].Value = 0f;
				s["TrigSlope"].Value = TallaRelNewSettings.SlopeEnum.Rising;
				s["TrigDelay"].Value = 0;
			});
		}

		/// <summary>Opens the View menu (which updates its check marks) and clicks the item.</summary>
		private void View(string id)
		{
			p.Ui(() =>
			{
				LVModuleMenu menu = (LVModuleMenu)p.Form.Menu;
				MenuItem view = menu.MenuItems.Cast<MenuItem>().First(m => menu.IdProvider.GetId(m) == "View");
				// OnPopup is non-public, so reflection raises it as if the menu were opened, and
				// the check marks are current before p.Click.
				typeof(MenuItem).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { EventArgs.Empty });
			});
			p.Click(id);
		}

		private PropertyGrid Grid
		{
			// Reads the panel's private propertyGrid field, whose SelectedObject is the settings
			// object that Edit changes.
			get { return p.Field<PropertyGrid>(p.Form.ScopeNewSettingsPanel, "propertyGrid"); }
		}

		/// <summary>
		/// Edits a setting as the property grid does: the value's text (for a list, one of the texts
		/// offered) is converted back by the setting's converter and set through its descriptor.
		/// </summary>
		private void Edit(string name, object value)
		{
			p.Ui(() =>
			{
				object settings = Grid.SelectedObject;
				PropertyDescriptor pd = TypeDescriptor.GetProperties(settings)[name];
				Assert.False(pd.IsReadOnly, name);
				TypeConverter c = pd.Converter;
				// A round trip through text runs the converter's parsing and validation. For a
				// list property, the value must also be one of the standard values the grid's
				// drop-down offers, or the test fails.
				string text = c.ConvertToString(value);
				if (c.GetStandardValuesSupported())
					Assert.Contains(text, c.GetStandardValues().Cast<object>().Select(c.ConvertToString));
				pd.SetValue(settings, c.ConvertFromString(text));
			});
		}

		/// <summary>One sweep; returns the displayed points of a channel's trace, Y as a fraction of the screen height.</summary>
		private PointF[] Sweep(int channel)
		{
			// The count is taken before the click, so the wait ends only on a new delivery, and
			// only once the Refresh button has unchecked itself.
			int delivered = module.DeliveredCount;
			p.Click("View.Refresh");
			Assert.True(ProgramFixture.WaitFor(() => module.DeliveredCount > delivered
				&& !p.Ui(() => p.Field<ToolStripButton>(p.Form, "tsBtnRefresh").Checked)));
			return p.Ui(() =>
			{
				LVGraphicPointCurve c = p.Form.ScopeGraphicPanel.ActiveChannelData(channel);
				LVGraphicAxis h = c.HorizontalAxis, v = c.VerticalAxis;
				// Only points inside the horizontal axis are kept. Y becomes a fraction of the
				// vertical range: with Min -200, Max 200 and Y 100, it is 300/400 = 0.75.
				return c.Data.Cast<PointF>().Where(q => q.X >= h.Min && q.X <= h.Max)
					.Select(q => new PointF(q.X, (q.Y - v.Min) / (v.Max - v.Min))).ToArray();
			});
		}

		private static int Cycles(PointF[] trace)
		{
			float mid = (trace.Max(q => q.Y) + trace.Min(q => q.Y)) / 2;
			// Counts upward crossings of the level halfway between the trace's extremes. For Y
			// values 0.2, 0.6, 0.8, 0.4, 0.7 the mid is 0.5, and indices 1 and 4 cross, giving 2.
			// An empty trace makes Max throw.
			return Enumerable.Range(1, trace.Length - 1).Count(i => trace[i - 1].Y <= mid && trace[i].Y > mid);
		}

		private static float Height(PointF[] trace)
		{
			return trace.Max(q => q.Y) - trace.Min(q => q.Y);
		}

		[Fact]
		public void PanelEditsOfInputTimeBaseAndScaleReachTheModuleAndTheNextSweep()
		{
			View("View.ScopeSettings");
			Assert.True(p.Ui(() => p.Form.ScopeNewSettingsPanel.IsHidden));
			// The first toggle hides the panel and the second shows it again, so both menu states
			// are checked.
			View("View.ScopeSettings");
			Assert.False(p.Ui(() => p.Form.ScopeNewSettingsPanel.IsHidden));

			Edit("Ch1Input", LVEmsScope.Input.E1);
			Assert.Equal((int)LVEmsScope.Input.E1, module.Inputs[0]);
			PointF[] before = Sweep(0);

			Edit("TimeBase", TallaRelNewSettings.TimeBaseEnum._10_ms);
			Assert.Equal(0.2f, module.TimeBase, 4);                      // 20 × 10 ms
			Edit("Ch1Scale", TallaRelNewSettings.ScaleVert._100_V);
			PointF[] after = Sweep(0);

			// 50 Hz: 2.5 cycles shown over 50 ms, 5 over 100 ms (a crossing on an edge may not count).
			Assert.InRange(Cycles(before), 2, 3);
			Assert.InRange(Cycles(after), 4, 5);
			// After the scale edit the same signal must take about half the screen height it had
			// before.
			Assert.InRange(Height(after) / Height(before), 0.45f, 0.55f);
		}

		[Fact]
		public void XYSamplingEditInXYModeAndBackToYtSendTheWindowOfTheMode()
		{
			Edit("Ch1Input", LVEmsScope.Input.E1);
			Edit("XYMode", LVEmsScope.OnOffEnumFullText.ON);
			Edit("XYSampling", TallaRelNewSettings.XYSamplingEnum._200_ms);
			// The window is read while still in XY mode, then compared once Y-t mode has been
			// restored.
			float window = module.TimeBase;
			Edit("XYMode", LVEmsScope.OnOffEnumFullText.OFF);
			Assert.Equal(0.2f, window, 4);
			Assert.Equal(0.2f, module.TimeBase, 4);                       // Y-t: 20 × 10 ms
		}

		[Fact]
		public void TriggerEditsReachTheModuleAndTheNextSweepStartsOnTheEdge()
		{
			Edit("TrigSource", TallaRelNewSettings.SourceEnum.Ch2);
			Edit("TrigSlope", TallaRelNewSettings.SlopeEnum.Falling);
			// A string is passed as is, so the level is set from typed text.
			Edit("TrigLevel", "100");
			p.Ui(() =>
			{
				// The mouse wheel over the grid, one notch up with the level selected: a coarse step.
				GridItem root = Grid.SelectedGridItem;
				while (root.Parent != null)
					root = root.Parent;
				Grid.SelectedGridItem = Find(root, "TrigLevel");
				// A delta of 120 is one wheel notch. With TrigLevel selected it steps the level
				// from 100 to 110, as asserted below.
				typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(p.Form.ScopeNewSettingsPanel, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120) });
			});
			Assert.Equal(1, module.TrigSource);
			Assert.Equal(1, module.TrigSlope);
			Assert.Equal(110f, module.TrigLevel);
			p.Ui(() =>
			{
				// Out of its Validation range: refused as typed text and as a value.
				PropertyDescriptor pd = TypeDescriptor.GetProperties(Grid.SelectedObject)["TrigLevel"];
				Assert.Throws<ArgumentException>(() => pd.Converter.ConvertFromString("12000"));
				Assert.Throws<ArgumentException>(() => pd.SetValue(Grid.SelectedObject, 12000f));
			});
			// The refused 12000 must leave the module's level unchanged.
			Assert.Equal(110f, module.TrigLevel);

			Sweep(1);
			float[] edge = p.Ui(() =>
			{
				LVGraphicPointCurve c = p.Form.ScopeGraphicPanel.ActiveChannelData(1);
				// Samples one unit before the first displayed X and at it. A falling trigger at
				// 110 needs the earlier value at or above 110 and the later one below it.
				return new[] { c.GetYAtXPosition(c.HorizontalAxis.Min - 1), c.GetYAtXPosition(c.HorizontalAxis.Min) };
			});
			Assert.True(edge[0] >= 110f && edge[1] < 110f, "the trace starts where Ch2 falls through 110 V");
		}

		[Fact]
		public void HardwareTriggerSweepIsOneScreenAndItsFrequencyReadoutHoldsTheInput()
		{
			Edit("Ch1Input", LVEmsScope.Input.E1);
			Edit("TrigType", TallaRelNewSettings.TrigTypeEnum.Hardware);
			try
			{
				PointF[] trace = Sweep(0);
				Assert.InRange(Cycles(trace), 2, 3);                         // 50 Hz: 2.5 cycles over 50 ms
				Assert.Equal(50.0, double.Parse(p.Ui(() => p.Field<Label>(p.Form.ScopeGraphicPanel, "labelCh1Freq").Text)), 1);
			}
			finally
			{
				// Restored in finally because the constructor does not reset TrigType, and later
				// tests share the fixture.
				Edit("TrigType", TallaRelNewSettings.TrigTypeEnum.Software);
			}
		}

		private static GridItem Find(GridItem item, string name)
		{
			if (item.PropertyDescriptor != null && item.PropertyDescriptor.Name == name)
				return item;
			// Depth-first search, returning null when no item has that descriptor name.
			return item.GridItems.Cast<GridItem>().Select(g => Find(g, name)).FirstOrDefault(g => g != null);
		}

		[Fact]
		public void TrigDelaySetAsTheMarkerDragSetsItReachesTheModule()
		{
			// Adding 1000 makes the new value differ from the module's current one, so the
			// assertion proves that a write happened.
			int delay = module.TrigDelay + 1000;
			p.Ui(() => p.Form.NewSettings["TrigDelay"].Value = delay);
			Assert.Equal(delay, module.TrigDelay);
		}

		[Fact]
		public void ColorSettingsFormRecoloursTheScreenAtOnce()
		{
			p.Ui(() =>
			{
				// Channels 1 to 8 are set to the input whose enum value is their number before the
				// sweep.
				for (int ch = 1; ch <= 8; ch++)
					p.Form.NewSettings["Ch" + ch + "Input"].Value = (LVEmsScope.Input)ch;
			});
			Sweep(0);
			p.Ui(() => p.Form.ColorSettingsForm.Hide());
			View("View.ColorSettings");
			Assert.True(p.Ui(() => p.Form.ColorSettingsForm.Visible));
			p.Ui(() =>
			{
				object bag = p.Field<PropertyGrid>(p.Form.ColorSettingsForm, "propertyGrid").SelectedObject;
				// Background, axis, grid, cursors 1-2 (their titles), channels 1-8.
				int[] shown = { 23, 21, 22, 20, 19, 18, 17, 24, 25, 26, 27, 28, 29 };
				foreach (int id in shown)
				{
					// Each id gets its own colour, for example 23 gives (7, 184, 232). The round
					// trip through invariant text uses the converter's path, and the pixel check
					// runs without a new sweep.
					Color c = Color.FromArgb(255, 7, 8 * id, 255 - id);
					PropertyDescriptor pd = TypeDescriptor.GetProperties(bag)["Setting" + id];
					pd.SetValue(bag, pd.Converter.ConvertFromInvariantString(pd.Converter.ConvertToInvariantString(c)));
					Assert.True(Pixels(p.Form.ScopeGraphicPanel, c) > 0, pd.DisplayName);
				}
			});
		}

		/// <summary>Pixels of that colour that the control and its visible children paint.</summary>
		private static int Pixels(Control control, Color color)
		{
			// Children are counted first. A zero-sized control adds nothing of its own, since a
			// Bitmap cannot have a zero dimension.
			int n = control.Controls.Cast<Control>().Where(c => c.Visible).Sum(c => Pixels(c, color));
			if (control.Width == 0 || control.Height == 0)
				return n;
			using (Bitmap b = new Bitmap(control.Width, control.Height))
			{
				control.DrawToBitmap(b, new Rectangle(Point.Empty, control.Size));
				for (int x = 0; x < b.Width; x++)
					for (int y = 0; y < b.Height; y++)
						if (b.GetPixel(x, y).ToArgb() == color.ToArgb())
							n++;
				return n;
			}
		}

		[Fact]
		public void ColorSettingsFormRegistersItsOwnLanguageProvider()
		{
			TallaRelColorSettingsForm form = p.Form.ColorSettingsForm;
			// The form's private provider must be the very instance registered under the form in
			// the global LVLanguage table.
			Assert.Same(p.Field<LVLanguagePropertyProvider>(form, "mLanguagePropertyProvider"), LVLanguage.LanguagePropertyProviderHashtable[form]);
		}
	}
}
