/*
 * Builds the zoom view of the scope panel and keeps the panel's layout in step with its size.
 * InitializeZoomPanel fills zoomPanel with a grid, one vertical axis per channel, one horizontal
 * axis per persistence trace, a curve for every channel and trace pair, and four cursors. The
 * curves copy their colours from the matching main curves in curveCh, so the main curves must be
 * built first. OnResize moves the per-channel trace position markers to the left edge of the
 * centred grid, then calls SetLabelLocations. SetLabelLocations places the cursor measurement
 * table under the graph and stacks a row only for each channel switched on in the settings. It
 * then splits the height between graphicPanel and zoomPanel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using WeifenLuo.WinFormsUI.Docking;

using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.LVDacEms.LVEmsCommon;

namespace RaltaLia.LVDacEms.TallaRel
{
	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{	
		/// <summary>
		/// Adds drawables to zoomPanel in this order: grid, vertical axes, horizontal axes, curves,
		/// cursors. The curves and cursors refer to axes created or assigned earlier in the
		/// sequence, so the steps cannot be reordered freely.
		/// </summary>
		private void InitializeZoomPanel()
		{
			
			// The colour table is read once from the running app. Each entry's Value is cast to
			// Color, so an entry holding any other type throws InvalidCastException here.
			TallaRelColorSettings colors = TallaRel.GetApp().Module.ColorSettings;

			//Initialize the grid
			zoomGraphicGrid = new LVGraphicGrid();
			zoomGraphicGrid.VerticalDivisionNb = 10;
			zoomGraphicGrid.HorizontalDivisionNb = 8;
			// The background and the grid lines both use GridColor, and only the border takes
			// AxisColor.
			zoomGraphicGrid.BackgroundColor = (System.Drawing.Color)colors[TallaRelColorSettings.Setting.GridColor].Value;
			zoomGraphicGrid.BorderColor = (System.Drawing.Color)colors[TallaRelColorSettings.Setting.AxisColor].Value;
			zoomGraphicGrid.ItemColor = (System.Drawing.Color)colors[TallaRelColorSettings.Setting.GridColor].Value;
			zoomPanel.AddDrawableToPanel(zoomGraphicGrid);

			//Initialize the chanel vertical axis
			zoomCurveVAxis = new LVGraphicLinAxis[nbrChannels];
			// Creates one vertical axis per channel, spanning -0.5 to 0.5, which is one unit wide.
			// Its DoDraw flag is off, but it is still added to the panel because every zoom curve
			// of channel i uses zoomCurveVAxis[i] as its VerticalAxis.
			for (int i = 0; i < zoomCurveVAxis.Length; i++)
			{
				zoomCurveVAxis[i] = new LVGraphicLinAxis();
				zoomCurveVAxis[i].Min = -0.5f;
				zoomCurveVAxis[i].Max = 0.5f;
				zoomCurveVAxis[i].Spacing = 1;
				zoomCurveVAxis[i].Orientation = RaltaLia.Windows.Forms.Orientation.Vertical;
				zoomCurveVAxis[i].DoDraw = false;
				zoomPanel.AddDrawableToPanel(zoomCurveVAxis[i]);
			} 

			//Initialize the common horizontal axis
			for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
			{
				// zoomCurveHAxis is not allocated in this method, so it must already have at least
				// NBR_TRACE_MAX_PERSISTENCE slots. The range runs from 0 to nbrDisplayedPoints -
				// 1; with 1000 displayed points this gives 0 to 999, one axis unit per sample
				// index.
				zoomCurveHAxis[i] = new LVGraphicLinAxis();
				zoomCurveHAxis[i].Min = 0;
				zoomCurveHAxis[i].Max = nbrDisplayedPoints - 1;
				zoomCurveHAxis[i].Spacing = 1;
				zoomCurveHAxis[i].Orientation = RaltaLia.Windows.Forms.Orientation.Horizontal;
				zoomCurveHAxis[i].DoDraw = false;
				zoomPanel.AddDrawableToPanel(zoomCurveHAxis[i]);

			}

			// Clearing first means a repeated call rebuilds the list instead of appending a second
			// set of channel arrays. After the loop, index j in zoomCurveCh corresponds to index j
			// in curveCh.
			zoomCurveCh.Clear();
			for (int j = 0; j < nbrChannels; j++)
			{

				// Each channel gets an array of NBR_TRACE_MAX_PERSISTENCE curves. Curve [j][i]
				// pairs trace i's horizontal axis with channel j's vertical axis, so all channels
				// of one trace share a time scale.
				zoomCurveCh.Add(new LVGraphicPointCurve[NBR_TRACE_MAX_PERSISTENCE]);
				for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i ++)
				{
					((LVGraphicPointCurve[])zoomCurveCh[j])[i] = new LVGraphicPointCurve();
					((LVGraphicPointCurve[])zoomCurveCh[j])[i].DotRadius = 1;
					((LVGraphicPointCurve[])zoomCurveCh[j])[i].ShowCurves = true;
					((LVGraphicPointCurve[])zoomCurveCh[j])[i].ShowPoints = false;
					((LVGraphicPointCurve[])zoomCurveCh[j])[i].HorizontalAxis  = zoomCurveHAxis[i];
					((LVGraphicPointCurve[])zoomCurveCh[j])[i].VerticalAxis = zoomCurveVAxis[j];
					((LVGraphicPointCurve[])zoomCurveCh[j])[i].ItemColor = ((LVGraphicPointCurve[])curveCh[j])[i].ItemColor;
					((LVGraphicPointCurve[])zoomCurveCh[j])[i].DotColor = (((LVGraphicPointCurve[])curveCh[j])[i]).DotColor;
					// ItemColor and DotColor are copied from curveCh[j][i], so curveCh must
					// already hold nbrChannels arrays of at least NBR_TRACE_MAX_PERSISTENCE
					// curves. A later colour change on a main curve is not carried over to its
					// zoom twin by this code.
					zoomPanel.AddDrawableToPanel(((LVGraphicPointCurve[])zoomCurveCh[j])[i]);
				}
			}



			//initialize the cursors
			zoomVerticalCursor1.Axis = graphicHAxis;
			// The cursor objects are not created here, so they must exist beforehand. The cursors
			// are tied to the main panel's graphicHAxis and graphicVAxis, not to the zoom axes, so
			// their positions are expressed in main-graph units.
			zoomVerticalCursor1.DrawTriangles = false;
			zoomVerticalCursor1.Orientation = LVGraphicCursor.CursorOrientation.Vertical;
			zoomVerticalCursor1.ItemColor = (System.Drawing.Color)colors[TallaRelColorSettings.Setting.Cursor1Color].Value;
			// Cursor 1 starts at 3 and cursor 2 at 7 on its axis. The horizontal pair below uses
			// the same starting values.
			zoomVerticalCursor1.Position = 3;
			zoomPanel.AddDrawableToPanel(zoomVerticalCursor1);

			zoomVerticalCursor2.Axis = graphicHAxis;
			zoomVerticalCursor2.DrawTriangles = false;
			zoomVerticalCursor2.Orientation = LVGraphicCursor.CursorOrientation.Vertical;
			zoomVerticalCursor2.ItemColor =(System.Drawing.Color)colors[TallaRelColorSettings.Setting.Cursor2Color].Value;
			zoomVerticalCursor2.Position = 7;
			zoomPanel.AddDrawableToPanel(zoomVerticalCursor2);

			// The horizontal cursors reuse the Cursor1Color and Cursor2Color entries, so cursors
			// with the same number share a colour in both orientations.
			zoomHorizontalCursor1.Axis = graphicVAxis;
			zoomHorizontalCursor1.DrawTriangles = false;
			zoomHorizontalCursor1.Orientation = LVGraphicCursor.CursorOrientation.Horizontal;
			zoomHorizontalCursor1.ItemColor = (System.Drawing.Color)colors[TallaRelColorSettings.Setting.Cursor1Color].Value;
			zoomHorizontalCursor1.Position = 3;
			zoomPanel.AddDrawableToPanel(zoomHorizontalCursor1);

			zoomHorizontalCursor2.Axis = graphicVAxis;
			zoomHorizontalCursor2.DrawTriangles = false;
			zoomHorizontalCursor2.Orientation = LVGraphicCursor.CursorOrientation.Horizontal;
			zoomHorizontalCursor2.ItemColor = (System.Drawing.Color)colors[TallaRelColorSettings.Setting.Cursor2Color].Value;
			zoomHorizontalCursor2.Position = 7;
			zoomPanel.AddDrawableToPanel(zoomHorizontalCursor2);

		}

		/// <summary>
		/// This method takes a sender and EventArgs like an event handler, so it runs only where it
		/// is wired up or called. It recomputes the marker positions first and then lays out the
		/// labels.
		/// </summary>
		protected virtual void OnResize(Object sender, EventArgs e)
		{
			
			int horizontalStartingXPoint;
			int i;

			//Calculate center of panel
			horizontalStartingXPoint = (Width - graphicGrid.WindowSize.Width) / 2;

			for (i = 0; i < nbrChannels; i++)
			{
			
				// Converts that pixel offset into horizontal-axis data and locks all three marker
				// arrays of each channel to it. Each array must have at least nbrChannels entries.
				graphicPosTrace[i].LockedPos = graphicHAxis.GetAxisDataFromImgData((float)horizontalStartingXPoint);
				graphicPosTraceM1[i].LockedPos = graphicHAxis.GetAxisDataFromImgData((float)horizontalStartingXPoint);
				graphicPosTraceM2[i].LockedPos = graphicHAxis.GetAxisDataFromImgData((float)horizontalStartingXPoint);
			}

			SetLabelLocations();
		}

		/// <summary>
		/// Lays out a table with seven columns. The row titles sit 60 pixels left of
		/// cursorTablePos.X, and the value columns are spaced 56 pixels apart, from +56 to +336.
		/// All of it is shifted by innerTableShifting.
		/// </summary>
		private void SetLabelLocations()
		{

			int innerTableShifting; 
			int height;

			// Centres a table 480 pixels wide. With Width 800 the shift is 160, so with
			// cursorTablePos.X at 0 a row title lands at x 100 and column C1 at x 216. A panel
			// narrower than 480 gives a negative shift.
			innerTableShifting = (Width - 480) / 2;
			height = Height - informationPanelHeight;

			// With no running app there are no settings to read, so the method returns before
			// moving any label or resizing any panel.
			if (TallaRel.GetApp() == null)
				return;
			LVModule module = TallaRel.GetApp().Module;
			// The cast throws InvalidCastException if the module form is not a TallaRelModuleFrm.
			TallaRelModuleFrm owner = (TallaRelModuleFrm)(module.ModuleForm);
			TallaRelNewSettings settings = owner.NewSettings;

			// The channel-data label is pinned to the left edge and the time-base label to the
			// right edge, both on the first line under the graph.
			this.labelChannelData.Location = new Point(20, height);
			this.labelTimeBaseDesc.Location = new Point(this.Width - labelTimeBaseDesc.Width - 20, height);

			this.labelCurs1Title.Location = new Point(cursorTablePos.X + innerTableShifting + 56, cursorTablePos.Y + height);
			this.labelCurs2Title.Location = new Point(cursorTablePos.X + innerTableShifting +112, cursorTablePos.Y + height);
			this.labelDiffTitle.Location = new Point(cursorTablePos.X + innerTableShifting + 168, cursorTablePos.Y + height);
			this.labelRMSTitle.Location = new Point(cursorTablePos.X + innerTableShifting + 224, cursorTablePos.Y + height);
			this.labelAVGTitle.Location = new Point(cursorTablePos.X + innerTableShifting + 280, cursorTablePos.Y + height);
			this.labelFreqTitle.Location = new Point(cursorTablePos.X + innerTableShifting + 336, cursorTablePos.Y + height);

			// Moves down below the header row and leaves an 8-pixel gap before the first channel
			// row.
			height += 8 + this.labelCurs1Title.Height;

			// A channel row is positioned only when its CursorDataChN setting is On. Height grows
			// only for enabled rows, so those rows stack with no gaps; for example, with only Ch1
			// and Ch3 on, Ch3's row sits directly under Ch1's. Rows that are switched off keep
			// whatever location they had before. Each setting's Value must hold this enum, or the
			// cast throws.
			if (((LVEmsScope.OnOffEnumFullText)settings["CursorDataCh1"].Value) == LVEmsScope.OnOffEnumFullText.On)
			{
				this.labelCh1Title.Location = new Point(cursorTablePos.X - 60 + innerTableShifting, cursorTablePos.Y + height);
				this.labelCh1C1.Location = new Point(cursorTablePos.X + innerTableShifting + 56, cursorTablePos.Y + height);
				this.labelCh1C2.Location = new Point(cursorTablePos.X + innerTableShifting +112, cursorTablePos.Y + height);
				this.labelCh1Diff.Location = new Point(cursorTablePos.X + innerTableShifting + 168, cursorTablePos.Y + height);
				this.labelCh1RMS.Location = new Point(cursorTablePos.X + innerTableShifting + 224, cursorTablePos.Y + height);
				this.labelCh1AVG.Location = new Point(cursorTablePos.X + innerTableShifting + 280, cursorTablePos.Y + height);
				this.labelCh1Freq.Location = new Point(cursorTablePos.X + innerTableShifting + 336, cursorTablePos.Y + height);

				height += this.labelCh1Title.Height;
			}

			if (((LVEmsScope.OnOffEnumFullText)settings["CursorDataCh2"].Value) == LVEmsScope.OnOffEnumFullText.On)
			{
				this.labelCh2Title.Location = new Point(cursorTablePos.X - 60 + innerTableShifting, cursorTablePos.Y + height);
				this.labelCh2C1.Location = new Point(cursorTablePos.X +innerTableShifting + 56, cursorTablePos.Y + height);
				this.labelCh2C2.Location = new Point(cursorTablePos.X +innerTableShifting + 112, cursorTablePos.Y + height);
				this.labelCh2Diff.Location = new Point(cursorTablePos.X + innerTableShifting + 168, cursorTablePos.Y + height);
				this.labelCh2RMS.Location = new Point(cursorTablePos.X + innerTableShifting + 224, cursorTablePos.Y + height);
				this.labelCh2AVG.Location = new Point(cursorTablePos.X + innerTableShifting + 280, cursorTablePos.Y + height);
				this.labelCh2Freq.Location = new Point(cursorTablePos.X + innerTableShifting + 336, cursorTablePos.Y + height);

				height += this.labelCh2Title.Height;
			}


			if (((LVEmsScope.OnOffEnumFullText)settings["CursorDataCh3"].Value) == LVEmsScope.OnOffEnumFullText.On)
			{
				this.labelCh3Title.Location = new Point(cursorTablePos.X - 60 + innerTableShifting, cursorTablePos.Y + height);
				this.labelCh3C1.Location = new Point(cursorTablePos.X +innerTableShifting + 56, cursorTablePos.Y + height);
				this.labelCh3C2.Location = new Point(cursorTablePos.X +innerTableShifting + 112, cursorTablePos.Y + height);
				this.labelCh3Diff.Location = new Point(cursorTablePos.X + innerTableShifting + 168, cursorTablePos.Y + height);
				this.labelCh3RMS.Location = new Point(cursorTablePos.X + innerTableShifting + 224, cursorTablePos.Y + height);
				this.labelCh3AVG.Location = new Point(cursorTablePos.X + innerTableShifting + 280, cursorTablePos.Y + height);
				this.labelCh3Freq.Location = new Point(cursorTablePos.X + innerTableShifting + 336, cursorTablePos.Y + height);

				height += this.labelCh3Title.Height;

			}

			if (((LVEmsScope.OnOffEnumFullText)settings["CursorDataCh4"].Value) == LVEmsScope.OnOffEnumFullText.On)
			{
				this.labelCh4Title.Location = new Point(cursorTablePos.X - 60 + innerTableShifting, cursorTablePos.Y + height);
				this.labelCh4C1.Location = new Point(cursorTablePos.X +innerTableShifting + 56, cursorTablePos.Y + height);
				this.labelCh4C2.Location = new Point(cursorTablePos.X +innerTableShifting + 112, cursorTablePos.Y + height);
				this.labelCh4Diff.Location = new Point(cursorTablePos.X + innerTableShifting + 168, cursorTablePos.Y + height);
				this.labelCh4RMS.Location = new Point(cursorTablePos.X + innerTableShifting + 224, cursorTablePos.Y + height);
				this.labelCh4AVG.Location = new Point(cursorTablePos.X + innerTableShifting + 280, cursorTablePos.Y + height);
				this.labelCh4Freq.Location = new Point(cursorTablePos.X + innerTableShifting + 336, cursorTablePos.Y + height);

				height += this.labelCh4Title.Height;

			}

			if (((LVEmsScope.OnOffEnumFullText)settings["CursorDataCh5"].Value) == LVEmsScope.OnOffEnumFullText.On)
			{
				this.labelCh5Title.Location = new Point(cursorTablePos.X - 60 + innerTableShifting, cursorTablePos.Y + height);
				this.labelCh5C1.Location = new Point(cursorTablePos.X +innerTableShifting + 56, cursorTablePos.Y + height);
				this.labelCh5C2.Location = new Point(cursorTablePos.X +innerTableShifting + 112, cursorTablePos.Y + height);
				this.labelCh5Diff.Location = new Point(cursorTablePos.X + innerTableShifting + 168, cursorTablePos.Y + height);
				this.labelCh5RMS.Location = new Point(cursorTablePos.X + innerTableShifting + 224, cursorTablePos.Y + height);
				this.labelCh5AVG.Location = new Point(cursorTablePos.X + innerTableShifting + 280, cursorTablePos.Y + height);
				this.labelCh5Freq.Location = new Point(cursorTablePos.X + innerTableShifting + 336, cursorTablePos.Y + height);

				height += this.labelCh5Title.Height;
			}

			if (((LVEmsScope.OnOffEnumFullText)settings["CursorDataCh6"].Value) == LVEmsScope.OnOffEnumFullText.On)
			{
				
				this.labelCh6Title.Location = new Point(cursorTablePos.X - 60 + innerTableShifting, cursorTablePos.Y + height);
				this.labelCh6C1.Location = new Point(cursorTablePos.X + innerTableShifting + 56, cursorTablePos.Y + height);
				this.labelCh6C2.Location = new Point(cursorTablePos.X + innerTableShifting + 112, cursorTablePos.Y + height);
				this.labelCh6Diff.Location = new Point(cursorTablePos.X + innerTableShifting + 168, cursorTablePos.Y + height);
				this.labelCh6RMS.Location = new Point(cursorTablePos.X + innerTableShifting + 224, cursorTablePos.Y + height);
				this.labelCh6AVG.Location = new Point(cursorTablePos.X + innerTableShifting + 280, cursorTablePos.Y + height);
				this.labelCh6Freq.Location = new Point(cursorTablePos.X + innerTableShifting + 336, cursorTablePos.Y + height);

				height += this.labelCh6Title.Height;
			
			}

			if (((LVEmsScope.OnOffEnumFullText)settings["CursorDataCh7"].Value) == LVEmsScope.OnOffEnumFullText.On)
			{

				this.labelCh7Title.Location = new Point(cursorTablePos.X - 60 + innerTableShifting, cursorTablePos.Y + height);
				this.labelCh7C1.Location = new Point(cursorTablePos.X +innerTableShifting + 56, cursorTablePos.Y + height);
				this.labelCh7C2.Location = new Point(cursorTablePos.X +innerTableShifting + 112, cursorTablePos.Y + height);
				this.labelCh7Diff.Location = new Point(cursorTablePos.X + innerTableShifting + 168, cursorTablePos.Y + height);
				this.labelCh7RMS.Location = new Point(cursorTablePos.X + innerTableShifting + 224, cursorTablePos.Y + height);
				this.labelCh7AVG.Location = new Point(cursorTablePos.X + innerTableShifting + 280, cursorTablePos.Y + height);
				this.labelCh7Freq.Location = new Point(cursorTablePos.X + innerTableShifting + 336, cursorTablePos.Y + height);

				height += this.labelCh7Title.Height;

			}

			if (((LVEmsScope.OnOffEnumFullText)settings["CursorDataCh8"].Value) == LVEmsScope.OnOffEnumFullText.On)
			{	
				this.labelCh8Title.Location = new Point(cursorTablePos.X - 60 + innerTableShifting, cursorTablePos.Y + height);
				this.labelCh8C1.Location = new Point(cursorTablePos.X +innerTableShifting + 56, cursorTablePos.Y + height);
				this.labelCh8C2.Location = new Point(cursorTablePos.X +innerTableShifting + 112, cursorTablePos.Y + height);
				this.labelCh8Diff.Location = new Point(cursorTablePos.X + innerTableShifting + 168, cursorTablePos.Y + height);
				this.labelCh8RMS.Location = new Point(cursorTablePos.X + innerTableShifting + 224, cursorTablePos.Y + height);
				this.labelCh8AVG.Location = new Point(cursorTablePos.X + innerTableShifting + 280, cursorTablePos.Y + height);
				this.labelCh8Freq.Location = new Point(cursorTablePos.X + innerTableShifting + 336, cursorTablePos.Y + height);

				height += this.labelCh8Title.Height;

			}

			
			// The time row always follows the last enabled channel row. It fills only the first
			// three value columns, and height is not advanced after it.
			this.labelTimeTitle.Location = new Point(cursorTablePos.X - 60 + innerTableShifting, cursorTablePos.Y + height);
			this.labelTimeC1.Location = new Point(cursorTablePos.X +innerTableShifting + 56, cursorTablePos.Y + height);
			this.labelTimeC2.Location = new Point(cursorTablePos.X + innerTableShifting + 112, cursorTablePos.Y + height);
			this.labelTimeDiff.Location = new Point(cursorTablePos.X + innerTableShifting + 168, cursorTablePos.Y + height);
			
			

			// Here height is reused and recomputed from the full area under the information panel.
			// With Height 700 and informationPanelHeight 100, the 600 pixels split into a graph
			// 200 high and a zoom panel 400 high starting at the graph's bottom. Integer
			// truncation can leave up to a pixel or two unused.
			if (((LVEmsScope.OnOffEnumFullText)settings["ZoomPanel"].Value) == LVEmsScope.OnOffEnumFullText.On)
			{
				//make the triggered panel take a third of the space. 
				height = (int)((Height - informationPanelHeight) / 3f);
				graphicPanel.Height = height;
				zoomPanel.Top = graphicPanel.Bottom;
				zoomPanel.Height = (int)((Height - informationPanelHeight) / 3f * 2f);
			}
			else
			{
				// With the zoom panel off, graphicPanel takes the whole area above the information
				// panel.
				this.graphicPanel.Height = Height - this.informationPanelHeight;
			}
		}

	}
}
