/*
 * Updates the scope display after a single named setting has changed. Each call fetches the
 * module, its form's settings and the color settings, then switches on the changed property's
 * name. Each case updates only the curves, markers, labels or readouts that depend on that
 * setting. Most cases reuse the same update helpers and end with Refresh. After the switch,
 * UpdateGraphicPanelNoTimeBase always runs. SetInformationPanelHeight rebuilds the information
 * panel height from the eight per-channel cursor-data switches.
 */
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Settings;

namespace RaltaLia.LVDacEms.TallaRel
{
	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{
		/// <summary>
		/// Handles a change to one setting. The module, form and settings are looked up again on
		/// every call rather than cached. A property name that matches no case only reaches the
		/// final UpdateGraphicPanelNoTimeBase call.
		/// </summary>
		private void OnNewSettingsChanged(object sender, SettingEventArgs args)
		{
			TallaRelModule module = (TallaRelModule)TallaRel.GetApp().Module;
			TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings newSettings = moduleForm.NewSettings;
			LVCommonSettings colorSettings = module.ColorSettings;
			// Three eight-entry color tables are built, and entry i belongs to channel i+1. Only
			// the "CurrentData" case reads them. currentDataColors takes entries 18 and 17, then
			// 24 to 29. data1Colors takes entries 16 down to 9, and data2Colors takes entries 8
			// down to 1.
			Color[] currentDataColors = new Color[] { (Color)colorSettings[18].Value, (Color)colorSettings[17].Value,
				(Color)colorSettings[24].Value, (Color)colorSettings[25].Value, (Color)colorSettings[26].Value,
				(Color)colorSettings[27].Value, (Color)colorSettings[28].Value, (Color)colorSettings[29].Value };
			Color[] data1Colors = new Color[] { (Color)colorSettings[16].Value, (Color)colorSettings[15].Value, (Color)colorSettings[14].Value,
				(Color)colorSettings[13].Value, (Color)colorSettings[12].Value, (Color)colorSettings[11].Value, (Color)colorSettings[10].Value, (Color)colorSettings[9].Value};
			Color[] data2Colors = new Color[] { (Color)colorSettings[8].Value, (Color)colorSettings[7].Value, (Color)colorSettings[6].Value,
				(Color)colorSettings[5].Value, (Color)colorSettings[4].Value, (Color)colorSettings[3].Value, (Color)colorSettings[2].Value, (Color)colorSettings[1].Value};

			// Each case name matches the PropertyName of one setting in newSettings. The
			// channel-numbered cases map "ChN" to the zero-based channel index N-1.
			switch (args.Setting.PropertyName)
			{
				// A changed input on channel 1 sets new units only when the input value is
				// nonzero; a zero value keeps the old units. Every persistence trace of the
				// channel is then cleared, because those traces hold samples taken with the old
				// input. Cursor and channel readouts are recomputed from the emptied curves. The
				// Ch2 to Ch8 cases below do the same for channel indexes 1 to 7.
				case "Ch1Input":
					// The stored value is cast to the Input enum and then to int, so the test
					// compares the enum's underlying value with zero.
					if ((int)(LVEmsCommon.LVEmsScope.Input)newSettings["Ch1Input"].Value != 0)
					{
						SetChannelUnits(0, moduleForm.SelectInputType((int)newSettings["Ch1Input"].Value));
					}
					UpdateLastAcqCursor();
					for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						CurveCh(0)[j].ClearData();
					}
					UpdateCursorsData();
					UpdateChannelData();
					this.Refresh();
					break;

				case "Ch2Input":
					if ((int)(LVEmsCommon.LVEmsScope.Input)newSettings["Ch2Input"].Value != 0)
					{
						SetChannelUnits(1, moduleForm.SelectInputType((int)newSettings["Ch2Input"].Value));
					}
					UpdateLastAcqCursor();
					for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						CurveCh(1)[j].ClearData();
					}
					UpdateCursorsData();
					UpdateChannelData();
					this.Refresh();
					break;

				case "Ch3Input":
					if ((int)(LVEmsCommon.LVEmsScope.Input)newSettings["Ch3Input"].Value != 0)
					{
						SetChannelUnits(2, moduleForm.SelectInputType((int)newSettings["Ch3Input"].Value));
					}
					UpdateLastAcqCursor();
					for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						CurveCh(2)[j].ClearData();
					}
					UpdateCursorsData();
					UpdateChannelData();
					this.Refresh();
					break;

				case "Ch4Input":
					if ((int)(LVEmsCommon.LVEmsScope.Input)newSettings["Ch4Input"].Value != 0)
					{
						SetChannelUnits(3, moduleForm.SelectInputType((int)newSettings["Ch4Input"].Value));
					}
					UpdateLastAcqCursor();
					for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						CurveCh(3)[j].ClearData();
					}
					UpdateCursorsData();
					UpdateChannelData();
					this.Refresh();
					break;

				case "Ch5Input":
					if ((int)(LVEmsCommon.LVEmsScope.Input)newSettings["Ch5Input"].Value != 0)
					{
						SetChannelUnits(4, moduleForm.SelectInputType((int)newSettings["Ch5Input"].Value));
					}
					UpdateLastAcqCursor();
					for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						CurveCh(4)[j].ClearData();
					}
					UpdateCursorsData();
					UpdateChannelData();
					this.Refresh();
					break;

				case "Ch6Input":
					if ((int)(LVEmsCommon.LVEmsScope.Input)newSettings["Ch6Input"].Value != 0)
					{
						SetChannelUnits(5, moduleForm.SelectInputType((int)newSettings["Ch6Input"].Value));
					}
					UpdateLastAcqCursor();
					for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						CurveCh(5)[j].ClearData();
					}
					UpdateCursorsData();
					UpdateChannelData();
					this.Refresh();
					break;

				case "Ch7Input":
					if ((int)(LVEmsCommon.LVEmsScope.Input)newSettings["Ch7Input"].Value != 0)
					{
						SetChannelUnits(6, moduleForm.SelectInputType((int)newSettings["Ch7Input"].Value));
					}
					UpdateLastAcqCursor();
					for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						CurveCh(6)[j].ClearData();
					}
					UpdateCursorsData();
					UpdateChannelData();
					this.Refresh();
					break;

				case "Ch8Input":
					if ((int)(LVEmsCommon.LVEmsScope.Input)newSettings["Ch8Input"].Value != 0)
					{
						SetChannelUnits(7, moduleForm.SelectInputType((int)newSettings["Ch8Input"].Value));
					}
					UpdateLastAcqCursor();
					for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						CurveCh(7)[j].ClearData();
					}
					UpdateCursorsData();
					UpdateChannelData();
					this.Refresh();
					break;

				// A change of any channel's scale redraws all curves and also moves the
				// trigger-level marker, so the marker stays in step with the redrawn curves.
				case "Ch1Scale":
				case "Ch2Scale":
				case "Ch3Scale":
				case "Ch4Scale":
				case "Ch5Scale":
				case "Ch6Scale":
				case "Ch7Scale":
				case "Ch8Scale":
					DisplayCurves();
					UpdateTrigLevelPosition();
					this.Refresh();
					break;

				case "DisplayMode":
					// Both flags come from the same value, so at most one of them is true. In Dots
					// mode, points are shown and lines are hidden. In Squared mode, lines are
					// drawn squared. Any other mode draws plain lines.
					bool dots = ((TallaRelNewSettings.DisplayModeEnum)newSettings["DisplayMode"].Value == TallaRelNewSettings.DisplayModeEnum.Dots);
					bool squared = ((TallaRelNewSettings.DisplayModeEnum)newSettings["DisplayMode"].Value == TallaRelNewSettings.DisplayModeEnum.Squared);
					for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						for (int k = 0; k < nbrChannels; k++)
						{
							// Persistence slots are null-checked here, so a channel with
							// unallocated trace slots is skipped.
							if (CurveCh(k)[j] != null)
							{
								CurveCh(k)[j].Squared = squared;
								CurveCh(k)[j].ShowCurves = !dots;
							}
							if (CurveCh(k)[j] != null)
							{
								CurveCh(k)[j].ShowPoints = dots;
							}
						}

						// The XY curves, including the two memory XY curves, take only the line
						// and point flags; Squared is not set on them.
						if (curveXY[j] != null)
						{
							curveXY[j].ShowCurves = !dots;
						}
						if (curveXY[j] != null)
						{
							curveXY[j].ShowPoints = dots;
						}
						if (curveM1XY[j] != null)
						{
							curveM1XY[j].ShowCurves = !dots;
						}
						if (curveM1XY[j] != null)
						{
							curveM1XY[j].ShowPoints = dots;
						}
						if (curveM2XY[j] != null)
						{
							curveM2XY[j].ShowCurves = !dots;
						}
						if (curveM2XY[j] != null)
						{
							curveM2XY[j].ShowPoints = dots;
						}
					}
					// Memory curves exist once per channel rather than once per persistence trace,
					// so they need a separate loop over nbrChannels.
					for (int j = 0; j < nbrChannels; j++)
					{
						if (curveM1Ch[j] != null)
						{
							curveM1Ch[j].Squared = squared;
							curveM1Ch[j].ShowCurves = !dots;
						}
						if (curveM1Ch[j] != null)
						{
							curveM1Ch[j].ShowPoints = dots;
						}
						if (curveM2Ch[j] != null)
						{
							curveM2Ch[j].Squared = squared;
							curveM2Ch[j].ShowCurves = !dots;
						}
						if (curveM2Ch[j] != null)
						{
							curveM2Ch[j].ShowPoints = dots;
						}
					}
					this.Refresh();
					break;

				// The trigger-level position is updated first. The level marker is then hidden for
				// an external source and shown for any other source.
				case "TrigSource":
					UpdateTrigLevelPosition();
					if ((TallaRelNewSettings.SourceEnum)newSettings["TrigSource"].Value == TallaRelNewSettings.SourceEnum.Ext)
					{
						graphicTrigLevel.DoDraw = false;
					}
					else
					{
						graphicTrigLevel.DoDraw = true;
					}

					this.Refresh();
					break;

				// Changing the external trigger source only moves the trigger-level marker; its
				// visibility is left as the "TrigSource" case set it.
				case "TrigSourceExt":
					UpdateTrigLevelPosition();
					this.Refresh();
					break;

				// These settings only move the trigger and position markers. This case calls no
				// Refresh, unlike most of the others.
				case "TrigPosition":
				case "TrigLevel":
				case "Position1":
				case "Position2":
				case "Position3":
				case "Position4":
				case "Position5":
				case "Position6":
				case "Position7":
				case "Position8":
					UpdateTrigLevelPosition();
					break;

				case "ShowLastAcq":
					UpdateLastAcqCursor();
					this.Refresh();
					break;

				case "ViewMemories":
					UpdateMemoryDisplay();
					this.Refresh();
					break;

				case "ZoomPanel":
					// Visibility is set before DisplayCursorsOrZoomWindow and SetLabelLocations
					// run, so both of them see the new zoom panel state.
					zoomPanel.Visible = (LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["ZoomPanel"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON;
					DisplayCursorsOrZoomWindow();
					SetLabelLocations();
					break;

				case "XYMode":
					// With XY mode on, both trigger markers are hidden and the X cursor is shown.
					// Of the channel position markers, only index 1 stays visible, and it is
					// relabelled "Y". With XY mode off, the trigger markers come back, the X
					// cursor is hidden and index 1 is relabelled "2". The DoDraw flags of the
					// position markers are not changed in that branch.
					if ((int)((LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["XYMode"].Value) != 0)
					{
						graphicTrigLevel.DoDraw = false;
						graphicTrigDelay.DoDraw = false;
						graphicXCursor.DoDraw = true;
						graphicPosTrace[1].Text = "Y";
						graphicPosTrace[0].DoDraw = false;
						graphicPosTrace[1].DoDraw = true;
						for (int j = 2; j < nbrChannels; j++)
						{
							graphicPosTrace[j].DoDraw = false;
						}
					}
					else
					{
						graphicTrigLevel.DoDraw = true;
						graphicTrigDelay.DoDraw = true;
						graphicXCursor.DoDraw = false;
						graphicPosTrace[1].Text = "2";
						UpdateLastAcqCursor();
					}
					// These updates run in both modes, after the markers have been switched.
					UpdateMemoryDisplay();
					UpdateChannelData();
					UpdateTimeBaseDesc();
					UpdateTimeVisibility();
					this.Refresh();
					break;

				case "Persistence":
					// The trace count is the enum value plus one: a value of 0 gives 1 trace and a
					// value of 3 gives 4. The active trace index is reset to 0. All slots are
					// cleared, and every slot from nbrTrace upward stops drawing. There is no null
					// check here, so every channel and XY slot must already exist.
					nbrTrace = (int)(TallaRelNewSettings.PersistenceEnum)newSettings["Persistence"].Value + 1;
					traceActive = 0;
					for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						for (int k = 0; k < nbrChannels; k++)
						{
							CurveCh(k)[j].ClearData();
						}
						curveXY[j].ClearData();
					}
					// For example, if nbrTrace is 2, slots 0 and 1 are left as they are and slots
					// 2 and above are hidden.
					for (int j = nbrTrace; j < NBR_TRACE_MAX_PERSISTENCE; j++)
					{
						for (int k = 0; k < nbrChannels; k++)
						{
							CurveCh(k)[j].DoDraw = false;
						}
						curveXY[j].DoDraw = false;
					}
					break;

				case "CursorDataCh1":
					// The visible variable is declared in this case but shares the switch's scope,
					// so the later CursorDataCh cases assign it without redeclaring it. The panel
					// height is recomputed from all eight switches before the channel's row is
					// shown or hidden.
					bool visible = (LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh1"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON;
					SetInformationPanelHeight();
					ShowChannelCursorData("Ch1", visible);
					break;

				case "CursorDataCh2":
					visible = (LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh2"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON;
					SetInformationPanelHeight();
					ShowChannelCursorData("Ch2", visible);
					break;

				case "CursorDataCh3":
					visible = (LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh3"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON;
					SetInformationPanelHeight();
					ShowChannelCursorData("Ch3", visible);
					break;

				case "CursorDataCh4":
					visible = (LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh4"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON;
					SetInformationPanelHeight();
					ShowChannelCursorData("Ch4", visible);
					break;

				case "CursorDataCh5":
					visible = (LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh5"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON;
					SetInformationPanelHeight();
					ShowChannelCursorData("Ch5", visible);
					break;

				case "CursorDataCh6":
					visible = (LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh6"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON;
					SetInformationPanelHeight();
					ShowChannelCursorData("Ch6", visible);
					break;

				case "CursorDataCh7":
					visible = (LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh7"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON;
					SetInformationPanelHeight();
					ShowChannelCursorData("Ch7", visible);
					break;

				case "CursorDataCh8":
					visible = (LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh8"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON;
					SetInformationPanelHeight();
					ShowChannelCursorData("Ch8", visible);
					break;

				case "TimeUnits":
					UpdateCursorsData();
					break;

				case "CurrentData":
					// A value of 0 selects the live-data colors, and Memory1 and Memory2 select
					// their own tables. Any other value leaves the title colors unchanged, but the
					// readouts below are updated in every case.
					if ((int)(TallaRelNewSettings.CurrentDataEnum)newSettings["CurrentData"].Value == 0)
					{
						labelCh1Title.ForeColor = currentDataColors[0];
						labelCh2Title.ForeColor = currentDataColors[1];
						labelCh3Title.ForeColor = currentDataColors[2];
						labelCh4Title.ForeColor = currentDataColors[3];
						labelCh5Title.ForeColor = currentDataColors[4];
						labelCh6Title.ForeColor = currentDataColors[5];
						labelCh7Title.ForeColor = currentDataColors[6];
						labelCh8Title.ForeColor = currentDataColors[7];
					}
					else if ((TallaRelNewSettings.CurrentDataEnum)newSettings["CurrentData"].Value == TallaRelNewSettings.CurrentDataEnum.Memory1)      // MEM. 1
					{
						labelCh1Title.ForeColor = data1Colors[0];
						labelCh2Title.ForeColor = data1Colors[1];
						labelCh3Title.ForeColor = data1Colors[2];
						labelCh4Title.ForeColor = data1Colors[3];
						labelCh5Title.ForeColor = data1Colors[4];
						labelCh6Title.ForeColor = data1Colors[5];
						labelCh7Title.ForeColor = data1Colors[6];
						labelCh8Title.ForeColor = data1Colors[7];
					}
					else if ((TallaRelNewSettings.CurrentDataEnum)newSettings["CurrentData"].Value == TallaRelNewSettings.CurrentDataEnum.Memory2)      // MEM. 2
					{
						labelCh1Title.ForeColor = data2Colors[0];
						labelCh2Title.ForeColor = data2Colors[1];
						labelCh3Title.ForeColor = data2Colors[2];
						labelCh4Title.ForeColor = data2Colors[3];
						labelCh5Title.ForeColor = data2Colors[4];
						labelCh6Title.ForeColor = data2Colors[5];
						labelCh7Title.ForeColor = data2Colors[6];
						labelCh8Title.ForeColor = data2Colors[7];
					}
					UpdateCursorsData();
					UpdateChannelData();
					break;

				// Both settings change the horizontal scale, so the curves, cursor or zoom window,
				// readouts and time-base text are all rebuilt before the refresh.
				case "TimeBase":
				case "XYSampling":
					DisplayCurves();
					DisplayCursorsOrZoomWindow();
					UpdateCursorsData();
					UpdateChannelData();
					UpdateTimeBaseDesc();
					this.Refresh();
					break;

				// Toggling the cursors only changes the visibility of the time readout.
				case "Cursors":
					UpdateTimeVisibility();
					break;
			}
			// This runs after every case, including a property name that matches no case.
			UpdateGraphicPanelNoTimeBase();
		}

		/// <summary>
		/// Computes the information panel height and stores it in informationPanelHeight; the
		/// method itself moves no control. The base height is the cursor title, the time title and
		/// the time-base text plus a 12-pixel margin. Each channel whose cursor data is on adds its
		/// title label's height. For example, with 15-pixel labels and two channels on, the height
		/// is 15+15+15+12+15+15 = 87.
		/// </summary>
		private void SetInformationPanelHeight()
		{
			TallaRelModule module = (TallaRelModule)TallaRel.GetApp().Module;
			TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings newSettings = moduleForm.NewSettings;

			// The value is rebuilt from scratch and all eight switches are read from the settings,
			// so the result does not depend on which channel changed or on earlier calls.
			informationPanelHeight = labelCurs1Title.Height + labelTimeTitle.Height + labelTimeBaseDesc.Height + 12;
			if ((LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh1"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON)
			{
				informationPanelHeight += labelCh1Title.Height;
			}
			if ((LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh2"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON)
			{
				informationPanelHeight += labelCh2Title.Height;
			}
			if ((LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh3"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON)
			{
				informationPanelHeight += labelCh3Title.Height;
			}
			if ((LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh4"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON)
			{
				informationPanelHeight += labelCh4Title.Height;
			}
			if ((LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh5"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON)
			{
				informationPanelHeight += labelCh5Title.Height;
			}
			if ((LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh6"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON)
			{
				informationPanelHeight += labelCh6Title.Height;
			}
			if ((LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh7"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON)
			{
				informationPanelHeight += labelCh7Title.Height;
			}
			if ((LVEmsCommon.LVEmsScope.OnOffEnumFullText)newSettings["CursorDataCh8"].Value == LVEmsCommon.LVEmsScope.OnOffEnumFullText.ON)
			{
				informationPanelHeight += labelCh8Title.Height;
			}
		}
	}
}
