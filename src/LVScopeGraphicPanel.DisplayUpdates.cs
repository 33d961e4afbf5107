/*
 * Refreshes the scope panel's display elements from the module's current settings. It formats
 * cursor readouts for RMS and frequency, switches the last-acquisition and memory trace markers on
 * or off, copies the main view into the zoom view, and shows or hides the time label. Each update
 * method reaches the settings through the application's module form, reads values by key and casts
 * them to the scope's enums. The zoom update copies axis ranges and per-trace drawing properties
 * from the main curves, so the main curves and the vertical cursors must already be up to date
 * when it runs.
 */
#region Using directives

using System;
using System.Windows.Forms;

using RaltaLia.Settings;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;
using Cursor = RaltaLia.Windows.Forms.Cursor;
using WeifenLuo.WinFormsUI.Docking;

using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.LVDacEms.TallaRel.Properties;

#endregion

namespace RaltaLia.LVDacEms.TallaRel
{
	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{
		/// <summary>
		/// Identifies a curve slot: Ch1 to Ch8 take the values 0 to 7, Ext is 8 and XY is 9.
		/// </summary>
		public enum Curve : int
		{
			Ch1 = 0,
			Ch2,
			Ch3,
			Ch4,
			Ch5,
			Ch6,
			Ch7,
			Ch8,
			Ext,
			XY
		}

		/// <summary>
		/// Returns "?" unless the reading is valid and cursor data is On. External inputs and
		/// Modulation give an empty string. Any other input gives two decimals, so 1.236 becomes
		/// "1.24".
		/// </summary>
		private String GetRMSString(bool valid, double rms, LVEmsScope.OnOffEnumFullText cursorData, LVEmsScope.Input input)
		{
			if (valid && (cursorData == LVEmsScope.OnOffEnumFullText.On))
				if (input == LVEmsScope.Input.Ext || input == LVEmsScope.Input.Ext5 || input == LVEmsScope.Input.Ext10 || input == LVEmsScope.Input.Ext20 || input == LVEmsScope.Input.Modulation){
					return "";
				}
				else
					return rms.ToString("0.00");
			else
				return "?";
		}

		/// <summary>
		/// Follows the same "?" rule as the RMS readout, but only Modulation gives an empty string.
		/// Otherwise the frequency is divided by freqFactor before formatting, so 2500 with a
		/// factor of 1000 becomes "2.50".
		/// </summary>
		private String GetFreqString(bool valid, double freq, LVEmsScope.OnOffEnumFullText cursorData, LVEmsScope.Input input, double freqFactor)
		{
			if (valid && (cursorData == LVEmsScope.OnOffEnumFullText.On))
				if (input == LVEmsScope.Input.Modulation){
					return "";
				}
				else
					return (freq / freqFactor).ToString("0.00");
			else
				return "?";
		}

		/// <summary>
		/// Each of the eight channel markers is drawn only when its channel input is not OFF and
		/// ShowLastAcq is On. graphicPosTrace therefore needs at least eight entries.
		/// </summary>
		private void UpdateLastAcqCursor()
		{
			LVModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm scopeHandler = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings settings = scopeHandler.NewSettings;

			graphicPosTrace[0].DoDraw = ((LVEmsScope.Input)settings["Ch1Input"].Value != LVEmsScope.Input.OFF)
										&& ((LVEmsScope.OnOffEnumFullText)settings["ShowLastAcq"].Value == LVEmsScope.OnOffEnumFullText.On);
			graphicPosTrace[1].DoDraw = ((LVEmsScope.Input)settings["Ch2Input"].Value != LVEmsScope.Input.OFF)
										&& ((LVEmsScope.OnOffEnumFullText)settings["ShowLastAcq"].Value == LVEmsScope.OnOffEnumFullText.On);
			graphicPosTrace[2].DoDraw = ((LVEmsScope.Input)settings["Ch3Input"].Value != LVEmsScope.Input.OFF)
										&& ((LVEmsScope.OnOffEnumFullText)settings["ShowLastAcq"].Value == LVEmsScope.OnOffEnumFullText.On);
			graphicPosTrace[3].DoDraw = ((LVEmsScope.Input)settings["Ch4Input"].Value != LVEmsScope.Input.OFF)
										&& ((LVEmsScope.OnOffEnumFullText)settings["ShowLastAcq"].Value == LVEmsScope.OnOffEnumFullText.On);
			graphicPosTrace[4].DoDraw = ((LVEmsScope.Input)settings["Ch5Input"].Value != LVEmsScope.Input.OFF)
										&& ((LVEmsScope.OnOffEnumFullText)settings["ShowLastAcq"].Value == LVEmsScope.OnOffEnumFullText.On);
			graphicPosTrace[5].DoDraw = ((LVEmsScope.Input)settings["Ch6Input"].Value != LVEmsScope.Input.OFF)
										&& ((LVEmsScope.OnOffEnumFullText)settings["ShowLastAcq"].Value == LVEmsScope.OnOffEnumFullText.On);
			graphicPosTrace[6].DoDraw = ((LVEmsScope.Input)settings["Ch7Input"].Value != LVEmsScope.Input.OFF)
										&& ((LVEmsScope.OnOffEnumFullText)settings["ShowLastAcq"].Value == LVEmsScope.OnOffEnumFullText.On);
			graphicPosTrace[7].DoDraw = ((LVEmsScope.Input)settings["Ch8Input"].Value != LVEmsScope.Input.OFF)
										&& ((LVEmsScope.OnOffEnumFullText)settings["ShowLastAcq"].Value == LVEmsScope.OnOffEnumFullText.On);
		}


		/// <summary>
		/// ViewMemories selects Memory1, Memory2 or Both. The XYMode setting decides which markers
		/// each memory uses.
		/// </summary>
		private void UpdateMemoryDisplay()
		{
			LVModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm scopeHandler = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings settings = scopeHandler.NewSettings;

			bool isXY = ((LVEmsScope.OnOffEnumFullText)settings["XYMode"].Value == LVEmsScope.OnOffEnumFullText.On);
			TallaRelNewSettings.ViewMemoriesEnum viewMode = (TallaRelNewSettings.ViewMemoriesEnum)settings["ViewMemories"].Value;
			bool showM1 = (viewMode == TallaRelNewSettings.ViewMemoriesEnum.Memory1) || (viewMode == TallaRelNewSettings.ViewMemoriesEnum.Both);
			bool showM2 = (viewMode == TallaRelNewSettings.ViewMemoriesEnum.Memory2) || (viewMode == TallaRelNewSettings.ViewMemoriesEnum.Both);

			if (!isXY)
			{
				graphicXM1Cursor.DoDraw = false;
				graphicXM2Cursor.DoDraw = false;
				// Puts back the "2" label, because XY mode relabels the second marker "Y".
				graphicPosTraceM1[1].Text = "2";
				graphicPosTraceM2[1].Text = "2";

				// A memory marker is shown only when that memory is being viewed and its
				// per-channel flag in m1ChOn or m2ChOn is set.
				for (int i = 0; i < nbrChannels; i++)
				{
					graphicPosTraceM1[i].DoDraw = (showM1 && m1ChOn[i]);
					graphicPosTraceM2[i].DoDraw = (showM2 && m2ChOn[i]);
				}
			}
			else
			{
				// In XY mode only the memory's X cursor and its second marker, labelled "Y", can
				// be shown. The first marker and every marker from index 2 upward stay hidden.
				graphicXM1Cursor.DoDraw = showM1;
				graphicPosTraceM1[1].Text = "Y";
				graphicPosTraceM1[0].DoDraw = false;
				graphicPosTraceM1[1].DoDraw = showM1;

				graphicXM2Cursor.DoDraw = showM2;
				graphicPosTraceM2[1].Text = "Y";
				graphicPosTraceM2[0].DoDraw = false;
				graphicPosTraceM2[1].DoDraw = showM2;

				for (int i = 2; i < nbrChannels; i++)
				{
					graphicPosTraceM1[i].DoDraw = false;
					graphicPosTraceM2[i].DoDraw = false;
				}
			}
		}


		/// <summary>
		/// Copies the main curves into the zoom view and then repaints. Call it after the main
		/// curves and the vertical cursors have changed.
		/// </summary>
		private void UpdateZoomPanel()
		{
			// New axis data
			for (int i = 0; i < zoomCurveVAxis.Length; ++i)
			{
				zoomCurveVAxis[i].Min = curveVAxis[i].Min;
				zoomCurveVAxis[i].Max = curveVAxis[i].Max;
			}

			for (int c = 0; c < NBR_TRACE_MAX_PERSISTENCE; c++)
			{
				// Cursor positions count on a ten-division scale across the horizontal span. A
				// position of 2 on an axis running from 0 to 100 gives a zoom minimum of 20.
				zoomCurveHAxis[c].Min = (float)verticalCursor1.Position * (curveHAxis[c].Max - curveHAxis[c].Min) / (float)10 + curveHAxis[c].Min;
				zoomCurveHAxis[c].Max = (float)verticalCursor2.Position * (curveHAxis[c].Max - curveHAxis[c].Min) / (float)10 + curveHAxis[c].Min;
			}

			for (int ch = 0; ch < nbrChannels; ch++)
			{
				for (int i = NBR_TRACE_MAX_PERSISTENCE - 1; i >= 0; i--)
				{
					// Copy color and showing status
					// (not in Graphic Cloning to not have slow down performance
					//  during LVEditor drawing)
					((LVGraphicPointCurve[])zoomCurveCh[ch])[i].DotColor = ((LVGraphicPointCurve[])curveCh[ch])[i].DotColor;
					((LVGraphicPointCurve[])zoomCurveCh[ch])[i].DotRadius = ((LVGraphicPointCurve[])curveCh[ch])[i].DotRadius;
					((LVGraphicPointCurve[])zoomCurveCh[ch])[i].ShowPoints = ((LVGraphicPointCurve[])curveCh[ch])[i].ShowPoints;
					((LVGraphicPointCurve[])zoomCurveCh[ch])[i].ItemColor = ((LVGraphicPointCurve[])curveCh[ch])[i].ItemColor;
					((LVGraphicPointCurve[])zoomCurveCh[ch])[i].Squared = ((LVGraphicPointCurve[])curveCh[ch])[i].Squared;
					((LVGraphicPointCurve[])zoomCurveCh[ch])[i].ShowCurves = ((LVGraphicPointCurve[])curveCh[ch])[i].ShowCurves;
					((LVGraphicPointCurve[])zoomCurveCh[ch])[i].DoDraw = ((LVGraphicPointCurve[])curveCh[ch])[i].DoDraw;
					((LVGraphicPointCurve[])zoomCurveCh[ch])[i].Data = ((LVGraphicPointCurve[])curveCh[ch])[i].CloneData();
				}
			}
			// Repaints only after every axis and curve has been copied, so the zoom view is drawn
			// once with the complete state.
			Refresh();
		}


		/// <summary>
		/// The time title is visible only when XY mode is Off and the Cursors setting is Vertical
		/// or BothV. In every other case it is hidden.
		/// </summary>
		public void UpdateTimeVisibility()
		{
			TallaRelModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm scopeHandler = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings settings = scopeHandler.NewSettings;

			bool showTime = false;

			if ((int)settings["XYMode"].Value == (int)LVEmsScope.OnOffEnumFullText.Off )
			{
				if ((((TallaRelNewSettings.CursorsEnum)settings["Cursors"].Value == TallaRelNewSettings.CursorsEnum.Vertical) ||
						((TallaRelNewSettings.CursorsEnum)settings["Cursors"].Value == TallaRelNewSettings.CursorsEnum.BothV)))
				{
					showTime = true;
				}
			}
			ShowLabel(labelTimeTitle, showTime);
		}
	}
}
