/*
 * Prints the scope display onto a printer page. It first recolors the grid, axes, trigger markers,
 * position markers, cursors and curves to black, with white text on the labelled markers. It then
 * hands the page Graphics to graphicPanel.Print and finally assigns colors again. The colors
 * assigned after printing come from the application's color settings and from fixed constants, not
 * from a saved copy of what each element had before. So an element whose color differed from its
 * setting before printing ends up at the setting value afterwards. The method works only on
 * element fields shared with the rest of the partial class, and those fields must already be built
 * when it is called.
 */
#region Imports
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.Security.Permissions;

using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Settings;
using System.Drawing;
using System.Drawing.Printing;

#endregion
namespace RaltaLia.LVDacEms.TallaRel
{
    /// <summary>
    /// Graphic panel class to contain all the display of the virtual scope
    /// </summary>
    public partial class LVScopeGraphicPanel : WeifenLuo.WinFormsUI.Docking.DockContent, ITranslatableContainer
    {
        /// <summary>
        /// Scope print
        /// </summary>
        /// <param name="e">print data</param>
        /// <param name="offset">print offset</param>
        /// <param name="dims">print size</param>
        public void PrintScopeGraphicPanel(PrintPageEventArgs e, Point offset, Size dims)
        {
            // The settings object is fetched once, at the start. Its indexer is only read in the
            // restore half, after printing, as colorSettings[setting].Value for each element, so
            // the restored colors are the values those settings hold at that point.
            TallaRelColorSettings colorSettings = TallaRel.GetApp().Module.ColorSettings;

            // Change some colors for a better printing quality.
            graphicGrid.BackgroundColor = Color.Black;
            // The grid's border and line color are overwritten along with its background. On
            // restore, the background and the line color both come from GridColor and the border
            // from AxisColor.
            graphicGrid.BorderColor = Color.Black;
            graphicGrid.ItemColor = Color.Black;
            // Both axes and the trigger level marker are blackened here through ItemColor only;
            // graphicTrigLevel.TextColor is not touched in this half of the method.
            graphicHAxis.ItemColor = Color.Black;
            graphicVAxis.ItemColor = Color.Black;
            graphicTrigLevel.ItemColor = Color.Black;
            // The eight last-acquisition position markers, indices 0 to 7, each get a black item
            // color and white text. The fixed indices require graphicPosTrace to hold at least
            // eight elements, otherwise an out-of-range index throws before anything is printed.
            graphicPosTrace[0].ItemColor = Color.Black;
            graphicPosTrace[0].TextColor = Color.White;
            graphicPosTrace[1].ItemColor = Color.Black;
            graphicPosTrace[1].TextColor = Color.White;
            graphicPosTrace[2].ItemColor = Color.Black;
            graphicPosTrace[2].TextColor = Color.White;
            graphicPosTrace[3].ItemColor = Color.Black;
            graphicPosTrace[3].TextColor = Color.White;
            graphicPosTrace[4].ItemColor = Color.Black;
            graphicPosTrace[4].TextColor = Color.White;
            graphicPosTrace[5].ItemColor = Color.Black;
            graphicPosTrace[5].TextColor = Color.White;
            graphicPosTrace[6].ItemColor = Color.Black;
            graphicPosTrace[6].TextColor = Color.White;
            graphicPosTrace[7].ItemColor = Color.Black;
            graphicPosTrace[7].TextColor = Color.White;

            // The M1 position markers get the same black-and-white scheme. On restore they take
            // the Memory1Ch1Color to Memory1Ch8Color settings by index, so this array also needs
            // at least eight non-null entries.
            graphicPosTraceM1[0].ItemColor = Color.Black;
            graphicPosTraceM1[0].TextColor = Color.White;
            graphicPosTraceM1[1].ItemColor = Color.Black;
            graphicPosTraceM1[1].TextColor = Color.White;
            graphicPosTraceM1[2].ItemColor = Color.Black;
            graphicPosTraceM1[2].TextColor = Color.White;
            graphicPosTraceM1[3].ItemColor = Color.Black;
            graphicPosTraceM1[3].TextColor = Color.White;
            graphicPosTraceM1[4].ItemColor = Color.Black;
            graphicPosTraceM1[4].TextColor = Color.White;
            graphicPosTraceM1[5].ItemColor = Color.Black;
            graphicPosTraceM1[5].TextColor = Color.White;
            graphicPosTraceM1[6].ItemColor = Color.Black;
            graphicPosTraceM1[6].TextColor = Color.White;
            graphicPosTraceM1[7].ItemColor = Color.Black;
            graphicPosTraceM1[7].TextColor = Color.White;

            // The M2 position markers follow the identical pattern, and on restore they map to the
            // Memory2Ch settings with the same index offset.
            graphicPosTraceM2[0].ItemColor = Color.Black;
            graphicPosTraceM2[0].TextColor = Color.White;
            graphicPosTraceM2[1].ItemColor = Color.Black;
            graphicPosTraceM2[1].TextColor = Color.White;
            graphicPosTraceM2[2].ItemColor = Color.Black;
            graphicPosTraceM2[2].TextColor = Color.White;
            graphicPosTraceM2[3].ItemColor = Color.Black;
            graphicPosTraceM2[3].TextColor = Color.White;
            graphicPosTraceM2[4].ItemColor = Color.Black;
            graphicPosTraceM2[4].TextColor = Color.White;
            graphicPosTraceM2[5].ItemColor = Color.Black;
            graphicPosTraceM2[5].TextColor = Color.White;
            graphicPosTraceM2[6].ItemColor = Color.Black;
            graphicPosTraceM2[6].TextColor = Color.White;
            graphicPosTraceM2[7].ItemColor = Color.Black;
            graphicPosTraceM2[7].TextColor = Color.White;

            // The cursor markers for the last acquisition, M1 and M2 get only an item color. Their
            // text color is not changed in either half of the method, and each array needs eight
            // entries at indices 0 to 7.
            posTraceCursor[0].ItemColor = Color.Black;
            posTraceCursor[1].ItemColor = Color.Black;
            posTraceCursor[2].ItemColor = Color.Black;
            posTraceCursor[3].ItemColor = Color.Black;
            posTraceCursor[4].ItemColor = Color.Black;
            posTraceCursor[5].ItemColor = Color.Black;
            posTraceCursor[6].ItemColor = Color.Black;
            posTraceCursor[7].ItemColor = Color.Black;
            posTraceCursorM1[0].ItemColor = Color.Black;
            posTraceCursorM1[1].ItemColor = Color.Black;
            posTraceCursorM1[2].ItemColor = Color.Black;
            posTraceCursorM1[3].ItemColor = Color.Black;
            posTraceCursorM1[4].ItemColor = Color.Black;
            posTraceCursorM1[5].ItemColor = Color.Black;
            posTraceCursorM1[6].ItemColor = Color.Black;
            posTraceCursorM1[7].ItemColor = Color.Black;
            posTraceCursorM2[0].ItemColor = Color.Black;
            posTraceCursorM2[1].ItemColor = Color.Black;
            posTraceCursorM2[2].ItemColor = Color.Black;
            posTraceCursorM2[3].ItemColor = Color.Black;
            posTraceCursorM2[4].ItemColor = Color.Black;
            posTraceCursorM2[5].ItemColor = Color.Black;
            posTraceCursorM2[6].ItemColor = Color.Black;
            posTraceCursorM2[7].ItemColor = Color.Black;
            // These are the single cursors and their markers. graphicXCursor and graphicTrigDelay
            // also carry text, which is printed white and set back to plain black at the end
            // rather than read from a setting.
            xCursor.ItemColor = Color.Black;
            trigDelayCursor.ItemColor = Color.Black;
            trigLevelCursor.ItemColor = Color.Black;
            graphicXCursor.ItemColor = Color.Black;
            graphicTrigDelay.ItemColor = Color.Black;
            graphicXCursor.TextColor = Color.White;
            graphicTrigDelay.TextColor = Color.White;

            // Walks every persistence slot from 0 to NBR_TRACE_MAX_PERSISTENCE - 1. Each curve
            // array indexed here must be at least that long, but a slot itself may be null: each
            // assignment is guarded, so an empty slot is skipped. For example, if only slot 0 of
            // channel 3 holds a curve, CurveCh(3)[0] is recolored and the later slots of that
            // channel are passed over.
            for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
            {
                // CurveCh is called for the null check and again for the assignment, for both line
                // and dot color. The check therefore protects the assignment only while CurveCh
                // returns the same array for a channel throughout the loop. The arguments 0 to 7
                // select the live channel curves.
                if (CurveCh(0)[i] != null) CurveCh(0)[i].ItemColor = Color.Black;
                if (CurveCh(0)[i] != null) CurveCh(0)[i].DotColor = Color.Black;
                if (CurveCh(1)[i] != null) CurveCh(1)[i].ItemColor = Color.Black;
                if (CurveCh(1)[i] != null) CurveCh(1)[i].DotColor = Color.Black;
                if (CurveCh(2)[i] != null) CurveCh(2)[i].ItemColor = Color.Black;
                if (CurveCh(2)[i] != null) CurveCh(2)[i].DotColor = Color.Black;
                if (CurveCh(3)[i] != null) CurveCh(3)[i].ItemColor = Color.Black;
                if (CurveCh(3)[i] != null) CurveCh(3)[i].DotColor = Color.Black;
                if (CurveCh(4)[i] != null) CurveCh(4)[i].ItemColor = Color.Black;
                if (CurveCh(4)[i] != null) CurveCh(4)[i].DotColor = Color.Black;
                if (CurveCh(5)[i] != null) CurveCh(5)[i].ItemColor = Color.Black;
                if (CurveCh(5)[i] != null) CurveCh(5)[i].DotColor = Color.Black;
                if (CurveCh(6)[i] != null) CurveCh(6)[i].ItemColor = Color.Black;
                if (CurveCh(6)[i] != null) CurveCh(6)[i].DotColor = Color.Black;
                if (CurveCh(7)[i] != null) CurveCh(7)[i].ItemColor = Color.Black;
                if (CurveCh(7)[i] != null) CurveCh(7)[i].DotColor = Color.Black;
                // The live and memory XY curves are also indexed by persistence slot, so they
                // share this loop and the same null guards. Both their line and dot color become
                // black.
                if (curveXY[i] != null) curveXY[i].ItemColor = Color.Black;
                if (curveXY[i] != null) curveXY[i].DotColor = Color.Black;
                if (curveM1XY[i] != null) curveM1XY[i].ItemColor = Color.Black;
                if (curveM1XY[i] != null) curveM1XY[i].DotColor = Color.Black;
                if (curveM2XY[i] != null) curveM2XY[i].ItemColor = Color.Black;
                if (curveM2XY[i] != null) curveM2XY[i].DotColor = Color.Black;
            }
            // The memory channel curves are indexed 0 to 7 with no null check, so all sixteen
            // entries of curveM1Ch and curveM2Ch must be non-null here. Otherwise a
            // NullReferenceException ends the method before the page is drawn and leaves the
            // earlier elements black.
            curveM1Ch[0].ItemColor = Color.Black;
            curveM1Ch[0].DotColor = Color.Black;
            curveM1Ch[1].ItemColor = Color.Black;
            curveM1Ch[1].DotColor = Color.Black;
            curveM1Ch[2].ItemColor = Color.Black;
            curveM1Ch[2].DotColor = Color.Black;
            curveM1Ch[3].ItemColor = Color.Black;
            curveM1Ch[3].DotColor = Color.Black;
            curveM1Ch[4].ItemColor = Color.Black;
            curveM1Ch[4].DotColor = Color.Black;
            curveM1Ch[5].ItemColor = Color.Black;
            curveM1Ch[5].DotColor = Color.Black;
            curveM1Ch[6].ItemColor = Color.Black;
            curveM1Ch[6].DotColor = Color.Black;
            curveM1Ch[7].ItemColor = Color.Black;
            curveM1Ch[7].DotColor = Color.Black;
            curveM2Ch[0].ItemColor = Color.Black;
            curveM2Ch[0].DotColor = Color.Black;
            curveM2Ch[1].ItemColor = Color.Black;
            curveM2Ch[1].DotColor = Color.Black;
            curveM2Ch[2].ItemColor = Color.Black;
            curveM2Ch[2].DotColor = Color.Black;
            curveM2Ch[3].ItemColor = Color.Black;
            curveM2Ch[3].DotColor = Color.Black;
            curveM2Ch[4].ItemColor = Color.Black;
            curveM2Ch[4].DotColor = Color.Black;
            curveM2Ch[5].ItemColor = Color.Black;
            curveM2Ch[5].DotColor = Color.Black;
            curveM2Ch[6].DotColor = Color.Black;
            curveM2Ch[6].ItemColor = Color.Black;
            curveM2Ch[7].DotColor = Color.Black;
            curveM2Ch[7].ItemColor = Color.Black;
            // The two vertical and two horizontal measurement cursors complete the black set. On
            // restore, the first cursor of each orientation takes Cursor1Color and the second
            // takes Cursor2Color.
            verticalCursor1.ItemColor = Color.Black;
            verticalCursor2.ItemColor = Color.Black;
            horizontalCursor1.ItemColor = Color.Black;
            horizontalCursor2.ItemColor = Color.Black;

            // ResetTransform puts the page Graphics back to the identity transform and discards
            // any scaling, rotation or translation the caller left on it. The offset and dims
            // passed on are therefore interpreted in the page's untransformed coordinates.
            e.Graphics.ResetTransform();
            // Drawing happens here, between the two recoloring passes, so the page is drawn while
            // the elements carry the black scheme. Nothing guards this call: if it throws, none of
            // the restore assignments below run and the elements keep their print colors.
            graphicPanel.Print(e.Graphics, offset, dims);
                
            // Restore old colors
            graphicGrid.BackgroundColor       = colorSettings[TallaRelColorSettings.Setting.GridColor].Value;
            // The restore half reads settings rather than saved values. The grid's border, both
            // axes and the trigger level marker come from AxisColor, while the grid background and
            // lines, set on the line above, share GridColor.
            graphicGrid.BorderColor           = colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            graphicGrid.ItemColor             = colorSettings[TallaRelColorSettings.Setting.GridColor].Value;
            graphicHAxis.ItemColor            = colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            graphicVAxis.ItemColor            = colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            graphicTrigLevel.ItemColor        = colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            // Last-acquisition marker index n maps to LastAcquisition(n+1)Color:
            // graphicPosTrace[0] gets LastAcquisition1Color and graphicPosTrace[7] gets
            // LastAcquisition8Color. The same mapping is used for posTraceCursor and the channel
            // curves further down, so a channel's marker, cursor and curve share one color.
            graphicPosTrace[0].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
            graphicPosTrace[1].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition2Color].Value;
            graphicPosTrace[2].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition3Color].Value;
            graphicPosTrace[3].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition4Color].Value;
            graphicPosTrace[4].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition5Color].Value;
            graphicPosTrace[5].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition6Color].Value;
            graphicPosTrace[6].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition7Color].Value;
            graphicPosTrace[7].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition8Color].Value;
            // M1 marker index n maps to Memory1Ch(n+1)Color; for example, graphicPosTraceM1[3]
            // becomes Memory1Ch4Color.
            graphicPosTraceM1[0].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
            graphicPosTraceM1[1].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch2Color].Value;
            graphicPosTraceM1[2].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch3Color].Value;
            graphicPosTraceM1[3].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch4Color].Value;
            graphicPosTraceM1[4].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch5Color].Value;
            graphicPosTraceM1[5].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch6Color].Value;
            graphicPosTraceM1[6].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch7Color].Value;
            graphicPosTraceM1[7].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch8Color].Value;
            // M2 markers use the Memory2Ch settings with the same offset of one;
            // graphicPosTraceM2[7] becomes Memory2Ch8Color.
            graphicPosTraceM2[0].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
            graphicPosTraceM2[1].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch2Color].Value;
            graphicPosTraceM2[2].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch3Color].Value;
            graphicPosTraceM2[3].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch4Color].Value;
            graphicPosTraceM2[4].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch5Color].Value;
            graphicPosTraceM2[5].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch6Color].Value;
            graphicPosTraceM2[6].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch7Color].Value;
            graphicPosTraceM2[7].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch8Color].Value;

            // Text colors are not read from settings. The trigger level marker and all twenty-four
            // position markers get plain black, and that includes graphicTrigLevel, whose text
            // color was not changed before printing.
            graphicTrigLevel.TextColor        = Color.Black;
            graphicPosTrace[0].TextColor      = Color.Black;
            graphicPosTrace[1].TextColor      = Color.Black;
            graphicPosTrace[2].TextColor      = Color.Black;
            graphicPosTrace[3].TextColor      = Color.Black;
            graphicPosTrace[4].TextColor      = Color.Black;
            graphicPosTrace[5].TextColor      = Color.Black;
            graphicPosTrace[6].TextColor      = Color.Black;
            graphicPosTrace[7].TextColor      = Color.Black;
            graphicPosTraceM1[0].TextColor    = Color.Black;
            graphicPosTraceM1[1].TextColor    = Color.Black;
            graphicPosTraceM1[2].TextColor    = Color.Black;
            graphicPosTraceM1[3].TextColor    = Color.Black;
            graphicPosTraceM1[4].TextColor    = Color.Black;
            graphicPosTraceM1[5].TextColor    = Color.Black;
            graphicPosTraceM1[6].TextColor    = Color.Black;
            graphicPosTraceM1[7].TextColor    = Color.Black;
            graphicPosTraceM2[0].TextColor    = Color.Black;
            graphicPosTraceM2[1].TextColor    = Color.Black;
            graphicPosTraceM2[2].TextColor    = Color.Black;
            graphicPosTraceM2[3].TextColor    = Color.Black;
            graphicPosTraceM2[4].TextColor    = Color.Black;
            graphicPosTraceM2[5].TextColor    = Color.Black;
            graphicPosTraceM2[6].TextColor    = Color.Black;
            graphicPosTraceM2[7].TextColor    = Color.Black;

            // Cursor markers take exactly the same settings as the matching position markers, so
            // posTraceCursor[2] and graphicPosTrace[2] both become LastAcquisition3Color.
            posTraceCursor[0].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
            posTraceCursor[1].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition2Color].Value;
            posTraceCursor[2].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition3Color].Value;
            posTraceCursor[3].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition4Color].Value;
            posTraceCursor[4].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition5Color].Value;
            posTraceCursor[5].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition6Color].Value;
            posTraceCursor[6].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition7Color].Value;
            posTraceCursor[7].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition8Color].Value;
            // posTraceCursorM1 follows Memory1Ch1Color to Memory1Ch8Color by index, matching
            // graphicPosTraceM1.
            posTraceCursorM1[0].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
            posTraceCursorM1[1].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch2Color].Value;
            posTraceCursorM1[2].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch3Color].Value;
            posTraceCursorM1[3].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch4Color].Value;
            posTraceCursorM1[4].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch5Color].Value;
            posTraceCursorM1[5].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch6Color].Value;
            posTraceCursorM1[6].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch7Color].Value;
            posTraceCursorM1[7].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch8Color].Value;
            // posTraceCursorM2 follows Memory2Ch1Color to Memory2Ch8Color by index, matching
            // graphicPosTraceM2.
            posTraceCursorM2[0].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
            posTraceCursorM2[1].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch2Color].Value;
            posTraceCursorM2[2].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch3Color].Value;
            posTraceCursorM2[3].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch4Color].Value;
            posTraceCursorM2[4].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch5Color].Value;
            posTraceCursorM2[5].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch6Color].Value;
            posTraceCursorM2[6].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch7Color].Value;
            posTraceCursorM2[7].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch8Color].Value;

            // The X cursor and its marker both use LastAcquisition1Color, the color of channel
            // index 0. The two trigger cursors and the trigger delay marker use AxisColor.
            xCursor.ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
            trigDelayCursor.ItemColor = colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            trigLevelCursor.ItemColor = colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            graphicXCursor.ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
            graphicTrigDelay.ItemColor = colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            // The two labelled single markers get black text, as the position markers do above,
            // instead of the white used while printing.
            graphicXCursor.TextColor = Color.Black;
            graphicTrigDelay.TextColor = Color.Black;

            // This second pass over the persistence slots mirrors the first, with the same bounds
            // and null guards, so a slot that is null is skipped here as well.
            for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
            {
                // Channel curve n takes LastAcquisition(n+1)Color for both line and dots. For
                // example, CurveCh(4) in every non-null persistence slot becomes
                // LastAcquisition5Color.
                if (CurveCh(0)[i] != null) CurveCh(0)[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
                if (CurveCh(0)[i] != null) CurveCh(0)[i].DotColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
                if (CurveCh(1)[i] != null) CurveCh(1)[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition2Color].Value;
                if (CurveCh(1)[i] != null) CurveCh(1)[i].DotColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition2Color].Value;
                if (CurveCh(2)[i] != null) CurveCh(2)[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition3Color].Value;
                if (CurveCh(2)[i] != null) CurveCh(2)[i].DotColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition3Color].Value;
                if (CurveCh(3)[i] != null) CurveCh(3)[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition4Color].Value;
                if (CurveCh(3)[i] != null) CurveCh(3)[i].DotColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition4Color].Value;
                if (CurveCh(4)[i] != null) CurveCh(4)[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition5Color].Value;
                if (CurveCh(4)[i] != null) CurveCh(4)[i].DotColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition5Color].Value;
                if (CurveCh(5)[i] != null) CurveCh(5)[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition6Color].Value;
                if (CurveCh(5)[i] != null) CurveCh(5)[i].DotColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition6Color].Value;
                if (CurveCh(6)[i] != null) CurveCh(6)[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition7Color].Value;
                if (CurveCh(6)[i] != null) CurveCh(6)[i].DotColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition7Color].Value;
                if (CurveCh(7)[i] != null) CurveCh(7)[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition8Color].Value;
                if (CurveCh(7)[i] != null) CurveCh(7)[i].DotColor = colorSettings[TallaRelColorSettings.Setting.LastAcquisition8Color].Value;
                // Live XY curves use their own XYColor setting. The memory XY curves reuse the
                // first channel color of their memory: Memory1Ch1Color for curveM1XY and
                // Memory2Ch1Color for curveM2XY.
                if (curveXY[i] != null) curveXY[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.XYColor].Value;
                if (curveXY[i] != null) curveXY[i].DotColor = colorSettings[TallaRelColorSettings.Setting.XYColor].Value;
                if (curveM1XY[i] != null) curveM1XY[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
                if (curveM1XY[i] != null) curveM1XY[i].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
                if (curveM2XY[i] != null) curveM2XY[i].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
                if (curveM2XY[i] != null) curveM2XY[i].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;

            }
            // Memory channel curves take their line and dot color from the same setting index as
            // their position markers and cursors. For example, curveM1Ch[5] becomes
            // Memory1Ch6Color. As in the black pass, there is no null check.
            curveM1Ch[0].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
            curveM1Ch[0].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
            curveM1Ch[1].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch2Color].Value;
            curveM1Ch[1].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch2Color].Value;
            curveM1Ch[2].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch3Color].Value;
            curveM1Ch[2].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch3Color].Value;
            curveM1Ch[3].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch4Color].Value;
            curveM1Ch[3].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch4Color].Value;
            curveM1Ch[4].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch5Color].Value;
            curveM1Ch[4].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch5Color].Value;
            curveM1Ch[5].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch6Color].Value;
            curveM1Ch[5].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch6Color].Value;
            curveM1Ch[6].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch7Color].Value;
            curveM1Ch[6].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch7Color].Value;
            curveM1Ch[7].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch8Color].Value;
            curveM1Ch[7].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory1Ch8Color].Value;
            // curveM2Ch index n likewise maps to Memory2Ch(n+1)Color, for both line and dot color.
            curveM2Ch[0].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
            curveM2Ch[0].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
            curveM2Ch[1].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch2Color].Value;
            curveM2Ch[1].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch2Color].Value;
            curveM2Ch[2].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch3Color].Value;
            curveM2Ch[2].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch3Color].Value;
            curveM2Ch[3].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch4Color].Value;
            curveM2Ch[3].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch4Color].Value;
            curveM2Ch[4].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch5Color].Value;
            curveM2Ch[4].DotColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch5Color].Value;
            curveM2Ch[5].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch6Color].Value;
            curveM2Ch[5].DotColor  = colorSettings[TallaRelColorSettings.Setting.Memory2Ch6Color].Value;
            curveM2Ch[6].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch7Color].Value;
            curveM2Ch[6].DotColor  = colorSettings[TallaRelColorSettings.Setting.Memory2Ch7Color].Value;
            curveM2Ch[7].ItemColor = colorSettings[TallaRelColorSettings.Setting.Memory2Ch8Color].Value;
            curveM2Ch[7].DotColor  = colorSettings[TallaRelColorSettings.Setting.Memory2Ch8Color].Value;

            // Cursor1Color is shared by the first vertical and first horizontal cursor, and
            // Cursor2Color by the second pair. This is the last step, so after a print that
            // completes, each element blackened above again has a settings-based or fixed color.
            verticalCursor1.ItemColor = colorSettings[TallaRelColorSettings.Setting.Cursor1Color].Value;
            verticalCursor2.ItemColor = colorSettings[TallaRelColorSettings.Setting.Cursor2Color].Value;
            horizontalCursor1.ItemColor = colorSettings[TallaRelColorSettings.Setting.Cursor1Color].Value;
            horizontalCursor2.ItemColor = colorSettings[TallaRelColorSettings.Setting.Cursor2Color].Value;
        }
    }
}
