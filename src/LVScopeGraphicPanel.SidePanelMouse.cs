using System;
using System.Drawing;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Acq;
using System.Windows.Forms;
using RaltaLia.Settings;
using RaltaLia.Windows.GuiComponents;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.LVDacEms.TallaRel
{
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
    {
        #region Event handling

        /// <summary>
        /// Handle object movements on the bottom panel
        /// </summary>
        /// <param name="sender">The bottom panel</param>
        /// <param name="x">the mouse x location read on screen</param>
        /// <param name="y">the mouse y location read on screen</param>
        private void OnBottomPanelObjMove(object sender, int x, int y)
        {
            float p;

            LVModule module = TallaRel.GetApp().Module;

            TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;

            TallaRelNewSettings settings = moduleForm.NewSettings;

            // At most one bottom-panel cursor is processed per move, and the trigger delay cursor
            // takes precedence over the X cursors.
            if (trigDelayCursorSelected)
            {
                // Convert screen coordinate to matching data value
                p = graphicTrigDelay.MoveabledAxis.GetAxisDataFromImgData(x);

                // Test if the calculated Position is higher than the Max of X axis
                if (p > graphicTrigDelay.MoveabledAxis.Max)
                {
                    // Clamping keeps the stored setting inside the axis even when the mouse is
                    // dragged past the end of the panel.
                    p = graphicTrigDelay.MoveabledAxis.Max;
                }
                // Test if the calculated Position is lower than the Min of X axis
                else if (p < graphicTrigDelay.MoveabledAxis.Min)
                {
                    p = graphicTrigDelay.MoveabledAxis.Min;
                }

                // Update the triger delay cursor location (screen)
                graphicTrigDelay.MoveabledPos = p;

                // Update the triger delay cursor location (underlying data)
                trigDelayCursor.Position = graphicTrigDelay.MoveabledPos;

                // Convert screen X position to a matching settings value for EMS
                int xPosInt = (int)((graphicTrigDelay.MoveabledPos) / (graphicTrigDelay.MoveabledAxis.Max - graphicTrigDelay.MoveabledAxis.Min) * 65535);

                // Store new data in settingsProvider
                settings["TrigDelay"].Value = xPosInt;
            }
            else
            {
                // Convert screen coordinate to matching data value
                float xPos;

                // Only one of the X, M1 and M2 time cursors is handled. If none is selected, the
                // curves are still redrawn below without any setting changing.
                if (xCursorSelected)
                {
                    // Conversion
                    p = graphicXCursor.MoveabledAxis.GetAxisDataFromImgData(x);

                    // Test if the calculated Position is higher than the Max of X axis
                    if (p > graphicXCursor.MoveabledAxis.Max)
                    {
                        p = graphicXCursor.MoveabledAxis.Max;
                    }
                    // Test if the calculated Position is lower than the Min of X axis
                    else if (p < graphicXCursor.MoveabledAxis.Min)
                    {
                        p = graphicXCursor.MoveabledAxis.Min;
                    }

                    // Update X position cursor (screen)
                    graphicXCursor.MoveabledPos = p;

                    // Update X position cursor (underlying data)
                    xCursor.Position = graphicXCursor.MoveabledPos;

                    // Convert screen X position to a matching settings value (in time unit, seconds mainly) for EMS
                    xPos = (float)((graphicXCursor.MoveabledPos / (graphicXCursor.MoveabledAxis.Max - graphicXCursor.MoveabledAxis.Min)) + graphicXCursor.MoveabledAxis.Min);

                    // Store new data in settingsProvider
                    settings["PositionX"].Value = xPos;
                }
                else if (xM1CursorSelected)
                {
                    // Conversion
                    p = graphicXM1Cursor.MoveabledAxis.GetAxisDataFromImgData(x);

                    // Test if the calculated Position is higher than the Max of X axis
                    if (p > graphicXM1Cursor.MoveabledAxis.Max)
                    {
                        p = graphicXM1Cursor.MoveabledAxis.Max;
                    }
                    // Test if the calculated Position is lower than the Min of X axis
                    else if (p < graphicXM1Cursor.MoveabledAxis.Min)
                    {
                        p = graphicXM1Cursor.MoveabledAxis.Min;
                    }

                    // Update X M1 position cursor (screen)
                    graphicXM1Cursor.MoveabledPos = p;

                    // Update X M1 position cursor (underlying data)
                    xM1Cursor.Position = graphicXM1Cursor.MoveabledPos;

                    // Convert screen X position to a matching settings value (in time unit, seconds mainly) for EMS
                    xPos = (float)((graphicXM1Cursor.MoveabledPos / (graphicXM1Cursor.MoveabledAxis.Max - graphicXM1Cursor.MoveabledAxis.Min)) + graphicXM1Cursor.MoveabledAxis.Min);

                    // Store new data in settingsProvider
                    settings["PositionXM1"].Value = xPos;
                }
                else if (xM2CursorSelected)
                {
                    // Conversion
                    p = graphicXM2Cursor.MoveabledAxis.GetAxisDataFromImgData(x);

                    // Test if the calculated Position is higher than the Max of X axis
                    if (p > graphicXM2Cursor.MoveabledAxis.Max)
                    {
                        p = graphicXM2Cursor.MoveabledAxis.Max;
                    }
                    // Test if the calculated Position is lower than the Min of X axis
                    else if (p < graphicXM2Cursor.MoveabledAxis.Min)
                    {
                        p = graphicXM2Cursor.MoveabledAxis.Min;
                    }

                    // Update X M2 position cursor (screen)
                    graphicXM2Cursor.MoveabledPos = p;

                    // Update X M2 position cursor (underlying data)
                    xM2Cursor.Position = graphicXM2Cursor.MoveabledPos;

                    // Convert screen X position to a matching settings value (in time unit, seconds mainly) for EMS
                    xPos = (float)((graphicXM2Cursor.MoveabledPos / (graphicXM2Cursor.MoveabledAxis.Max - graphicXM2Cursor.MoveabledAxis.Min)) + graphicXM2Cursor.MoveabledAxis.Min);

                    // Store new data in settingsProvider
                    settings["PositionXM2"].Value = xPos;
                }
            }
            
            // Update the screen
            DisplayCurves();

            // Update the displayed realtime data measurement cursors values
            UpdateCursorsData();

            // Causing the OnPaint events to be handled
            this.Refresh();
        }

        /// <summary>
        /// Handle mouse up event on the bottom panel
        /// </summary>
        private void OnBottomPanelObjMouseUp()
        {
            // X cursor or trigger delay cursor being moved by the user?
            trigDelayCursorSelected = false;
            // Every selection flag is cleared, so the next move event does nothing until a new
            // mouse-down selects a cursor again.
            xCursorSelected = false;
            xM1CursorSelected = false;
            xM2CursorSelected = false;

            // Remove cursors

            ((LVGraphicDrawable)trigDelayCursor).DoDraw = false;
            ((LVGraphicDrawable)xCursor).DoDraw = false;
            ((LVGraphicDrawable)xM1Cursor).DoDraw = false;
            ((LVGraphicDrawable)xM2Cursor).DoDraw = false;

            // Causing the OnPaint events to be handled
            this.Refresh();
        }

        /// <summary>
        /// Handle mouse down event on the right settings panel
        /// </summary>
        /// <param name="sender">The other purposes panel</param>
        /// <param name="x">mouse x position</param>
        /// <param name="y">mouse y position</param>
        /// <param name="obj">panel drawable objects</param>
        private void OnRightPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        {
            // Test Level Cursor Is Targeted
            if ((graphicTrigLevel.IsTargeted(x, y)) && (graphicTrigLevel.DoDraw))
            {
                // Level Cursor is selected
                trigLevelCursorSelected = true;

                ((LVGraphicDrawable)trigLevelCursor).DoDraw = true;

                // Causing the OnPaint events to be handled
                this.Refresh();
            }
        }

        /// <summary>
        /// Handle mouse move event on the other purposes panel
        /// </summary>
        /// <param name="sender">The other purposes panel</param>
        /// <param name="x">the mouse x location read on screen</param>
        /// <param name="y">the mouse y location read on screen</param>
        private void OnRightPanelObjMove(object sender, int x, int y)
        {
            // The colour settings are read on each move so the trigger marker picks up the current
            // axis colour.
            TallaRelColorSettings csettings = TallaRel.GetApp().Module.ColorSettings;

            LVModule module = TallaRel.GetApp().Module;

            TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;

            TallaRelNewSettings settings = moduleForm.NewSettings;

            TallaRelNewSettingsPanel scopeNewSettingsPanel = moduleForm.ScopeNewSettingsPanel;

            // Nothing happens unless a mouse-down on the trigger level marker set this flag. That
            // mouse-down only sets it when the marker is drawn.
            if (trigLevelCursorSelected)
            {
                // Locate the nearest axis tick
                float p = graphicTrigLevel.MoveabledAxis.GetAxisDataFromImgData(y);

                // Test if the calculated Position is higher than the Max of Y axis
                if (p > graphicTrigLevel.MoveabledAxis.Max)
                {
                    // Clamping keeps the trigger level within the vertical axis even when the
                    // mouse leaves the panel.
                    p = graphicTrigLevel.MoveabledAxis.Max;
                }
                // Test if the calculated Position is lower than the Min of Y axis
                else if (p < graphicTrigLevel.MoveabledAxis.Min)
                {
                    p = graphicTrigLevel.MoveabledAxis.Min;
                }

                // Update trigger level cursor (screen)
                graphicTrigLevel.MoveabledPos = p;

                // Update the triger level cursor location (underlying data)
                trigLevelCursor.Position = graphicTrigLevel.MoveabledPos;

                // Apply the axis color to the trigger level cursor
                graphicTrigLevel.ItemColor = (System.Drawing.Color)csettings[TallaRelColorSettings.Setting.AxisColor].Value;

                TallaRelNewSettings.SourceEnum tSource = (TallaRelNewSettings.SourceEnum)settings["TrigSource"].Value;

                // The M1 and M2 sources are numbered above Ch8 and have no vertical axis of their
                // own in curveVAxis, so the trigger level is scaled against channel 1's axis. This
                // also keeps the index within the channel axes.
                if (tSource > TallaRelNewSettings.SourceEnum.Ch8)
                {
                    // M1 or M2 source, let's say #0
                    tSource = TallaRelNewSettings.SourceEnum.Ch1;
                }

                // Convert the screen Y position to a value which permits the correct alignement
                // with the trigger level cursor by respecting the selected trigger channel vertical
                // scale
                float yPos = (float)((graphicTrigLevel.MoveabledPos / (graphicTrigLevel.MoveabledAxis.Max - graphicTrigLevel.MoveabledAxis.Min) *
                   (curveVAxis[(int)tSource].Max - curveVAxis[(int)tSource].Min) +
                   curveVAxis[(int)tSource].Min));

                // Update Setting Parameter
                settings["TrigLevel"].SettingsChanged -= OnNewSettingsChanged;
                // The handler is detached around this write so that OnNewSettingsChanged does not
                // react to a value this panel has just computed itself. If the Value setter
                // throws, the handler is not reattached.
                settings["TrigLevel"].Value = yPos;
                settings["TrigLevel"].SettingsChanged += OnNewSettingsChanged;

                // Update the settings panel data grid (the new side effect of the value above)
                scopeNewSettingsPanel.RefreshGrid();

                // Update screen
                DisplayCurves();

                // Update the displayed realtime data measurement cursors values
                UpdateCursorsData();

                // Causing the OnPaint events to be handled
                this.Refresh();
            }
        }

        /// <summary>
        /// Handle mouse up event on the other purposes panel
        /// </summary>
        private void OnRightPanelObjMouseUp()
        {
            // Level cursor being moved?
            trigLevelCursorSelected = false;

            // Remove cursor
            ((LVGraphicDrawable)trigLevelCursor).DoDraw = false;

            // Causing the OnPaint events to be handled
            this.Refresh();
        }

        /// <summary>
        /// Handle mouse down event on the left curve panel
        /// </summary>
        /// <param name="sender">The left curve panel</param>
        /// <param name="x">mouse x position</param>
        /// <param name="y">mouse y position</param>
        /// <param name="obj">panel drawable objects</param>
        private void OnLeftPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        {
            // This flag stops the lower-priority searches once a marker has been hit. The order is
            // M2 first, then M1, then the plain trace, so overlapping markers resolve to M2.
            bool traceTargeted = false;

            // Test M2 Trace Is Targeted
            for (int i = 0; i < nbrChannels; i++)
            {
                // Hidden markers cannot be selected even when the click falls on them.
                if ((graphicPosTraceM2[i].IsTargeted(x, y)) && (((LVGraphicDrawable)graphicPosTraceM2[i]).DoDraw))
                {
                    // Update flag array
                    posTraceCursorM2Selected[i] = true;

                    // Enable M2 marker cursor
                    ((LVGraphicDrawable)posTraceCursorM2[i]).DoDraw = true;

                    traceTargeted = true;

                    // Causing the OnPaint events to be handled
                    this.Refresh();

                    // Only the first matching channel is selected, so at most one trace flag is
                    // set per click.
                    break;

                }
            }

            // Test M1 Trace Is Targeted if not already done by M2
            if (!traceTargeted)
            {
                for (int i = 0; i < nbrChannels; i++)
                {
                    if ((graphicPosTraceM1[i].IsTargeted(x, y)) && (((LVGraphicDrawable)graphicPosTraceM1[i]).DoDraw))
                    {
                        // Update flag array
                        posTraceCursorM1Selected[i] = true;

                        // Enable M1 marker cursor
                        ((LVGraphicDrawable)posTraceCursorM1[i]).DoDraw = true;

                        traceTargeted = true;

                        // Causing the OnPaint events to be handled
                        this.Refresh();

                        break;

                    }
                }
            }

            // Test Trace Is Targeted if not already done with M1 or M2
            if (!traceTargeted)
            {
                for (int i = 0; i < nbrChannels; i++)
                {
                    if ((graphicPosTrace[i].IsTargeted(x, y)) && (((LVGraphicDrawable)graphicPosTrace[i]).DoDraw))
                    {
                        // Update flag array
                        posTraceCursorSelected[i] = true;

                        // Enable marker cursor
                        ((LVGraphicDrawable)posTraceCursor[i]).DoDraw = true;

                        // Causing the OnPaint events to be handled
                        this.Refresh();

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handle mouse move event on the curve panel
        /// </summary>
        /// <param name="sender">The curve panel</param>
        /// <param name="x">the mouse x location read on screen</param>
        /// <param name="y">the mouse y location read on screen</param>
        private void OnLeftPanelObjMove(object sender, int x, int y)
        {
            LVModule module = TallaRel.GetApp().Module;

            // A target for the cursor
            LVGraphicLinTriangleCursor t = null;

            // A corresponding cursor
            LVGraphicCursor c = null;

            // The first selected flag found wins. For each channel the plain trace is checked
            // before M1 and M2, which differs from the order used on mouse-down; this only matters
            // if more than one flag were set.
            for (int i = 0; i < nbrChannels; i++)
            {
                // Test position cursor selected for channel 'i'
                if (posTraceCursorSelected[i])
                {
                    t = graphicPosTrace[i];
                    c = posTraceCursor[i];

                    break;
                }
                // Test M1 position cursor selected for channel 'i'
                if (posTraceCursorM1Selected[i])
                {
                    t = graphicPosTraceM1[i];
                    c = posTraceCursorM1[i];

                    break;
                }
                // Test M2 position cursor selected for channel 'i'
                if (posTraceCursorM2Selected[i])
                {
                    t = graphicPosTraceM2[i];
                    c = posTraceCursorM2[i];

                    break;
                }
            }

            // t stays null when no trace marker was grabbed, and in that case the move is ignored
            // entirely.
            if (t != null)
            {
                // Locate the nearest axis tick
                float p = t.MoveabledAxis.GetAxisDataFromImgData(y);

                // Test if the calculated Position is higher than the Max of Y axis
                if (p > t.MoveabledAxis.Max)
                {
                    // Clamping keeps the trace position inside the vertical axis.
                    p = t.MoveabledAxis.Max;
                }
                // Test if the calculated Position is lower than the Min of Y axis
                else if (p < t.MoveabledAxis.Min)
                {
                    p = t.MoveabledAxis.Min;
                }

                // Update tracing cursor (screen)
                t.MoveabledPos = p;

                // Update the position curve (underlying data)
                // No concern about M1 or M2
                c.Position = t.MoveabledPos;

                // Convert the screen Y position to a value which permits the correct alignement
                // with the channel tracing cursor by respecting the selected vertical scale
                float yPos = (float)((t.MoveabledPos / (t.MoveabledAxis.Max - t.MoveabledAxis.Min) +
                   t.MoveabledAxis.Min));

                // Parse M1 or M2 position curve origin
                StoreTracePosition(t, yPos);

                // Update screen
                DisplayCurves();

                // Update the displayed realtime data measurement cursors values
                UpdateCursorsData();

                // Causing the OnPaint events to be handled
                this.Refresh();
            }
        }

        /// <summary>
        /// Handle mouse up event on the curve panel
        /// </summary>
        private void OnLeftPanelObjMouseUp()
        {
            // All three flag arrays are cleared for every channel, whichever marker was dragged.
            for (int i = 0; i < nbrChannels; i++)
            {
                // Position cursor being moved?
                posTraceCursorSelected[i] = false;

                // M1 position cursor selected for this channel
                posTraceCursorM1Selected[i] = false;

                // M2 position cursor selected for this channel
                posTraceCursorM2Selected[i] = false;

                // Remove cursor
                ((LVGraphicDrawable)posTraceCursor[i]).DoDraw = false;
                ((LVGraphicDrawable)posTraceCursorM1[i]).DoDraw = false;
                ((LVGraphicDrawable)posTraceCursorM2[i]).DoDraw = false;
            }

            // Update trigger level position versus trigger delay
            // that can be changed by position cursors displacement
            // versus their matching vertical scale

            UpdateTrigLevelPosition();

            // Causing the OnPaint events to be handled
            this.Refresh();
        }

        #endregion

        /// <summary>
        /// Calcul the optimal vertical scale
        /// </summary>
        /// <param name="ch">Channel</param>
        private void CalculOptScale(int ch)
        {
            LVModule module = TallaRel.GetApp().Module;

            TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;

            TallaRelNewSettings settings = moduleForm.NewSettings;

            // The returned number is cast directly to ScaleVert, so it must be a valid member of
            // that enumeration.
            int nbScale = SelectOptimalScale(ch);

            switch (ch)
            {
                // Any value of ch with no matching case, including M2, leaves every scale setting
                // unchanged, although SelectOptimalScale has already been called for it.
                case (int)TallaRelNewSettings.SourceEnum.Ch1:
                // M1 shares Ch1's case, so an optimal scale computed for M1 is written into
                // Ch1Scale.
                case (int)TallaRelNewSettings.SourceEnum.M1:
                    settings["Ch1Scale"].Value = (TallaRelNewSettings.ScaleVert)nbScale;
                    break;
                case (int)TallaRelNewSettings.SourceEnum.Ch2:
                    settings["Ch2Scale"].Value = (TallaRelNewSettings.ScaleVert)nbScale;
                    break;
                case (int)TallaRelNewSettings.SourceEnum.Ch3:
                    settings["Ch3Scale"].Value = (TallaRelNewSettings.ScaleVert)nbScale;
                    break;
                case (int)TallaRelNewSettings.SourceEnum.Ch4:
                    settings["Ch4Scale"].Value = (TallaRelNewSettings.ScaleVert)nbScale;
                    break;
                case (int)TallaRelNewSettings.SourceEnum.Ch5:
                    settings["Ch5Scale"].Value = (TallaRelNewSettings.ScaleVert)nbScale;
                    break;
                case (int)TallaRelNewSettings.SourceEnum.Ch6:
                    settings["Ch6Scale"].Value = (TallaRelNewSettings.ScaleVert)nbScale;
                    break;
                case (int)TallaRelNewSettings.SourceEnum.Ch7:
                    settings["Ch7Scale"].Value = (TallaRelNewSettings.ScaleVert)nbScale;
                    break;
                case (int)TallaRelNewSettings.SourceEnum.Ch8:
                    settings["Ch8Scale"].Value = (TallaRelNewSettings.ScaleVert)nbScale;
                    break;


            }
        }

    }
}
