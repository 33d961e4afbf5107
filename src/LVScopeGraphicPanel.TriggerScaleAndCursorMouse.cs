/*
 * Handles the scope panel's trigger search, automatic vertical scale choice, cursor readout labels
 * and mouse-driven cursor dragging. Each entry point reads the current settings from the module
 * form's NewSettings. Dragging is a three-step protocol: a mouse-down handler picks the nearest
 * cursor into selectedCursor, move handlers drag it only while it is set, and mouse-up clears it.
 * CalculTrig publishes its result both as its return value and through the isTriggered and
 * offsetTrig fields. After each change the cursor handlers call UpdateCursorsData and then
 * Refresh.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Localization;
using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.Settings;
using RaltaLia.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing.Drawing2D;

namespace RaltaLia.LVDacEms.TallaRel
{
	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{

		/// <summary>
		/// Finds the first trigger crossing on the source curve and returns how many samples past
		/// the delay point it lies, or 0 when nothing triggers. Cleared here so that every early
		/// return leaves isTriggered false.
		/// </summary>
		private int CalculTrig()
		{
			int trigDelay;
			int offset = 0;
			TallaRelNewSettings.SourceEnum trigSource;
			SourceExt trigSourceExt;
			float trigLevel;
			TallaRelNewSettings.SlopeEnum trigSlope;
			LVModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings newSettings = moduleForm.NewSettings;
			isTriggered = false;
			trigSource = (TallaRelNewSettings.SourceEnum)newSettings["TrigSource"].Value;
			trigSourceExt = (SourceExt)newSettings["TrigSourceExt"].Value;
			trigLevel = (float)newSettings["TrigLevel"].Value;
			trigSlope = (TallaRelNewSettings.SlopeEnum)newSettings["TrigSlope"].Value;
			trigDelay = (int)newSettings["TrigDelay"].Value;
			LVGraphicPointCurve curve;
			// Channels Ch1 to Ch8 map to CurveCh index 0 to 7, using the active trace of that
			// channel; any unlisted source returns 0 without searching.
			switch (trigSource)
			{
				case TallaRelNewSettings.SourceEnum.Ch1:
					{
						curve = CurveCh(0)[traceActive];
						break;
					}
				case TallaRelNewSettings.SourceEnum.Ch2:
					{
						curve = CurveCh(1)[traceActive];
						break;
					}
				case TallaRelNewSettings.SourceEnum.Ch3:
					{
						curve = CurveCh(2)[traceActive];
						break;
					}
				case TallaRelNewSettings.SourceEnum.Ch4:
					{
						curve = CurveCh(3)[traceActive];
						break;
					}
				case TallaRelNewSettings.SourceEnum.Ch5:
					{
						curve = CurveCh(4)[traceActive];
						break;
					}
				case TallaRelNewSettings.SourceEnum.Ch6:
					{
						curve = CurveCh(5)[traceActive];
						break;
					}
				case TallaRelNewSettings.SourceEnum.Ch7:
					{
						curve = CurveCh(6)[traceActive];
						break;
					}
				case TallaRelNewSettings.SourceEnum.Ch8:
					{
						curve = CurveCh(7)[traceActive];
						break;
					}
				case TallaRelNewSettings.SourceEnum.Ext:
					{
						// For these two external source values the search is skipped and the
						// offset stays 0; any other external value searches curveExt.
						switch ((int)trigSourceExt)
						{
							case 0:
							case 22:
								{
									offsetTrig = offset;
									return offset;
								}
						}
						curve = curveExt;
						break;
					}
				default:
					{
						offsetTrig = offset;
						return offset;
					}
			}
			// The delay setting spans 0 to 65535 and is rescaled to displayed points; e.g. a delay
			// of 32768 with 1000 displayed points gives 32768000 / 65535 = 500 in integer
			// division.
			trigDelay = trigDelay * nbrDisplayedPoints / 65535;
			// Searches a window of nbrAcqPoints - nbrDisplayedPoints samples starting at the
			// delay, so a match still leaves a full display width of data after it.
			for (int i = trigDelay; i < nbrAcqPoints - nbrDisplayedPoints + trigDelay; i++)
			{
				// A negative start is pulled up to sample 0; the loop bound is unchanged, so the
				// window becomes shorter.
				if (i < 0)
				{
					i = 0;
				}
				if (trigSlope == TallaRelNewSettings.SlopeEnum.Rising)
				{
					// A rising crossing needs sample i at or below the level and sample i + 1
					// strictly above it, so a trace that only touches the level does not trigger.
					if (curve.GetYAtXPosition((float)i) <= trigLevel && curve.GetYAtXPosition((float)(i + 1)) > trigLevel)
					{
						isTriggered = true;
						// Offset counts from the delay point to the first sample past the
						// crossing; e.g. delay 500 and a crossing between 620 and 621 gives 621 -
						// 500 = 121.
						offset = i + 1 - trigDelay;
						break;
					}
				}
				else if (trigSlope == TallaRelNewSettings.SlopeEnum.Falling && curve.GetYAtXPosition((float)i) >= trigLevel && curve.GetYAtXPosition((float)(i + 1)) < trigLevel)
				{
					isTriggered = true;
					offset = i + 1 - trigDelay;
					break;
				}
			}
			// Reached both on a match and when the window holds no crossing; in the latter case
			// offset is still 0 and isTriggered stays false.
			offsetTrig = offset;
			return offset;
		}

		/// <summary>
		/// Returns the first scale index whose full-scale limits hold the channel's whole curve
		/// above and below its position line, trying from the channel's Bottom bound upward.
		/// Channels 0 to 7 use the vertical axis; 9 uses the horizontal axis with channel 1's curve
		/// and scale bounds; any other value returns 0.
		/// </summary>
		private int SelectOptimalScale(int channel)
		{
			LVModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings newSettings = moduleForm.NewSettings;
			// Starting bounds that any sample inside plus or minus 32000 replaces; on an empty
			// curve they stay put, -minValue becomes -32000, and the first scale whose limits are
			// positive is chosen.
			float maxValue = -32000f;
			float minValue = 32000f;
			LVGraphicPointCurve curve = null;
			float positiveRange = 0f;
			float negativeRange = 0f;
			float position = 0f;
			int bottomScale = 0;
			int upScale = 0;
			if (channel == 0)
			{
				curve = CurveCh(0)[traceActive];
				position = (float)newSettings["Position1"].Value;
				// Position is the fraction of the axis below the position line: e.g. Max 5, Min -5
				// and position 0.5 give 5 units of room above and 5 below.
				positiveRange = (graphicVAxis.Max - graphicVAxis.Min) * (1f - position);
				negativeRange = (graphicVAxis.Max - graphicVAxis.Min) * position;
				bottomScale = (int)newSettings["Ch1Scale"].Bottom;
				upScale = (int)newSettings["Ch1Scale"].Up;
			}
			else
			{
				if (channel == 1)
				{
					curve = CurveCh(1)[traceActive];
					position = (float)newSettings["Position2"].Value;
					positiveRange = (graphicVAxis.Max - graphicVAxis.Min) * (1f - position);
					negativeRange = (graphicVAxis.Max - graphicVAxis.Min) * position;
					bottomScale = (int)newSettings["Ch2Scale"].Bottom;
					upScale = (int)newSettings["Ch2Scale"].Up;
				}
				else
				{
					if (channel == 2)
					{
						curve = CurveCh(2)[traceActive];
						position = (float)newSettings["Position3"].Value;
						positiveRange = (graphicVAxis.Max - graphicVAxis.Min) * (1f - position);
						negativeRange = (graphicVAxis.Max - graphicVAxis.Min) * position;
						bottomScale = (int)newSettings["Ch3Scale"].Bottom;
						upScale = (int)newSettings["Ch3Scale"].Up;
					}
					else
					{
						if (channel == 3)
						{
							curve = CurveCh(3)[traceActive];
							position = (float)newSettings["Position4"].Value;
							positiveRange = (graphicVAxis.Max - graphicVAxis.Min) * (1f - position);
							negativeRange = (graphicVAxis.Max - graphicVAxis.Min) * position;
							bottomScale = (int)newSettings["Ch4Scale"].Bottom;
							upScale = (int)newSettings["Ch4Scale"].Up;
						}
						else
						{
							if (channel == 4)
							{
								curve = CurveCh(4)[traceActive];
								position = (float)newSettings["Position5"].Value;
								positiveRange = (graphicVAxis.Max - graphicVAxis.Min) * (1f - position);
								negativeRange = (graphicVAxis.Max - graphicVAxis.Min) * position;
								bottomScale = (int)newSettings["Ch5Scale"].Bottom;
								upScale = (int)newSettings["Ch5Scale"].Up;
							}
							else
							{
								if (channel == 5)
								{
									curve = CurveCh(5)[traceActive];
									position = (float)newSettings["Position6"].Value;
									positiveRange = (graphicVAxis.Max - graphicVAxis.Min) * (1f - position);
									negativeRange = (graphicVAxis.Max - graphicVAxis.Min) * position;
									bottomScale = (int)newSettings["Ch6Scale"].Bottom;
									upScale = (int)newSettings["Ch6Scale"].Up;
								}
								else
								{
									if (channel == 6)
									{
										curve = CurveCh(6)[traceActive];
										position = (float)newSettings["Position7"].Value;
										positiveRange = (graphicVAxis.Max - graphicVAxis.Min) * (1f - position);
										negativeRange = (graphicVAxis.Max - graphicVAxis.Min) * position;
										bottomScale = (int)newSettings["Ch7Scale"].Bottom;
										upScale = (int)newSettings["Ch7Scale"].Up;
									}
									else
									{
										if (channel == 7)
										{
											curve = CurveCh(7)[traceActive];
											position = (float)newSettings["Position8"].Value;
											positiveRange = (graphicVAxis.Max - graphicVAxis.Min) * (1f - position);
											negativeRange = (graphicVAxis.Max - graphicVAxis.Min) * position;
											bottomScale = (int)newSettings["Ch8Scale"].Bottom;
											upScale = (int)newSettings["Ch8Scale"].Up;
										}
										else
										{
											if (channel == 9)
											{
												curve = CurveCh(0)[traceActive];
												position = (float)newSettings["PositionX"].Value;
												positiveRange = (graphicHAxis.Max - graphicHAxis.Min) * (1f - position);
												negativeRange = (graphicHAxis.Max - graphicHAxis.Min) * position;
												bottomScale = (int)newSettings["Ch1Scale"].Bottom;
												upScale = (int)newSettings["Ch1Scale"].Up;
											}
											else
											{
												return 0;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Reads the curve at each integer x from 0 to Data.Count - 1 to get its highest and
			// lowest values.
			for (int i = 0; i < curve.Data.Count; i++)
			{
				if (curve.GetYAtXPosition((float)i) > maxValue)
				{
					maxValue = curve.GetYAtXPosition((float)i);
				}
				if (curve.GetYAtXPosition((float)i) < minValue)
				{
					minValue = curve.GetYAtXPosition((float)i);
				}
			}
			// Scale indices run from bottomScale up to upScale - 1 and are tested in that order,
			// so the smallest fitting index wins.
			for (int scale = bottomScale; scale < upScale; scale++)
			{
				// The scale value divided by 1000 times the room gives the limit; e.g. a GetScale
				// result of 200 with 5 units above gives 1.0, so a maximum of 0.8 fits. Both sides
				// must fit strictly, the low side compared as -minValue.
				if (maxValue < TallaRelNewSettings.GetScale((TallaRelNewSettings.ScaleVert)scale) / 1000f * positiveRange && -minValue < TallaRelNewSettings.GetScale((TallaRelNewSettings.ScaleVert)scale) / 1000f * negativeRange)
				{
					return scale;
				}
			}
			// Returned when no index below upScale fits; upScale itself is not tested.
			return upScale;
		}

		/// <summary>
		/// Shows or hides the seven readout labels of one channel named "Ch1" to "Ch8". Label
		/// positions are recomputed first in every case; null or any other name changes no label.
		/// </summary>
		private void ShowChannelCursorData(string channel, bool show)
		{
			this.SetLabelLocations();
			if (channel != null)
			{
				if (channel == "Ch1")
				{
					ShowLabel(labelCh1Title, show);
					ShowLabel(labelCh1C1, show);
					ShowLabel(labelCh1C2, show);
					ShowLabel(labelCh1Diff, show);
					ShowLabel(labelCh1RMS, show);
					ShowLabel(labelCh1AVG, show);
					ShowLabel(labelCh1Freq, show);
					return;
				}
				if (channel == "Ch2")
				{
					ShowLabel(labelCh2Title, show);
					ShowLabel(labelCh2C1, show);
					ShowLabel(labelCh2C2, show);
					ShowLabel(labelCh2Diff, show);
					ShowLabel(labelCh2RMS, show);
					ShowLabel(labelCh2AVG, show);
					ShowLabel(labelCh2Freq, show);
					return;
				}
				if (channel == "Ch3")
				{
					ShowLabel(labelCh3Title, show);
					ShowLabel(labelCh3C1, show);
					ShowLabel(labelCh3C2, show);
					ShowLabel(labelCh3Diff, show);
					ShowLabel(labelCh3RMS, show);
					ShowLabel(labelCh3AVG, show);
					ShowLabel(labelCh3Freq, show);
					return;
				}
				if (channel == "Ch4")
				{
					ShowLabel(labelCh4Title, show);
					ShowLabel(labelCh4C1, show);
					ShowLabel(labelCh4C2, show);
					ShowLabel(labelCh4Diff, show);
					ShowLabel(labelCh4RMS, show);
					ShowLabel(labelCh4AVG, show);
					ShowLabel(labelCh4Freq, show);
					return;
				}
				if (channel == "Ch5")
				{
					ShowLabel(labelCh5Title, show);
					ShowLabel(labelCh5C1, show);
					ShowLabel(labelCh5C2, show);
					ShowLabel(labelCh5Diff, show);
					ShowLabel(labelCh5RMS, show);
					ShowLabel(labelCh5AVG, show);
					ShowLabel(labelCh5Freq, show);
					return;
				}
				if (channel == "Ch6")
				{
					ShowLabel(labelCh6Title, show);
					ShowLabel(labelCh6C1, show);
					ShowLabel(labelCh6C2, show);
					ShowLabel(labelCh6Diff, show);
					ShowLabel(labelCh6RMS, show);
					ShowLabel(labelCh6AVG, show);
					ShowLabel(labelCh6Freq, show);
					return;
				}
				if (channel == "Ch7")
				{
					ShowLabel(labelCh7Title, show);
					ShowLabel(labelCh7C1, show);
					ShowLabel(labelCh7C2, show);
					ShowLabel(labelCh7Diff, show);
					ShowLabel(labelCh7RMS, show);
					ShowLabel(labelCh7AVG, show);
					ShowLabel(labelCh7Freq, show);
					return;
				}
				if (channel == "Ch8")
				{
					ShowLabel(labelCh8Title, show);
					ShowLabel(labelCh8C1, show);
					ShowLabel(labelCh8C2, show);
					ShowLabel(labelCh8Diff, show);
					ShowLabel(labelCh8RMS, show);
					ShowLabel(labelCh8AVG, show);
					ShowLabel(labelCh8Freq, show);
					return;
				}
			}
		}
		/// <summary>
		/// Visibility is set by adding the label to or removing it from the panel's Controls
		/// collection, not through a Visible flag.
		/// </summary>
		private void ShowLabel(LVLabel label, bool show)
		{
			if (show)
			{
				Controls.Add(label);
				return;
			}
			Controls.Remove(label);
		}
		/// <summary>
		/// Picks the cursor nearest a click on the main plot. With the zoom panel on, the vertical
		/// cursors are always used whatever the Cursors setting, and the zoom panel is refreshed.
		/// Otherwise Horizontal or BothH selects a horizontal cursor, Vertical or BothV a vertical
		/// one, and any other value selects nothing, though readouts and the display still refresh.
		/// </summary>
		private void OnCenterPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
		{
			LVModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings newSettings = moduleForm.NewSettings;
			TallaRelNewSettings.CursorsEnum cursorsEnum = (TallaRelNewSettings.CursorsEnum)newSettings["Cursors"].Value;
			OnOffEnumFullText zoomOn = (OnOffEnumFullText)newSettings["ZoomPanel"].Value;
			if (zoomOn == OnOffEnumFullText.ON)
			{
				this.SelectVerticalCursors(false, x, obj);
				UpdateZoomPanel();
			}
			else
			{
				if (cursorsEnum == TallaRelNewSettings.CursorsEnum.Horizontal || cursorsEnum == TallaRelNewSettings.CursorsEnum.BothH)
				{
					this.SelectHorizontalCursors(false, y, obj);
				}
				else
				{
					if (cursorsEnum == TallaRelNewSettings.CursorsEnum.Vertical || cursorsEnum == TallaRelNewSettings.CursorsEnum.BothV)
					{
						this.SelectVerticalCursors(false, x, obj);
					}
				}
			}
			UpdateCursorsData();
			Refresh();
		}
		/// <summary>
		/// Drags the cursor chosen by the last mouse-down; it follows the same branch rules as
		/// OnCenterPanelObjMouseDown, so the zoom setting decides the cursor pair here as well.
		/// </summary>
		private void OnCenterPanelObjMove(object sender, int x, int y)
		{
			LVModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings newSettings = moduleForm.NewSettings;
			TallaRelNewSettings.CursorsEnum cursorsEnum = (TallaRelNewSettings.CursorsEnum)newSettings["Cursors"].Value;
			OnOffEnumFullText zoomOn = (OnOffEnumFullText)newSettings["ZoomPanel"].Value;
			// Nothing happens until a mouse-down has stored a cursor, since the move methods write
			// through selectedCursor.
			if (this.selectedCursor != null)
			{
				if (zoomOn == OnOffEnumFullText.ON)
				{
					this.MoveVerticalCursors(false, x);
					UpdateZoomPanel();
				}
				else
				{
					if (cursorsEnum == TallaRelNewSettings.CursorsEnum.Horizontal || cursorsEnum == TallaRelNewSettings.CursorsEnum.BothH)
					{
						this.MoveHorizontalCursors(false, y);
					}
					else
					{
						if (cursorsEnum == TallaRelNewSettings.CursorsEnum.Vertical || cursorsEnum == TallaRelNewSettings.CursorsEnum.BothV)
						{
							this.MoveVerticalCursors(false, x);
						}
					}
				}
				UpdateCursorsData();
				Refresh();
			}
		}
		/// <summary>
		/// Ends a drag; later moves are ignored until the next mouse-down selects a cursor.
		/// </summary>
		private void OnCenterPanelObjMouseUp()
		{
			this.selectedCursor = null;
		}
		/// <summary>
		/// Same as the main panel's mouse-down, but passes true so the zoom cursor pair is used,
		/// and does not check the ZoomPanel setting.
		/// </summary>
		private void OnZoomCenterPanelMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
		{
			LVModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings newSettings = moduleForm.NewSettings;
			TallaRelNewSettings.CursorsEnum cursorsEnum = (TallaRelNewSettings.CursorsEnum)newSettings["Cursors"].Value;
			if (cursorsEnum == TallaRelNewSettings.CursorsEnum.Horizontal || cursorsEnum == TallaRelNewSettings.CursorsEnum.BothH)
			{
				this.SelectHorizontalCursors(true, y, obj);
			}
			else
			{
				if (cursorsEnum == TallaRelNewSettings.CursorsEnum.Vertical || cursorsEnum == TallaRelNewSettings.CursorsEnum.BothV)
				{
					this.SelectVerticalCursors(true, x, obj);
				}
			}
			UpdateCursorsData();
			Refresh();
		}
		private void OnZoomCenterPanelMouseMove(object sender, int x, int y)
		{
			LVModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings newSettings = moduleForm.NewSettings;
			TallaRelNewSettings.CursorsEnum cursorsEnum = (TallaRelNewSettings.CursorsEnum)newSettings["Cursors"].Value;
			// As in the main panel's move handler, a move only has an effect after a mouse-down
			// has picked a cursor: MoveHorizontalCursors and MoveVerticalCursors dereference it.
			if (this.selectedCursor == null)
				return;
			if (cursorsEnum == TallaRelNewSettings.CursorsEnum.Horizontal || cursorsEnum == TallaRelNewSettings.CursorsEnum.BothH)
			{
				this.MoveHorizontalCursors(true, y);
			}
			else
			{
				if (cursorsEnum == TallaRelNewSettings.CursorsEnum.Vertical || cursorsEnum == TallaRelNewSettings.CursorsEnum.BothV)
				{
					this.MoveVerticalCursors(true, x);
				}
			}
			UpdateCursorsData();
			Refresh();
		}
		/// <summary>
		/// Ends a drag on the zoom plot, mirroring OnCenterPanelObjMouseUp.
		/// </summary>
		private void OnZoomCenterPanelMouseUp()
		{
			this.selectedCursor = null;
		}
		/// <summary>
		/// Acts only when the hit objects include a grid; the first grid found decides, and without
		/// one selectedCursor is left as it was.
		/// </summary>
		private void SelectHorizontalCursors(bool zoom, int y, LVGraphicDrawable[] obj)
		{
			LVGraphicCursor cursor1;
			LVGraphicCursor cursor2;
			if (zoom)
			{
				cursor1 = zoomHorizontalCursor1;
				cursor2 = zoomHorizontalCursor2;
			}
			else
			{
				cursor1 = this.horizontalCursor1;
				cursor2 = this.horizontalCursor2;
			}
			for (int i = 0; i < obj.Length; i++)
			{
				if (obj.GetValue(i) is LVGraphicGrid)
				{
					// The pixel y becomes a value on graphicVAxis for both the main and the zoom
					// pair; this value is not clamped here, unlike in MoveHorizontalCursors.
					float axisDataFromImgData = graphicVAxis.GetAxisDataFromImgData(y);
					// The nearer cursor is chosen and a tie goes to cursor1; e.g. cursors at 2 and
					// 5 with a click at 4.5 give distances 2.5 and 0.5, so cursor2 is picked.
					if (Math.Abs(axisDataFromImgData - cursor1.Position) <= Math.Abs(axisDataFromImgData - cursor2.Position))
					{
						this.selectedCursor = cursor1;
					}
					else
					{
						this.selectedCursor = cursor2;
					}
					// Only Control alone counts, since the whole modifier set is compared;
					// Ctrl+Shift does not link the cursors.
					if (ModifierKeys == Keys.Control)
					{
						if (this.selectedCursor == cursor2)
						{
							// The partner shifts by the selected cursor's move before that cursor
							// is set, keeping their gap: in the 2 and 5 example it goes to 1.5 and
							// the gap stays 3. It is then clamped to its own axis, so at an edge
							// the gap can shrink.
							cursor1.Position += axisDataFromImgData - cursor2.Position;
							if (cursor1.Position > cursor1.Axis.Max)
							{
								cursor1.Position = cursor1.Axis.Max;
							}
							if (cursor1.Position < cursor1.Axis.Min)
							{
								cursor1.Position = cursor1.Axis.Min;
							}
						}
						else
						{
							if (this.selectedCursor == cursor1)
							{
								cursor2.Position += axisDataFromImgData - cursor1.Position;
								if (cursor2.Position > cursor2.Axis.Max)
								{
									cursor2.Position = cursor2.Axis.Max;
								}
								if (cursor2.Position < cursor2.Axis.Min)
								{
									cursor2.Position = cursor2.Axis.Min;
								}
							}
						}
					}
					((LVGraphicCursor)this.selectedCursor).Position = axisDataFromImgData;
					break;
				}
			}
		}
		/// <summary>
		/// Same steps as SelectHorizontalCursors, using x, graphicHAxis and the vertical cursor
		/// pair.
		/// </summary>
		private void SelectVerticalCursors(bool zoom, int x, LVGraphicDrawable[] obj)
		{
			LVGraphicCursor cursor1;
			LVGraphicCursor cursor2;
			if (zoom)
			{
				cursor1 = zoomVerticalCursor1;
				cursor2 = zoomVerticalCursor2;
			}
			else
			{
				cursor1 = this.verticalCursor1;
				cursor2 = this.verticalCursor2;
			}
			for (int i = 0; i < obj.Length; i++)
			{
				if (obj.GetValue(i) is LVGraphicGrid)
				{
					// The value comes from graphicHAxis for both the main and the zoom pair and is
					// not clamped here.
					float axisDataFromImgData = graphicHAxis.GetAxisDataFromImgData(x);
					if (Math.Abs(axisDataFromImgData - cursor1.Position) <= Math.Abs(axisDataFromImgData - cursor2.Position))
					{
						this.selectedCursor = cursor1;
					}
					else
					{
						this.selectedCursor = cursor2;
					}
					if (ModifierKeys == Keys.Control)
					{
						if (this.selectedCursor == cursor2)
						{
							cursor1.Position += axisDataFromImgData - cursor2.Position;
							if (cursor1.Position > cursor1.Axis.Max)
							{
								cursor1.Position = cursor1.Axis.Max;
							}
							if (cursor1.Position < cursor1.Axis.Min)
							{
								cursor1.Position = cursor1.Axis.Min;
							}
						}
						else
						{
							if (this.selectedCursor == cursor1)
							{
								cursor2.Position += axisDataFromImgData - cursor1.Position;
								if (cursor2.Position > cursor2.Axis.Max)
								{
									cursor2.Position = cursor2.Axis.Max;
								}
								if (cursor2.Position < cursor2.Axis.Min)
								{
									cursor2.Position = cursor2.Axis.Min;
								}
							}
						}
					}
					((LVGraphicCursor)this.selectedCursor).Position = axisDataFromImgData;
					break;
				}
			}
		}
		/// <summary>
		/// Moves selectedCursor to the value under y, which callers ensure is set. The value is
		/// clamped to graphicVAxis before use; the else branch is safe because Max is above Min.
		/// With Control alone held, the other cursor of the pair shifts by the same amount, as in
		/// SelectHorizontalCursors.
		/// </summary>
		private void MoveHorizontalCursors(bool zoom, int y)
		{
			LVGraphicCursor cursor1;
			LVGraphicCursor cursor2;
			if (zoom)
			{
				cursor1 = zoomHorizontalCursor1;
				cursor2 = zoomHorizontalCursor2;
			}
			else
			{
				cursor1 = this.horizontalCursor1;
				cursor2 = this.horizontalCursor2;
			}
			float axisDataFromImgData = graphicVAxis.GetAxisDataFromImgData(y);
			if (axisDataFromImgData > graphicVAxis.Max)
			{
				axisDataFromImgData = graphicVAxis.Max;
			}
			else
			{
				if (axisDataFromImgData < graphicVAxis.Min)
				{
					axisDataFromImgData = graphicVAxis.Min;
				}
			}
			// The partner is found by comparing selectedCursor to the pair; if it belongs to
			// neither, only selectedCursor moves.
			if (ModifierKeys == Keys.Control)
			{
				if (this.selectedCursor == cursor2)
				{
					cursor1.Position += axisDataFromImgData - cursor2.Position;
					if (cursor1.Position > cursor1.Axis.Max)
					{
						cursor1.Position = cursor1.Axis.Max;
					}
					if (cursor1.Position < cursor1.Axis.Min)
					{
						cursor1.Position = cursor1.Axis.Min;
					}
				}
				else
				{
					if (this.selectedCursor == cursor1)
					{
						cursor2.Position += axisDataFromImgData - cursor1.Position;
						if (cursor2.Position > cursor2.Axis.Max)
						{
							cursor2.Position = cursor2.Axis.Max;
						}
						if (cursor2.Position < cursor2.Axis.Min)
						{
							cursor2.Position = cursor2.Axis.Min;
						}
					}
				}
			}
			((LVGraphicCursor)this.selectedCursor).Position = axisDataFromImgData;
		}
		/// <summary>
		/// Same steps as MoveHorizontalCursors on graphicHAxis, using x and the vertical cursor
		/// pair.
		/// </summary>
		private void MoveVerticalCursors(bool zoom, int x)
		{
			LVGraphicCursor cursor1;
			LVGraphicCursor cursor2;
			if (zoom)
			{
				cursor1 = zoomVerticalCursor1;
				cursor2 = zoomVerticalCursor2;
			}
			else
			{
				cursor1 = this.verticalCursor1;
				cursor2 = this.verticalCursor2;
			}
			// Clamped to graphicHAxis so a drag past the plot edge pins the cursor at Min or Max
			// instead of leaving the axis.
			float axisDataFromImgData = graphicHAxis.GetAxisDataFromImgData(x);
			if (axisDataFromImgData > graphicHAxis.Max)
			{
				axisDataFromImgData = graphicHAxis.Max;
			}
			else
			{
				if (axisDataFromImgData < graphicHAxis.Min)
				{
					axisDataFromImgData = graphicHAxis.Min;
				}
			}
			if (ModifierKeys == Keys.Control)
			{
				if (this.selectedCursor == cursor2)
				{
					cursor1.Position += axisDataFromImgData - cursor2.Position;
					if (cursor1.Position > cursor1.Axis.Max)
					{
						cursor1.Position = cursor1.Axis.Max;
					}
					if (cursor1.Position < cursor1.Axis.Min)
					{
						cursor1.Position = cursor1.Axis.Min;
					}
				}
				else
				{
					if (this.selectedCursor == cursor1)
					{
						cursor2.Position += axisDataFromImgData - cursor1.Position;
						if (cursor2.Position > cursor2.Axis.Max)
						{
							cursor2.Position = cursor2.Axis.Max;
						}
						if (cursor2.Position < cursor2.Axis.Min)
						{
							cursor2.Position = cursor2.Axis.Min;
						}
					}
				}
			}
			((LVGraphicCursor)this.selectedCursor).Position = axisDataFromImgData;
		}
		/// <summary>
		/// Selects a marker on the bottom panel by hit test, and only if that marker is currently
		/// drawn. The order sets priority when markers overlap: trigger delay first, then XM2, XM1
		/// and finally X. Only one selection flag is set per click and it is not cleared here.
		/// </summary>
		private void OnBottomPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
		{
			// Selecting a marker also turns on drawing of its linked cursor.
			if (this.graphicTrigDelay.IsTargeted(x, y) && graphicTrigDelay.DoDraw)
			{
				this.trigDelayCursorSelected = true;
				this.trigDelayCursor.DoDraw = true;
			}
			else
			{
				if (this.graphicXM2Cursor.IsTargeted(x, y) && graphicXM2Cursor.DoDraw)
				{
					this.xM2CursorSelected = true;
					this.xM2Cursor.DoDraw = true;
				}
				else
				{
					if (this.graphicXM1Cursor.IsTargeted(x, y) && graphicXM1Cursor.DoDraw)
					{
						this.xM1CursorSelected = true;
						this.xM1Cursor.DoDraw = true;
					}
					else
					{
						if (this.graphicXCursor.IsTargeted(x, y) && graphicXCursor.DoDraw)
						{
							this.xCursorSelected = true;
							this.xCursor.DoDraw = true;
						}
					}
				}
			}
			// Repaints even when no marker was hit.
			Refresh();
		}
	}
}
