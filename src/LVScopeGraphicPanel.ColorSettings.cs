/*
 * Applies one changed colour setting to the scope display. The handler receives the changed
 * LVSetting as sender, switches on its Id, and copies its Color value into the matching drawn
 * items and readout labels of this panel. The setting groups are background, axes, grid, the two
 * cursors, eight live channels, eight channels for each of two memories, and the XY curve. Before
 * the switch it reads which data source the module's NewSettings marks as current, because a
 * channel title label takes only the colour of the source being shown. Each handled case ends with
 * Refresh so the new colours are drawn at once.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Settings;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using WeifenLuo.WinFormsUI.Docking;


namespace RaltaLia.LVDacEms.TallaRel
{
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
    {
        #region Private Methods

        /// <summary>
        /// Handles a change of any colour setting; sender must be the LVSetting that changed, since
        /// both its Id and its Value are read by casting it. In every case the Value is unboxed to
        /// Color on the first assignment, so a setting whose Value is not a Color throws before
        /// that case has changed anything. The event arguments are not read.
        /// </summary>
        private void OnColorSettingsChanged(object sender, EventArgs e)
        {
            // The module form is cast to TallaRelModuleFrm. Any other form type throws
            // InvalidCastException before any colour changes.
            LVModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)module.ModuleForm;
            // NewSettings is used here only to read the CurrentData entry below.
            TallaRelNewSettings newSettings = moduleForm.NewSettings;

            // CurrentData is read for every Id, even the background, axis, grid, cursor and XY
            // cases that never test it, so a failure reading it stops every colour change, not
            // just the channel ones.
            TallaRelNewSettings.CurrentDataEnum currentData =
                (TallaRelNewSettings.CurrentDataEnum)newSettings["CurrentData"].Value;

            // Zero-based channel slot used to index the per-channel arrays: channel N uses N - 1,
            // so Channel3ColorSettingId writes slot 2 and Memory2Channel8ColorSettingId writes
            // slot 7.
            int colorIndex;

            // Each case label is a TallaRelSettingsEnum value cast to int to match Id. There is no
            // default branch, so an Id not listed here changes nothing and triggers no Refresh.
            switch (((LVSetting)sender).Id)
            {
                // The background colour goes to the graphic panel's own BackColor and its five
                // region colours (north, south, west, east, main), to this form, and to every
                // readout label.
                case (int)TallaRelSettings.TallaRelSettingsEnum.MainBackgroundColorSettingId:
                    graphicPanel.BackColor = (Color)((LVSetting)sender).Value;
                    graphicPanel.NorthPanelcolor = (Color)((LVSetting)sender).Value;
                    graphicPanel.SouthPanelcolor = (Color)((LVSetting)sender).Value;
                    graphicPanel.WestPanelcolor = (Color)((LVSetting)sender).Value;
                    graphicPanel.EastPanelcolor = (Color)((LVSetting)sender).Value;
                    graphicPanel.MainPanelcolor = (Color)((LVSetting)sender).Value;
                    // The form's own background gets the same colour, so the area around the
                    // graphic panel matches it.
                    this.BackColor = (Color)((LVSetting)sender).Value;
                    // The readout labels form a grid: per channel a title, cursor 1 and cursor 2
                    // values, their difference, RMS, AVG and Freq, plus a time column and row
                    // titles. Every label in that grid is listed here, and a label added to the
                    // grid must be added here too or it keeps its old background.
                    labelCh1Title.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh2Title.BackColor = (Color)((LVSetting)sender).Value;
                    labelTimeTitle.BackColor = (Color)((LVSetting)sender).Value;
                    labelCurs1Title.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh1C1.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh2C1.BackColor = (Color)((LVSetting)sender).Value;
                    labelTimeC1.BackColor = (Color)((LVSetting)sender).Value;
                    labelCurs2Title.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh1C2.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh2C2.BackColor = (Color)((LVSetting)sender).Value;
                    labelTimeC2.BackColor = (Color)((LVSetting)sender).Value;
                    labelDiffTitle.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh1Diff.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh2Diff.BackColor = (Color)((LVSetting)sender).Value;
                    labelTimeDiff.BackColor = (Color)((LVSetting)sender).Value;
                    labelRMSTitle.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh1RMS.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh2RMS.BackColor = (Color)((LVSetting)sender).Value;
                    labelAVGTitle.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh1AVG.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh2AVG.BackColor = (Color)((LVSetting)sender).Value;
                    labelFreqTitle.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh1Freq.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh2Freq.BackColor = (Color)((LVSetting)sender).Value;
                    labelTimeBaseDesc.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh3AVG.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh3C1.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh3C2.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh3Diff.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh3Freq.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh3RMS.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh3Title.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh4AVG.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh4C1.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh4C2.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh4Diff.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh4Freq.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh4RMS.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh4Title.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh5AVG.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh5C1.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh5C2.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh5Diff.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh5Freq.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh5RMS.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh5Title.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh6AVG.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh6C1.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh6C2.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh6Diff.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh6Freq.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh6RMS.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh6Title.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh7AVG.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh7C1.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh7C2.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh7Diff.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh7Freq.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh7RMS.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh7Title.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh8AVG.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh8C1.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh8C2.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh8Diff.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh8Freq.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh8RMS.BackColor = (Color)((LVSetting)sender).Value;
                    labelCh8Title.BackColor = (Color)((LVSetting)sender).Value;
                    // labelChannelData and labelTimeBaseDesc sit outside the per-channel grid but
                    // still take the background colour.
                    labelChannelData.BackColor = (Color)((LVSetting)sender).Value;
                    // Control.Refresh invalidates the form and its children and repaints them at
                    // once, so the panel and all labels are redrawn with the new background before
                    // the handler returns.
                    Refresh();
                    break;

                // The axis colour is applied to both axes, the trigger-level and trigger-delay
                // markers together with their cursors, and the grid borders.
                case (int)TallaRelSettings.TallaRelSettingsEnum.AxisColorSettingId:
                    graphicHAxis.ItemColor = (Color)((LVSetting)sender).Value;
                    graphicVAxis.ItemColor = (Color)((LVSetting)sender).Value;
                    graphicTrigLevel.ItemColor = (Color)((LVSetting)sender).Value;
                    trigLevelCursor.ItemColor = (Color)((LVSetting)sender).Value;
                    graphicTrigDelay.ItemColor = (Color)((LVSetting)sender).Value;
                    trigDelayCursor.ItemColor = (Color)((LVSetting)sender).Value;
                    // Both the main grid and the zoom grid take the axis colour on their border,
                    // while their inner lines take the grid colour in the next case. The two
                    // settings write different properties, so applying them in either order gives
                    // the same result.
                    graphicGrid.BorderColor = (Color)((LVSetting)sender).Value;
                    zoomGraphicGrid.BorderColor = (Color)((LVSetting)sender).Value;
                    Refresh();
                    break;

                // The grid colour sets only ItemColor on the main grid and the zoom grid; their
                // borders keep the axis colour.
                case (int)TallaRelSettings.TallaRelSettingsEnum.GridColorSettingId:
                    graphicGrid.ItemColor = (Color)((LVSetting)sender).Value;
                    zoomGraphicGrid.ItemColor = (Color)((LVSetting)sender).Value;
                    Refresh();
                    break;

                // No cursor item is coloured directly in this case. DisplayCursorsOrZoomWindow is
                // called first, and then only the cursor 2 title label's foreground takes the new
                // colour.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Cursor2ItemColorSettingId:
                    DisplayCursorsOrZoomWindow();
                    labelCurs2Title.ForeColor = (Color)((LVSetting)sender).Value;
                    Refresh();
                    break;

                // Same steps as the cursor 2 case, applied to cursor 1 and its title label.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Cursor1ItemColorSettingId:
                    DisplayCursorsOrZoomWindow();
                    labelCurs1Title.ForeColor = (Color)((LVSetting)sender).Value;
                    Refresh();
                    break;

                // Live channel 1 colours every persistence trace of slot 0, its position marker
                // and cursor, and the X cursor items. The title label changes only while the last
                // acquisition is shown.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Channel1ColorSettingId:
                    // The loop covers indexes 0 to NBR_TRACE_MAX_PERSISTENCE - 1, so the
                    // collection returned by CurveCh must hold at least that many curves. For a
                    // count of 3, the loop writes curves 0, 1 and 2 of the channel.
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        // colorIndex gets the same value on each pass; it picks channel 1's curve
                        // set from CurveCh.
                        colorIndex = 0;
                        // ItemColor and DotColor both get the setting's value, so the two always
                        // stay equal for each live curve.
                        CurveCh(colorIndex)[i].ItemColor = (Color)((LVSetting)sender).Value;
                        CurveCh(colorIndex)[i].DotColor = (Color)((LVSetting)sender).Value;
                    }
                    // The position-trace marker and its cursor are indexed by the channel slot,
                    // here 0, and are single items rather than one per persistence trace.
                    graphicPosTrace[0].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursor[0].ItemColor = (Color)((LVSetting)sender).Value;
                    // The X cursor items follow channel 1's colour; no other live channel case
                    // touches them.
                    graphicXCursor.ItemColor = (Color)((LVSetting)sender).Value;
                    xCursor.ItemColor = (Color)((LVSetting)sender).Value;
                    // The channel title label follows the live channel colour only while the shown
                    // data is the last acquisition. When a memory is shown, the label
                    // keeps that memory's colour, so a live colour change leaves the readout title
                    // as it is.
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.LastAcquisition)
                    {
                        labelCh1Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    // Repaint at once so the recoloured traces and label are shown before the
                    // handler returns.
                    Refresh();
                    break;

                // Live channel 2 repeats the channel 1 steps with slot 1, but without the X cursor
                // items.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Channel2ColorSettingId:
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        colorIndex = 1;
                        CurveCh(colorIndex)[i].ItemColor = (Color)((LVSetting)sender).Value;
                        CurveCh(colorIndex)[i].DotColor = (Color)((LVSetting)sender).Value;
                    }
                    graphicPosTrace[1].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursor[1].ItemColor = (Color)((LVSetting)sender).Value;
                    // The same LastAcquisition gate as channel 1: the title keeps a memory's
                    // colour while a memory is shown.
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.LastAcquisition)
                    {
                        labelCh2Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Live channel 3 uses slot 2; the steps match channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Channel3ColorSettingId:
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        colorIndex = 2;
                        CurveCh(colorIndex)[i].ItemColor = (Color)((LVSetting)sender).Value;
                        CurveCh(colorIndex)[i].DotColor = (Color)((LVSetting)sender).Value;
                    }
                    graphicPosTrace[2].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursor[2].ItemColor = (Color)((LVSetting)sender).Value;
                    // The title label follows the live colour only when the last acquisition is
                    // the shown data.
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.LastAcquisition)
                    {
                        labelCh3Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Live channel 4 uses slot 3; the steps match channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Channel4ColorSettingId:
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        colorIndex = 3;
                        CurveCh(colorIndex)[i].ItemColor = (Color)((LVSetting)sender).Value;
                        CurveCh(colorIndex)[i].DotColor = (Color)((LVSetting)sender).Value;
                    }
                    graphicPosTrace[3].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursor[3].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.LastAcquisition)
                    { labelCh4Title.ForeColor = (Color)((LVSetting)sender).Value; }
                    Refresh();
                    break;

                // Live channel 5 uses slot 4; the steps match channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Channel5ColorSettingId:
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        colorIndex = 4;
                        CurveCh(colorIndex)[i].ItemColor = (Color)((LVSetting)sender).Value;
                        CurveCh(colorIndex)[i].DotColor = (Color)((LVSetting)sender).Value;
                    }
                    graphicPosTrace[4].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursor[4].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.LastAcquisition)
                    {
                        labelCh5Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Live channel 6 uses slot 5; the steps match channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Channel6ColorSettingId:
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        colorIndex = 5;
                        CurveCh(colorIndex)[i].ItemColor = (Color)((LVSetting)sender).Value;
                        CurveCh(colorIndex)[i].DotColor = (Color)((LVSetting)sender).Value;
                    }
                    graphicPosTrace[5].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursor[5].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.LastAcquisition)
                    {
                        labelCh6Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Live channel 7 uses slot 6; the steps match channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Channel7ColorSettingId:
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        colorIndex = 6;
                        CurveCh(colorIndex)[i].ItemColor = (Color)((LVSetting)sender).Value;
                        CurveCh(colorIndex)[i].DotColor = (Color)((LVSetting)sender).Value;
                    }
                    graphicPosTrace[6].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursor[6].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.LastAcquisition)
                    { labelCh7Title.ForeColor = (Color)((LVSetting)sender).Value; }
                    Refresh();
                    break;

                // Live channel 8 uses slot 7, the last index of the eight-channel arrays; the
                // steps match channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Channel8ColorSettingId:
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        colorIndex = 7;
                        CurveCh(colorIndex)[i].ItemColor = (Color)((LVSetting)sender).Value;
                        CurveCh(colorIndex)[i].DotColor = (Color)((LVSetting)sender).Value;
                    }
                    graphicPosTrace[7].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursor[7].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.LastAcquisition)
                    {
                        labelCh8Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 1 holds one curve per channel in curveM1Ch rather than one per
                // persistence trace, so the curve is indexed by colorIndex directly with no loop.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory1Channel1ColorSettingId:
                    colorIndex = 0;
                    curveM1Ch[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    curveM1Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                    graphicPosTraceM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursorM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    // Memory 1's X cursor items follow memory 1 channel 1, the same way the live X
                    // cursor follows live channel 1.
                    graphicXM1Cursor.ItemColor = (Color)((LVSetting)sender).Value;
                    xM1Cursor.ItemColor = (Color)((LVSetting)sender).Value;
                    // This mirrors the live rule: the channel 1 title takes the memory 1 colour
                    // only while memory 1 is the shown data, so live or memory 2 colours on the
                    // label stay untouched.
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory1)
                    {
                        labelCh1Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    // Memory 1's XY curves take memory 1 channel 1's colour across all persistence
                    // indexes, so curveM1XY must hold at least NBR_TRACE_MAX_PERSISTENCE entries.
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        curveM1XY[i].ItemColor = (Color)((LVSetting)sender).Value;
                        curveM1XY[i].DotColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 1 channel 2 colours only its curve, position marker and marker cursor at
                // slot 1. It touches no X cursor or XY curve.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory1Channel2ColorSettingId:
                    colorIndex = 1;
                    curveM1Ch[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    curveM1Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                    graphicPosTraceM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursorM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    // The label changes only while memory 1 is the shown data.
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory1)
                    {
                        labelCh2Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 1 channel 3 uses slot 2; the steps match memory 1 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory1Channel3ColorSettingId:
                    colorIndex = 2;
                    curveM1Ch[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    curveM1Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                    graphicPosTraceM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursorM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory1)
                    {
                        labelCh3Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 1 channel 4 uses slot 3; the steps match memory 1 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory1Channel4ColorSettingId:
                    colorIndex = 3;
                    curveM1Ch[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    curveM1Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                    graphicPosTraceM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursorM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory1)
                    {
                        labelCh4Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 1 channel 5 uses slot 4; the steps match memory 1 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory1Channel5ColorSettingId:
                    colorIndex = 4;
                    curveM1Ch[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    curveM1Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                    graphicPosTraceM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursorM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory1)
                    {
                        labelCh5Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 1 channel 6 uses slot 5; the steps match memory 1 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory1Channel6ColorSettingId:
                    colorIndex = 5;
                    curveM1Ch[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    curveM1Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                    graphicPosTraceM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursorM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory1)
                    {
                        labelCh6Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 1 channel 7 uses slot 6; the steps match memory 1 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory1Channel7ColorSettingId:
                    colorIndex = 6;
                    curveM1Ch[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    curveM1Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                    graphicPosTraceM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursorM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory1)
                    {
                        labelCh7Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 1 channel 8 uses slot 7; the steps match memory 1 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory1Channel8ColorSettingId:
                    colorIndex = 7;
                    curveM1Ch[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    curveM1Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                    graphicPosTraceM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursorM1[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory1)
                    {
                        labelCh8Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 2 channel 1 repeats the memory 1 channel 1 steps on the memory 2 arrays:
                // single curve, marker, marker cursor, X cursor items and XY curves.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory2Channel1ColorSettingId:
                    colorIndex = 0;
                    curveM2Ch[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    curveM2Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                    graphicPosTraceM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    posTraceCursorM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    // Memory 2's X cursor items follow memory 2 channel 1's colour.
                    graphicXM2Cursor.ItemColor = (Color)((LVSetting)sender).Value;
                    xM2Cursor.ItemColor = (Color)((LVSetting)sender).Value;
                    // The channel 1 title takes this colour only while memory 2 is the shown data.
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory2)
                    { 
                        labelCh1Title.ForeColor = (Color)((LVSetting)sender).Value; 
                    }
                    // Every memory 2 XY curve up to NBR_TRACE_MAX_PERSISTENCE - 1 takes memory 2
                    // channel 1's line and dot colour.
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        curveM2XY[i].ItemColor = (Color)((LVSetting)sender).Value;
                        curveM2XY[i].DotColor = (Color)((LVSetting)sender).Value; 
                    }
                    Refresh();
                    break;

                // Memory 2 channel 2 uses slot 1 and colours only its curve, marker and marker
                // cursor, plus the title when memory 2 is shown.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory2Channel2ColorSettingId:
                    colorIndex = 1;
                     curveM2Ch[colorIndex ].ItemColor = (Color)((LVSetting)sender).Value;
                        curveM2Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                        graphicPosTraceM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                        posTraceCursorM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory2)
                    { 
                        labelCh2Title.ForeColor = (Color)((LVSetting)sender).Value; 
                    }
                    Refresh();
                    break;

                // Memory 2 channel 3 uses slot 2; the steps match memory 2 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory2Channel3ColorSettingId:
                        colorIndex = 2;
                     curveM2Ch[colorIndex ].ItemColor = (Color)((LVSetting)sender).Value;
                        curveM2Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                        graphicPosTraceM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                        posTraceCursorM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory2)
                    { labelCh3Title.ForeColor = (Color)((LVSetting)sender).Value; }
                    Refresh();
                    break;

                // Memory 2 channel 4 uses slot 3; the steps match memory 2 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory2Channel4ColorSettingId:
                    colorIndex = 3;
                     curveM2Ch[colorIndex ].ItemColor = (Color)((LVSetting)sender).Value;
                        curveM2Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                        graphicPosTraceM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                        posTraceCursorM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory2)
                    {
                        labelCh4Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 2 channel 5 uses slot 4; the steps match memory 2 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory2Channel5ColorSettingId:
                    colorIndex = 4;
                     curveM2Ch[colorIndex ].ItemColor = (Color)((LVSetting)sender).Value;
                        curveM2Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                        graphicPosTraceM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                        posTraceCursorM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory2)
                    { 
                        labelCh5Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // Memory 2 channel 6 uses slot 5; the steps match memory 2 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory2Channel6ColorSettingId:
                    colorIndex = 5;
                     curveM2Ch[colorIndex ].ItemColor = (Color)((LVSetting)sender).Value;
                        curveM2Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                        graphicPosTraceM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                        posTraceCursorM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory2)
                    { 
                        labelCh6Title.ForeColor = (Color)((LVSetting)sender).Value; 
                    }
                    Refresh();
                    break;

                // Memory 2 channel 7 uses slot 6; the steps match memory 2 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory2Channel7ColorSettingId:
                    colorIndex = 6;
                      curveM2Ch[colorIndex ].ItemColor = (Color)((LVSetting)sender).Value;
                        curveM2Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                        graphicPosTraceM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                        posTraceCursorM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory2)
                    { 
                        labelCh7Title.ForeColor = (Color)((LVSetting)sender).Value; 
                    }
                    Refresh();
                    break;

                // Memory 2 channel 8 uses slot 7; the steps match memory 2 channel 2.
                case (int)TallaRelSettings.TallaRelSettingsEnum.Memory2Channel8ColorSettingId:
                    colorIndex = 7;
                     curveM2Ch[colorIndex ].ItemColor = (Color)((LVSetting)sender).Value;
                        curveM2Ch[colorIndex].DotColor = (Color)((LVSetting)sender).Value;
                       graphicPosTraceM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                        posTraceCursorM2[colorIndex].ItemColor = (Color)((LVSetting)sender).Value;
                    if (currentData == TallaRelNewSettings.CurrentDataEnum.Memory2)
                    { 
                        labelCh8Title.ForeColor = (Color)((LVSetting)sender).Value;
                    }
                    Refresh();
                    break;

                // The XY colour reaches only the live XY curves; no label or marker changes. The
                // memory XY curves take their colour from the memory channel 1 cases instead.
                case (int)TallaRelSettings.TallaRelSettingsEnum.XYColorSettingId:
                    // Each persistence index gets the same line and dot colour, so curveXY must
                    // hold at least NBR_TRACE_MAX_PERSISTENCE curves.
                    for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
                    {
                        curveXY[i].ItemColor = (Color)((LVSetting)sender).Value;
                        curveXY[i].DotColor = (Color)((LVSetting)sender).Value;
                    }
                    // Repaint so the recoloured XY curves show at once.
                    Refresh();
                    break;
            }
        }

        #endregion
    }
}
