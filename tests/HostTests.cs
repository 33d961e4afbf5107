using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using RaltaLia.Instruments;
using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.LVDacEms.TallaRel;
using Xunit;
using Input = RaltaLia.LVDacEms.LVEmsCommon.LVEmsScope.Input;
using Colors = RaltaLia.LVDacEms.TallaRel.TallaRelColorSettings.Setting;
using Strings = RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings;
using NS = RaltaLia.LVDacEms.TallaRel.TallaRelNewSettings;

namespace TallaRel.Tests
{
	/// <summary>The host's calls, made as the host makes them: through TallaRelFactory.rem over remoting.</summary>
	[Collection("program")]
	public class HostTests
	{
		private readonly ProgramFixture p;
		private readonly LVAppFormProxy proxy;
		private readonly NS s;
		private readonly LVScopeGraphicPanel panel;
		/// <summary>
		/// Read through the ResourceManager with the test thread's UI culture when the class is
		/// first used; titles are compared with it as a prefix.
		/// </summary>
		private static readonly string Ch1 = Strings.ResourceManager.GetString("LKEY_75");

		public HostTests(ProgramFixture p)
		{
			this.p = p;
			// Activator.GetObject only builds a transparent proxy to the well-known object;
			// nothing reaches the program until the first call on it.
			LVAppFactory factory = (LVAppFactory)Activator.GetObject(typeof(LVAppFactory), "tcp://localhost:" + p.InstrumentPort + "/TallaRelFactory.rem");
			proxy = (LVAppFormProxy)factory.CreateInstance(typeof(IWindowsFormProxy), null);
			s = p.Form.NewSettings;
			panel = p.Form.ScopeGraphicPanel;
			// Stops any acquisition still running from an earlier test, so that Acquire starts
			// from a known state.
			p.Click("View.Interrupt");
		}

		/// <summary>What the host stand-in does with get settings and set settings: a file in between.</summary>
		private IEmsSerializable SaveAndReadBack(IEmsSerializable state)
		{
			MemoryStream file = new MemoryStream();
			new BinaryFormatter().Serialize(file, state);
			// Rewinding is needed because Serialize leaves the position at the end, where
			// Deserialize would find no data.
			file.Position = 0;
			return (IEmsSerializable)new BinaryFormatter().Deserialize(file);
		}

		private string Title(int channel)
		{
			// The label belongs to the form's thread, so its text is read through Ui.
			return p.Ui(() => p.Field<Label>(panel, "labelCh" + channel + "Title").Text);
		}

		private void Acquire()
		{
			// The count is taken before the click so the wait needs a new delivery; the unchecked
			// Refresh button then shows the single acquisition has ended. WaitFor gives up after
			// its default 10 s and the assertion fails.
			int delivered = p.Server.Module(0).DeliveredCount;
			p.Click("View.Refresh");
			Assert.True(ProgramFixture.WaitFor(() => p.Server.Module(0).DeliveredCount > delivered
				&& !p.Ui(() => p.Field<ToolStripButton>(p.Form, "tsBtnRefresh").Checked)));
		}

		[Fact]
		public void LanguageFromHostIsKeptInTheAppSettingsAndTheFormRereadsItsTexts()
		{
			// Placeholder texts prove that SetLanguage rewrote these controls rather than leaving
			// earlier texts in place.
			p.Ui(() =>
			{
				p.Field<ToolStripButton>(p.Form, "tsBtnPrint").ToolTipText = "?";
				p.Field<Label>(panel, "labelCh1Title").Text = "?";
			});
			proxy.SetLanguage("fr-FR");
			Assert.Equal("fr-FR", p.App.Settings[0].Value);
			// CurrentUICulture is per thread, so it is read on the form's thread, where
			// SetLanguage took effect.
			Assert.Equal("fr-FR", p.Ui(() => CultureInfo.CurrentUICulture.Name));
			Assert.Equal(Strings.LKEY_171, p.Ui(() => p.Field<ToolStripButton>(p.Form, "tsBtnPrint").ToolTipText));
			// StartsWith because the title may carry a unit suffix such as " (V)".
			Assert.StartsWith(Ch1, Title(1));
		}

		[Fact]
		public void ResetFromHostBringsBackTheDefaultsOnTheModuleAndTheScreen()
		{
			// Non-default values, so that the reset has something to undo.
			p.Ui(() =>
			{
				s["Ch1Input"].Value = Input.E1;
				s["TrigSlope"].Value = NS.SlopeEnum.Falling;
				s["Cursors"].Value = NS.CursorsEnum.Horizontal;
			});
			proxy.ResetSettings();
			p.Ui(() =>
			{
				Assert.Equal(Input.OFF, s["Ch1Input"].Value);
				Assert.Equal(NS.SlopeEnum.Rising, s["TrigSlope"].Value);
				Assert.Equal(NS.CursorsEnum.Off, s["Cursors"].Value);
				Assert.False(p.Field<MenuItem>(p.Form, "refreshMenuItem").Enabled);
				Assert.False(p.Field<MenuItem>(p.Form, "menuHorCursors").Checked);
			});
			Assert.Equal(0, p.Server.Module(0).Inputs[0]);
			Assert.Equal((int)NS.SlopeEnum.Rising, p.Server.Module(0).TrigSlope);
		}

		[Fact]
		public void TableSettingsAndDataListTheCursorAndChannelRowsWithTheValuesOnTheScreen()
		{
			int notices = 0;
			// The handler is removed again below so the shared App keeps no reference to this
			// test's counter.
			InstrumentSettingsForDataTableChangedHandler notice = () => notices++;
			p.App.SettingsForDataTableChanged += notice;
			p.Ui(() =>
			{
				s["TimeUnits"].Value = NS.TimeUnitsEnum.Seconds;
				// Going through OFF makes the input change even if an earlier test left channel 1
				// on E1.
				s["Ch1Input"].Value = Input.OFF;
				s["Ch1Input"].Value = Input.E1;
				s["Ch2Input"].Value = Input.I1;
			});
			p.App.SettingsForDataTableChanged -= notice;
			Assert.True(notices >= 2);
			// Without an acquisition, the data rows would hold no measured values.
			Acquire();
			string instrument = "", name = "";
			ArrayList rows = new ArrayList(), data = new ArrayList();
			proxy.GetTableSetting(ref instrument, ref name, ref rows);
			proxy.GetTableData(ref data);
			Assert.Equal("TallaRel", instrument);
			// Both lists have the same length, so row i of the settings pairs with row i of the
			// data.
			Assert.Equal(51, rows.Count);
			Assert.Equal(51, data.Count);
			LVRecordSetting ch1Rms = (LVRecordSetting)rows[6], ch2Rms = (LVRecordSetting)rows[12];
			// Value holds the input name and Unit its unit: E1 in V and I1 in A.
			Assert.Equal(new[] { "E1", "V", "I1", "A" }, new[] { ch1Rms.Value, ch1Rms.Unit, ch2Rms.Value, ch2Rms.Unit });
			// The table value must equal the label's text parsed back, so the host gets the figure
			// shown on screen.
			Assert.Equal(float.Parse(p.Ui(() => p.Field<Label>(panel, "labelCh1RMS").Text)), ((LVRecordData)data[6]).Value);
			Assert.NotEqual(0f, ((LVRecordData)data[6]).Value);
		}

		[Fact]
		public void TableDataRowsCarryTheTitlesOfTheTableSettingsRows()
		{
			p.Ui(() => s["TimeUnits"].Value = NS.TimeUnitsEnum.Degrees);
			string instrument = "", name = "";
			ArrayList rows = new ArrayList(), data = new ArrayList();
			proxy.GetTableSetting(ref instrument, ref name, ref rows);
			proxy.GetTableData(ref data);
			// Every settings row title must appear as the Text of the data row at the same index.
			for (int i = 0; i < rows.Count; i++)
				Assert.Equal(((LVRecordSetting)rows[i]).Title, ((LVRecordData)data[i]).Text);
		}

		[Fact]
		public void GetSettingsThenAChangeThenSetSettingsBringsBackTheSavedState()
		{
			p.Ui(() =>
			{
				s["Ch1Input"].Value = Input.E1;
				s["Ch1Scale"].Value = NS.ScaleVert._5_V;
				s["Ch2Input"].Value = Input.I2;
				s["TimeBase"].Value = NS.TimeBaseEnum._1_ms;
				s["Cursors"].Value = NS.CursorsEnum.Vertical;
				panel.VerticalCursor1Pos = 2;
				panel.VerticalCursor2Pos = 6;
				p.App.Module.ColorSettings[Colors.BackgroundColor].Value = Color.Navy;
				p.Form.Location = new Point(40, 30);
			});
			// The state passes through a serialize and deserialize round trip, so SetSettings gets
			// a detached copy, as from a saved file.
			IEmsSerializable saved = SaveAndReadBack(proxy.GetSettings());
			p.Ui(() =>
			{
				s["Ch1Input"].Value = Input.I1;
				s["Ch2Input"].Value = Input.OFF;
				s["TimeBase"].Value = NS.TimeBaseEnum._10_ms;
				s["Cursors"].Value = NS.CursorsEnum.Off;
				panel.VerticalCursor1Pos = 3;
				p.App.Module.ColorSettings[Colors.BackgroundColor].Value = Color.White;
				p.Form.Location = new Point(90, 80);
			});
			// The version "3.0" selects the current format; see the scale conversion test for
			// older ones.
			proxy.SetSettings(saved, "3.0");
			p.Ui(() =>
			{
				Assert.Equal(Input.E1, s["Ch1Input"].Value);
				Assert.Equal(NS.ScaleVert._5_V, s["Ch1Scale"].Value);
				Assert.Equal(Input.I2, s["Ch2Input"].Value);
				Assert.Equal(NS.TimeBaseEnum._1_ms, s["TimeBase"].Value);
				Assert.Equal(NS.CursorsEnum.Vertical, s["Cursors"].Value);
				Assert.Equal(2f, panel.VerticalCursor1Pos);
				// Compared as ARGB because Color equality also compares the known-color name,
				// which a restored Navy may not carry.
				Assert.Equal(Color.Navy.ToArgb(), ((Color)p.App.Module.ColorSettings[Colors.BackgroundColor].Value).ToArgb());
				Assert.Equal(Color.Navy.ToArgb(), panel.BackColor.ToArgb());
				Assert.Equal(new Point(40, 30), p.Form.Location);
			});
			// The restored input must also reach the module: channel 2 is index 1.
			Assert.Equal((int)Input.I2, p.Server.Module(0).Inputs[1]);
		}

		[Fact]
		public void ACursorsChangeIsMirroredIntoTheMenuAndToolbarChecks()
		{
			p.Ui(() => s["Cursors"].Value = NS.CursorsEnum.Horizontal);
			IEmsSerializable saved = SaveAndReadBack(proxy.GetSettings());
			p.Ui(() => s["Cursors"].Value = NS.CursorsEnum.BothV);
			// The BothV check is confirmed first, so the restore must clear it and not merely
			// leave it unset.
			Assert.True(p.Ui(() => p.Field<MenuItem>(p.Form, "menuBothCursorsVert").Checked));
			proxy.SetSettings(saved, "3.0");
			p.Ui(() =>
			{
				Assert.True(p.Field<MenuItem>(p.Form, "menuHorCursors").Checked);
				Assert.True(p.Field<ToolStripButton>(p.Form, "tsBtnHorCursors").Checked);
				Assert.False(p.Field<MenuItem>(p.Form, "menuBothCursorsVert").Checked);
				Assert.False(p.Field<ToolStripButton>(p.Form, "tsBtnBothCursorsVert").Checked);
			});
			// Clicking the checked mode again turns the cursors off.
			p.Click("Tools.HorCursors");
			Assert.Equal(NS.CursorsEnum.Off, p.Ui(() => s["Cursors"].Value));
		}

		[Fact]
		public void SettingsOfVersion2_2AndOlderHaveTheirScalesConverted()
		{
			TallaRelSerializable state = (TallaRelSerializable)proxy.GetSettings();
			state.Ch1Input = (int)Input.E1;
			state.Ch1Scale = 5000;
			state.Ch2Input = (int)Input.I1;
			state.Ch2Scale = 200;
			proxy.SetSettings(state, "2.2");
			Assert.Equal(NS.ScaleVert._5_V, p.Ui(() => s["Ch1Scale"].Value));
			Assert.Equal(NS.ScaleVert._200_mA, p.Ui(() => s["Ch2Scale"].Value));
			state.Ch1Scale = (int)NS.ScaleVert._2_V;
			// With "3.0", the integer is taken as the enum value as it stands.
			proxy.SetSettings(state, "3.0");
			Assert.Equal(NS.ScaleVert._2_V, p.Ui(() => s["Ch1Scale"].Value));
		}

		[Fact]
		public void AnalogInputTypesRangesAndUnitsFromHostSetTheChannelTitleAndScales()
		{
			p.Ui(() => s["Ch1Input"].Value = Input.AI1);
			proxy.UnitsChanged(0);
			// Each array has eight entries, one per analog input; only index 0 matters for channel
			// 1 on AI1.
			proxy.AIMaxChanged(new float[] { 10, 10, 10, 10, 10, 10, 10, 10 });
			proxy.AIMinChanged(new float[] { -10, -10, -10, -10, -10, -10, -10, -10 });
			// Type 1 on a ±10 range gives an "(A)" title and the _2000_mA scale. Type 0 gives
			// "(V)", and raising the maximum to 50 then gives _50_V.
			proxy.AIChanged(new int[] { 1, 0, 0, 0, 0, 0, 0, 0 });
			Assert.Equal(Ch1 + " (A)", Title(1));
			Assert.Equal(NS.ScaleVert._2000_mA, p.Ui(() => s["Ch1Scale"].Value));
			proxy.AIChanged(new int[] { 0, 0, 0, 0, 0, 0, 0, 0 });
			Assert.Equal(Ch1 + " (V)", Title(1));
			proxy.AIMaxChanged(new float[] { 50, 10, 10, 10, 10, 10, 10, 10 });
			Assert.Equal(NS.ScaleVert._50_V, p.Ui(() => s["Ch1Scale"].Value));
			proxy.AIChanged(new int[] { 5, 0, 0, 0, 0, 0, 0, 0 });
			Assert.Equal(Ch1 + " (N·m)", Title(1));
			// Units 2 turns the type 5 title from N·m into lbf·in.
			proxy.UnitsChanged(2);
			Assert.Equal(Ch1 + " (lbf·in)", Title(1));
		}

		[Fact]
		public void ACNetworkFromHostSetsTheMainsFrequencyOfTheCursorDegrees()
		{
			p.Ui(() =>
			{
				s["Ch1Input"].Value = Input.E1;
				s["ZoomPanel"].Value = LVEmsScope.OnOffEnumFullText.OFF;
				s["Cursors"].Value = NS.CursorsEnum.Vertical;
				s["TimeUnits"].Value = NS.TimeUnitsEnum.Degrees;
			});
			proxy.SetACNetwork(LVEmsGlobal.ACNetwork.ac220V50Hz);
			Acquire();
			float at50 = float.Parse(p.Ui(() => p.Field<Label>(panel, "labelTimeDiff").Text));
			proxy.SetACNetwork(LVEmsGlobal.ACNetwork.ac120V60Hz);
			Acquire();
			float at60 = float.Parse(p.Ui(() => p.Field<Label>(panel, "labelTimeDiff").Text));
			Assert.NotEqual(0f, at50);
			// The same time difference in degrees scales with mains frequency. For example, 90° at
			// 50 Hz becomes 90 × 60 / 50 = 108° at 60 Hz, checked to one decimal.
			Assert.Equal(at50 * 60 / 50, at60, 1);
		}

		[Fact]
		public void ConnectionStateFromHostShowsOnlyForThisModulesSerialNumber()
		{
			string serial = p.Server.Module(0).SerialNumber;
			Func<string> shown = () => p.Ui(() => p.Field<ToolStripStatusLabel>(p.Form, "toolStripStatusLabelConnectState").Text);
			// Whatever the starting state, the status text and GetConnectionState must agree.
			Assert.Equal(shown() == Strings.StateConnected, proxy.GetConnectionState() == LVEmsGlobal.ConnectionState.Connected);
			proxy.SetConnectionState(serial, LVEmsGlobal.ConnectionState.Unconnected);
			Assert.Equal(Strings.StateUnconnected, shown());
			// A state for a different serial number must change neither the label nor
			// GetConnectionState.
			proxy.SetConnectionState("another" + serial, LVEmsGlobal.ConnectionState.Connected);
			Assert.Equal(Strings.StateUnconnected, shown());
			Assert.Equal(LVEmsGlobal.ConnectionState.Unconnected, proxy.GetConnectionState());
			proxy.SetConnectionState(serial, LVEmsGlobal.ConnectionState.Connected);
			Assert.Equal(Strings.StateConnected, shown());
			Assert.Equal(LVEmsGlobal.ConnectionState.Connected, proxy.GetConnectionState());
		}
	}
}
