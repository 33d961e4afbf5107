/*
 * Builds the scope display when the panel loads. It first checks that the application and its
 * module exist, then attaches OnNewSettingsChanged to 59 named settings and OnColorSettingsChanged
 * to 30 colour settings. Next it configures a grid, two scale axes, hidden per-curve axes, marker
 * cursors, line cursors and curves for the live channels, the XY view and two memories, and
 * registers each of them with graphicPanel. Colours are read once from the module's colour
 * settings, and the initial trigger and position values are written back into the new settings.
 * Axes are set up before the cursors and curves that refer to them, and the refresh helpers run
 * only after every drawable has been registered.
 */
#define TRACE

using System;
using System.Reflection; // for convert object to controls
using System.ComponentModel; // for convert object to controls
using RaltaLia.Localization; // for translating the module form
using RaltaLia.Windows.GuiComponents; // for LSCTabStrip
using RaltaLia.Windows.Forms;

using System.Drawing;
using System.Windows.Forms;

/* .Settings */
using RaltaLia.Settings;

using WeifenLuo.WinFormsUI.Docking;



namespace RaltaLia.LVDacEms.TallaRel
{
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
    {

        /** @brief 	OnLoad method
         *
         * 	This function is called when this LVScopeGraphicPanel is loaded
         *
         *  @param sender - NA
         *	@param e - NA
         *
         *	@return void
         */
        protected virtual void OnLoad(Object sender, EventArgs e)
        {
            // Locals filled from the application singleton once both null checks below have
            // passed.
            LVModule module;
            TallaRelModuleFrm moduleForm;

            TallaRelColorSettings colorSettings;

            // xPos is used in two ways: it is written into every Position… setting, and it is the
            // fraction of the horizontal axis span where the three X zoom limit markers are
            // placed.
            float xPos = POS_TRACE_INIT;	// initial value of the pos x cursor position
            // Zero is both the trigger marker's starting position on the vertical axis and the
            // value seeded into the TrigLevel setting, so the marker and the setting start in
            // agreement.
            float trPos = 0.0f;	// initial value of the trigger level

            // With no application or no module, the method returns before any subscription or
            // drawable is added, so graphicPanel stays empty and none of the refresh helpers at
            // the end run.
            if (TallaRel.GetApp() == null)
                return;
            // The module is fetched again further down through GetApp(), so both calls are
            // expected to return the same instance for this check to be meaningful.
            if (TallaRel.GetApp().Module == null)
                return;
            // The cast below throws InvalidCastException if ModuleForm is not an
            // TallaRelModuleFrm.
            module = TallaRel.GetApp().Module;
            moduleForm = (TallaRelModuleFrm)module.ModuleForm;
            // ns is indexed by string keys from here on, so each key used below, both the
            // subscribed ones and the Position… keys written later, has to be a name known to
            // NewSettings.
            TallaRelNewSettings ns = moduleForm.NewSettings;	// to get the settings
            colorSettings = TallaRel.GetApp().Module.ColorSettings;
            // Every subscription uses the same handler, so OnNewSettingsChanged has to tell the
            // settings apart by its arguments. Because the delegates are appended with +=, each
            // load adds one more handler per key. The first 32 lines cover the Input, Invert,
            // Scale and Coupling settings of Ch1 to Ch8.
            ns["Ch1Input"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch1Invert"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch1Scale"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch1Coupling"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch2Input"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch2Invert"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch2Scale"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch2Coupling"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch3Input"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch3Invert"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch3Scale"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch3Coupling"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch4Input"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch4Invert"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch4Scale"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch4Coupling"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch5Input"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch5Invert"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch5Scale"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch5Coupling"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch6Input"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch6Invert"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch6Scale"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch6Coupling"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch7Input"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch7Invert"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch7Scale"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch7Coupling"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch8Input"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch8Invert"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch8Scale"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Ch8Coupling"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            // The remaining 27 keys cover acquisition mode, XY mode, display options, time base,
            // trigger settings, per-channel cursor data and time units. None of the Position… keys
            // written later in this method appear in this list.
            ns["AcquisitionMode"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["XYMode"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["XYAverage"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["DisplayMode"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Persistence"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Filtration"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["ViewMemories"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["ShowLastAcq"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["Cursors"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["CurrentData"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["ZoomPanel"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["TimeBase"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["XYSampling"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["TrigType"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["TrigSource"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["TrigSourceExt"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            // TrigLevel is subscribed here, before its Value is assigned below, so any change
            // notification raised by that assignment already has a listener.
            ns["TrigLevel"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["TrigSlope"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["CursorDataCh1"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["CursorDataCh2"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["CursorDataCh3"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["CursorDataCh4"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["CursorDataCh5"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["CursorDataCh6"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["CursorDataCh7"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["CursorDataCh8"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);
            ns["TimeUnits"].SettingsChanged += new SettingsHandler(OnNewSettingsChanged);


            // The colour settings use a separate indexer keyed by the Setting enum and a plain
            // EventHandler signature, so they need a different handler from the acquisition
            // settings.
            colorSettings[TallaRelColorSettings.Setting.BackgroundColor].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.AxisColor].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.GridColor].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Cursor1Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Cursor2Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.LastAcquisition2Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory1Ch2Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory2Ch2Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            // The XY colour sits in the middle of this list; the Ch3 to Ch8 acquisition and memory
            // colours follow it, matching the split between the two-channel setup and the loop at
            // the end of the method.
            colorSettings[TallaRelColorSettings.Setting.XYColor].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.LastAcquisition3Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.LastAcquisition4Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.LastAcquisition5Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.LastAcquisition6Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.LastAcquisition7Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.LastAcquisition8Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory1Ch3Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory1Ch4Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory1Ch5Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory1Ch6Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory1Ch7Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory1Ch8Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory2Ch3Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory2Ch4Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory2Ch5Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory2Ch6Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory2Ch7Color].SettingChanged += new EventHandler(OnColorSettingsChanged);
            colorSettings[TallaRelColorSettings.Setting.Memory2Ch8Color].SettingChanged += new EventHandler(OnColorSettingsChanged);

            // 1) background color
            BackColor = (Color)colorSettings[TallaRelColorSettings.Setting.BackgroundColor].Value;

            // 4) the vertical grid
            graphicGrid = new LVGraphicGrid();
            // Ten vertical and eight horizontal divisions match the spans of graphicHAxis (0 to
            // 10) and graphicVAxis (0 to 8). One axis unit is therefore one grid division, and
            // changing a count here means changing the matching axis Max too.
            graphicGrid.VerticalDivisionNb = 10;
            graphicGrid.HorizontalDivisionNb = 8;
            // The grid fill and its lines both use GridColor, while the border uses AxisColor, so
            // the colour handler has to update two grid properties when GridColor changes.
            graphicGrid.BackgroundColor = (Color)colorSettings[TallaRelColorSettings.Setting.GridColor].Value;
            graphicGrid.BorderColor = (Color)colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            graphicGrid.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.GridColor].Value;
            // The grid is registered first, ahead of the axes, markers and curves that are added
            // later.
            graphicPanel.AddDrawableToPanel(graphicGrid, RaltaLia.Windows.Forms.Orientation.Undefined);

            // 5) the horizontal split
            graphicHAxis.Min = 0;
            // A span of 0 to 10 with Spacing 1 gives one step per vertical grid division.
            graphicHAxis.Max = 10;
            graphicHAxis.Spacing = 1;
            graphicHAxis.Orientation = RaltaLia.Windows.Forms.Orientation.Horizontal;
            graphicHAxis.ShowNumbers = false;
            graphicHAxis.ShowFirstNumber = false;
            graphicHAxis.ShowLastNumber = false;
            // Eight is the span of graphicVAxis and the grid's HorizontalDivisionNb. Four is half
            // of it, for example 8 / 2 = 4.
            graphicHAxis.DivInOtherAxis = 8;	// VerticalDivisionNb
            graphicHAxis.NoOtherDiv = 4;			// HorizontalDivisionNb / 2
            graphicHAxis.NbrSubDivision = 5;
            graphicHAxis.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            graphicPanel.AddDrawableToPanel(graphicHAxis, RaltaLia.Windows.Forms.Orientation.Undefined);

            // 6) the vertical split
            graphicVAxis.Min = 0;
            // A span of 0 to 8 matches the eight horizontal grid divisions. The midpoint 4 is
            // where the channel position markers are placed below.
            graphicVAxis.Max = 8;
            graphicVAxis.Spacing = 1;
            graphicVAxis.Orientation = RaltaLia.Windows.Forms.Orientation.Vertical;
            graphicVAxis.ShowNumbers = false;
            graphicVAxis.ShowFirstNumber = false;
            graphicVAxis.ShowLastNumber = false;
            // Ten is the span of graphicHAxis and five is half of it (10 / 2 = 5), mirroring the
            // horizontal axis settings above.
            graphicVAxis.DivInOtherAxis = 10;	// HorizontalDivisionNb
            graphicVAxis.NoOtherDiv = 5;			// VerticalDivisionNb / 2
            graphicVAxis.NbrSubDivision = 5;
            graphicVAxis.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;

            // This must be registered before the cursors below, which reference graphicVAxis for
            // their Min and Max.
            graphicPanel.AddDrawableToPanel(graphicVAxis, RaltaLia.Windows.Forms.Orientation.Undefined);

            // 7) the vertical axes of the curves
            for (int i = 0; i < this.curveVAxis.Length; i++)
            {
                // Each live channel gets its own hidden vertical axis from -0.5 to 0.5, a span of
                // 1 centred on zero. Curves plot against it, while the visible scale stays
                // graphicVAxis.
                this.curveVAxis[i].Min = -0.5f;
                this.curveVAxis[i].Max = 0.5f;
                this.curveVAxis[i].Spacing = 1f;
                this.curveVAxis[i].Orientation = RaltaLia.Windows.Forms.Orientation.Vertical;
                // DoDraw false keeps these per-curve axes invisible, although they are still added
                // to the panel so that the curves can use them.
                this.curveVAxis[i].DoDraw = false;
                graphicPanel.AddDrawableToPanel(this.curveVAxis[i], RaltaLia.Windows.Forms.Orientation.Undefined);
            }

            // 10) the horizontal axes of the curves
            for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
            {
                // This loop runs NBR_TRACE_MAX_PERSISTENCE times rather than curveHAxis.Length,
                // giving one hidden horizontal axis per persistence slot. Each axis spans sample
                // indices 0 to nbrDisplayedPoints - 1; with 500 points, for example, that is 0 to
                // 499.
                this.curveHAxis[i].Min = 0;
                // nbrDisplayedPoints is read at this moment, so the axis range reflects the point
                // count as it stands when the panel loads.
                this.curveHAxis[i].Max = nbrDisplayedPoints - 1;
                this.curveHAxis[i].Spacing = 1;
                this.curveHAxis[i].Orientation = RaltaLia.Windows.Forms.Orientation.Horizontal;
                this.curveHAxis[i].DoDraw = false;
                graphicPanel.AddDrawableToPanel(this.curveHAxis[i], RaltaLia.Windows.Forms.Orientation.Undefined);
            }

            // 7) the vertical axes of the curves in Memory 1
            for (int i = 0; i < this.curveVM1Axis.Length; i++)
            {
                // Memory 1 gets its own set of hidden vertical axes with the same -0.5 to 0.5
                // range, so memory curves are scaled independently of the live curves.
                this.curveVM1Axis[i].Min = -0.5f;
                this.curveVM1Axis[i].Max = 0.5f;
                this.curveVM1Axis[i].Spacing = 1f;
                this.curveVM1Axis[i].Orientation = RaltaLia.Windows.Forms.Orientation.Vertical;
                this.curveVM1Axis[i].DoDraw = false;
                graphicPanel.AddDrawableToPanel(this.curveVM1Axis[i], RaltaLia.Windows.Forms.Orientation.Undefined);
            }

            // 7) the vertical axes of the curves in Memory 2
            for (int i = 0; i < this.curveVM2Axis.Length; i++)
            {
                // Memory 2 repeats the same hidden vertical axis setup as memory 1.
                this.curveVM2Axis[i].Min = -0.5f;
                this.curveVM2Axis[i].Max = 0.5f;
                this.curveVM2Axis[i].Spacing = 1f;
                this.curveVM2Axis[i].Orientation = RaltaLia.Windows.Forms.Orientation.Vertical;
                this.curveVM2Axis[i].DoDraw = false;
                graphicPanel.AddDrawableToPanel(this.curveVM2Axis[i], RaltaLia.Windows.Forms.Orientation.Undefined);
            }

            // 10) the horizontal axes of the curves in Memory 1
            this.curveHM1Axis.Min = 0;
            // Unlike the live curves, memory 1 has a single horizontal axis that all its channel
            // curves and its XY curve share, since a memory has no persistence slots.
            this.curveHM1Axis.Max = nbrDisplayedPoints - 1;
            this.curveHM1Axis.Spacing = 1;
            this.curveHM1Axis.Orientation = RaltaLia.Windows.Forms.Orientation.Horizontal;
            this.curveHM1Axis.DoDraw = false;
            graphicPanel.AddDrawableToPanel(this.curveHM1Axis, RaltaLia.Windows.Forms.Orientation.Undefined);

            // 10) the horizontal axes of the curves in Memory 2
            this.curveHM2Axis.Min = 0;
            // Memory 2 likewise uses one shared horizontal axis spanning the same 0 to
            // nbrDisplayedPoints - 1 range.
            this.curveHM2Axis.Max = nbrDisplayedPoints - 1;
            this.curveHM2Axis.Spacing = 1;
            this.curveHM2Axis.Orientation = RaltaLia.Windows.Forms.Orientation.Horizontal;
            this.curveHM2Axis.DoDraw = false;
            graphicPanel.AddDrawableToPanel(this.curveHM2Axis, RaltaLia.Windows.Forms.Orientation.Undefined);

            
            // 11) the trigger level cursor
            this.graphicTrigLevel.MoveabledAxis = this.graphicVAxis;
            // trPos is 0, which equals graphicVAxis.Min, so the trigger marker starts at the low
            // end of the 0 to 8 scale.
            this.graphicTrigLevel.MoveabledPos = trPos;
            this.graphicTrigLevel.LockedAxis = this.graphicHAxis;
            // This reads LockedAxis.Min, so it has to come after the LockedAxis assignment;
            // graphicHAxis.Min is 0.
            this.graphicTrigLevel.LockedPos = this.graphicTrigLevel.LockedAxis.Min;
            this.graphicTrigLevel.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            this.graphicTrigLevel.LineWidth = 1;
            // Unlike the channel position markers, the trigger level marker is drawn and
            // selectable from the start.
            this.graphicTrigLevel.DoDraw = true;
            this.graphicTrigLevel.CanBeSelected = true;
            this.graphicTrigLevel.Inverted = false;
            this.graphicTrigLevel.AxisRef = false;
            // Passing Orientation.Vertical here differs from the VerticalInverted used for the
            // channel position markers.
            graphicPanel.AddDrawableToPanel(this.graphicTrigLevel, RaltaLia.Windows.Forms.Orientation.Vertical);	// in the panel display at initialization
            // Set initial and valid Trigger Level
            ns["TrigLevel"].Value = trPos;

            // 13) the channel position cursors
            for (int i = nbrChannels - 1; i >= 0; i--)
            {
                // The loop counts down from nbrChannels - 1 to 0, so each of the three marker
                // arrays needs at least nbrChannels entries.
                this.graphicPosTrace[i].MoveabledAxis = this.graphicVAxis;
                // The midpoint formula reads MoveabledAxis, so it has to follow the line above.
                // For graphicVAxis it gives (8 - 0) * 0.5 + 0 = 4, the vertical centre.
                this.graphicPosTrace[i].MoveabledPos = (this.graphicPosTrace[i].MoveabledAxis.Max - this.graphicPosTrace[i].MoveabledAxis.Min) * 0.5f + this.graphicPosTrace[i].MoveabledAxis.Min;
                this.graphicPosTrace[i].LockedAxis = this.graphicHAxis;
                // The locked position is taken from the marker's own Length property, not from an
                // axis value.
                this.graphicPosTrace[i].LockedPos = this.graphicPosTrace[i].Length;
                this.graphicPosTrace[i].LineWidth = 1;
                // Position markers start hidden; nothing in this method switches them on.
                this.graphicPosTrace[i].DoDraw = false;
                this.graphicPosTrace[i].CanBeSelected = true;
                this.graphicPosTrace[i].Inverted = true;
                // The label is the one-based channel number: i = 0 gives "1" and i = 7 gives "8".
                this.graphicPosTrace[i].Text = (i + 1).ToString();
                this.graphicPosTrace[i].AxisRef = false;
                graphicPanel.AddDrawableToPanel(this.graphicPosTrace[i], RaltaLia.Windows.Forms.Orientation.VerticalInverted);

            }
            // Only channels 1 and 2 get colours here. Indices 2 to 7 are coloured after the cursor
            // data panels are hidden, further down.
            this.graphicPosTrace[0].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
            this.graphicPosTrace[1].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition2Color].Value;

            // Set initial and valid positions for the traces
            ns["Position1"].Value = xPos;
            // These position settings are not among the keys subscribed above, so writing them
            // here does not go through a subscription made in this method.
            ns["Position2"].Value = xPos;

            // 13) the channel position
            for (int i = nbrChannels - 1; i >= 0; i--)
            {
                this.graphicPosTraceM1[i].MoveabledAxis = this.graphicVAxis;
                // The midpoint is computed from graphicPosTrace[i]'s axis rather than this
                // marker's own. Both are graphicVAxis, so the result is again 4.
                this.graphicPosTraceM1[i].MoveabledPos = (this.graphicPosTrace[i].MoveabledAxis.Max - this.graphicPosTrace[i].MoveabledAxis.Min) * 0.5f + this.graphicPosTrace[i].MoveabledAxis.Min;
                this.graphicPosTraceM1[i].LockedAxis = this.graphicHAxis;
                this.graphicPosTraceM1[i].LockedPos = this.graphicPosTraceM1[i].Length;
                this.graphicPosTraceM1[i].LineWidth = 1;
                this.graphicPosTraceM1[i].DoDraw = false;
                this.graphicPosTraceM1[i].CanBeSelected = true;
                this.graphicPosTraceM1[i].Inverted = true;
                this.graphicPosTraceM1[i].Text = (i + 1).ToString();
                this.graphicPosTraceM1[i].AxisRef = false;
                graphicPanel.AddDrawableToPanel(this.graphicPosTraceM1[i], RaltaLia.Windows.Forms.Orientation.VerticalInverted);

            }
            // Memory 1 markers for channels 3 to 8 get their colours inside the loop at the end of
            // the method.
            this.graphicPosTraceM1[0].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
            this.graphicPosTraceM1[1].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch2Color].Value;

            // Set initial and valid positions for the traces
            ns["PositionM1Ch1"].Value = xPos;
            ns["PositionM1Ch2"].Value = xPos;


            // 13) the channel position
            for (int i = nbrChannels - 1; i >= 0; i--)
            {
                this.graphicPosTraceM2[i].MoveabledAxis = this.graphicVAxis;
                // Memory 2 markers also borrow the live marker's axis for the midpoint, which
                // gives 4.
                this.graphicPosTraceM2[i].MoveabledPos = (this.graphicPosTrace[i].MoveabledAxis.Max - this.graphicPosTrace[i].MoveabledAxis.Min) * 0.5f + this.graphicPosTrace[i].MoveabledAxis.Min;
                this.graphicPosTraceM2[i].LockedAxis = this.graphicHAxis;
                this.graphicPosTraceM2[i].LockedPos = this.graphicPosTraceM2[i].Length;
                this.graphicPosTraceM2[i].LineWidth = 1;
                this.graphicPosTraceM2[i].DoDraw = false;
                this.graphicPosTraceM2[i].CanBeSelected = true;
                this.graphicPosTraceM2[i].Inverted = true;
                this.graphicPosTraceM2[i].Text = (i + 1).ToString();
                this.graphicPosTraceM2[i].AxisRef = false;
                graphicPanel.AddDrawableToPanel(this.graphicPosTraceM2[i], RaltaLia.Windows.Forms.Orientation.VerticalInverted);

            }
            // Memory 2 markers for channels 3 to 8 are coloured in the final loop.
            this.graphicPosTraceM2[0].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
            this.graphicPosTraceM2[1].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch2Color].Value;

            // Set initial and valid positions for the traces
            ns["PositionM2Ch1"].Value = xPos;
            ns["PositionM2Ch2"].Value = xPos;

            // 13) the channel cursors
            for (int i = nbrChannels - 1; i >= 0; i--)
            {
                // These horizontal line cursors run across graphicVAxis, one per channel, and
                // start hidden with no triangles drawn.
                this.posTraceCursor[i].Axis = this.graphicVAxis;
                this.posTraceCursor[i].DrawTriangles = false;
                this.posTraceCursor[i].DoDraw = false;
                this.posTraceCursor[i].Orientation = LVGraphicCursor.CursorOrientation.horizontal;
                // This copies the position marker's value, 4, so the loop has to run after the
                // position marker loop has set MoveabledPos.
                this.posTraceCursor[i].Position = graphicPosTrace[i].MoveabledPos;
                graphicPanel.AddDrawableToPanel(this.posTraceCursor[i], RaltaLia.Windows.Forms.Orientation.Undefined);

            }
            // Channels 3 to 8 get their line cursor colours in the final loop through
            // LastAcquisition3Color + j - 2.
            this.posTraceCursor[0].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
            this.posTraceCursor[1].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition2Color].Value;

            // 13) the channel cursors for memory 1
            for (int i = nbrChannels - 1; i >= 0; i--)
            {
                this.posTraceCursorM1[i].Axis = this.graphicVAxis;
                this.posTraceCursorM1[i].DrawTriangles = false;
                this.posTraceCursorM1[i].DoDraw = false;
                this.posTraceCursorM1[i].Orientation = LVGraphicCursor.CursorOrientation.horizontal;
                // This reads graphicPosTraceM1, so the memory 1 marker loop has to run first.
                this.posTraceCursorM1[i].Position = graphicPosTraceM1[i].MoveabledPos;
                graphicPanel.AddDrawableToPanel(this.posTraceCursorM1[i], RaltaLia.Windows.Forms.Orientation.Undefined);

            }
            // Memory 1 line cursors beyond channel 2 are coloured in the final loop.
            this.posTraceCursorM1[0].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
            this.posTraceCursorM1[1].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch2Color].Value;


            // 13) the channel cursors for memory 2
            for (int i = nbrChannels - 1; i >= 0; i--)
            {
                this.posTraceCursorM2[i].Axis = this.graphicVAxis;
                this.posTraceCursorM2[i].DrawTriangles = false;
                this.posTraceCursorM2[i].DoDraw = false;
                this.posTraceCursorM2[i].Orientation = LVGraphicCursor.CursorOrientation.horizontal;
                // This reads graphicPosTraceM2, which was set to 4 above.
                this.posTraceCursorM2[i].Position = graphicPosTraceM2[i].MoveabledPos;
                graphicPanel.AddDrawableToPanel(this.posTraceCursorM2[i], RaltaLia.Windows.Forms.Orientation.Undefined);
            }

            this.posTraceCursorM2[0].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
            this.posTraceCursorM2[1].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch2Color].Value;

            // 14) the X cursors
            this.xCursor.Axis = this.graphicHAxis;
            // The live, M1 and M2 vertical line cursors lie on graphicHAxis and start hidden. No
            // Position is set for them here.
            this.xCursor.DrawTriangles = false;
            this.xCursor.DoDraw = false;
            this.xCursor.Orientation = LVGraphicCursor.CursorOrientation.vertical;
            // The live X line takes the channel 1 acquisition colour, and the memory versions take
            // their memory's channel 1 colour.
            this.xCursor.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;

            this.graphicPanel.AddDrawableToPanel(this.xCursor, RaltaLia.Windows.Forms.Orientation.Undefined);

            this.xM1Cursor.Axis = this.graphicHAxis;
            this.xM1Cursor.DrawTriangles = false;
            this.xM1Cursor.DoDraw = false;
            this.xM1Cursor.Orientation = LVGraphicCursor.CursorOrientation.vertical;
            this.xM1Cursor.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;

            this.graphicPanel.AddDrawableToPanel(this.xM1Cursor, RaltaLia.Windows.Forms.Orientation.Undefined);

            this.xM2Cursor.Axis = this.graphicHAxis;
            this.xM2Cursor.DrawTriangles = false;
            this.xM2Cursor.DoDraw = false;
            this.xM2Cursor.Orientation = LVGraphicCursor.CursorOrientation.vertical;
            this.xM2Cursor.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;

            this.graphicPanel.AddDrawableToPanel(this.xM2Cursor, RaltaLia.Windows.Forms.Orientation.Undefined);

            // 14) the X cursors trigger delay
            this.trigDelayCursor.Axis = this.graphicHAxis;
            // The trigger delay line uses AxisColor like the other trigger items and starts
            // hidden.
            this.trigDelayCursor.DrawTriangles = false;
            this.trigDelayCursor.DoDraw = false;
            this.trigDelayCursor.Orientation = LVGraphicCursor.CursorOrientation.vertical;
            this.trigDelayCursor.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;

            this.graphicPanel.AddDrawableToPanel(this.trigDelayCursor, RaltaLia.Windows.Forms.Orientation.Undefined);

            // 14) the Y cursors
            this.trigLevelCursor.Axis = this.graphicVAxis;
            // The trigger level line runs horizontally across graphicVAxis, matching the trigger
            // level marker's axis, and starts hidden.
            this.trigLevelCursor.DrawTriangles = false;
            this.trigLevelCursor.DoDraw = false;
            this.trigLevelCursor.Orientation = LVGraphicCursor.CursorOrientation.horizontal;
            this.trigLevelCursor.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            this.graphicPanel.AddDrawableToPanel(this.trigLevelCursor, RaltaLia.Windows.Forms.Orientation.Undefined);


            // 14) the X Zoom window limit
            this.graphicXCursor.MoveabledAxis = this.graphicHAxis;
            // xPos is treated as a fraction of the horizontal span: (10 - 0) * xPos + 0. A value
            // of 0.5, for example, would place the marker at 5, halfway across.
            this.graphicXCursor.MoveabledPos = (this.graphicXCursor.MoveabledAxis.Max - this.graphicXCursor.MoveabledAxis.Min) * xPos + this.graphicXCursor.MoveabledAxis.Min;
            // LockedPos reads graphicVAxis directly, so here it does not matter that LockedAxis is
            // assigned after it. The marker is pinned at 8, the top of the vertical scale.
            this.graphicXCursor.LockedPos = this.graphicVAxis.Max;
            this.graphicXCursor.LockedAxis = this.graphicVAxis;
            this.graphicXCursor.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
            this.graphicXCursor.LineWidth = 1;
            this.graphicXCursor.DoDraw = false;
            this.graphicXCursor.CanBeSelected = true;
            this.graphicXCursor.Inverted = true;
            this.graphicXCursor.Text = "X";
            this.graphicXCursor.AxisRef = false;
            // HorizontalInverted is the orientation used for all four markers that move along the
            // horizontal axis.
            this.graphicPanel.AddDrawableToPanel(this.graphicXCursor, RaltaLia.Windows.Forms.Orientation.HorizontalInverted);	// in the panel display at initialization
            // The PositionX setting receives xPos itself, not the scaled axis position computed
            // above.
            ns["PositionX"].Value = xPos;

            // 14) the X Zoom window limit M1
            this.graphicXM1Cursor.MoveabledAxis = this.graphicHAxis;
            // The M1 marker computes its position from graphicXCursor's axis, which is also
            // graphicHAxis, so it starts at the same spot as the live X marker.
            this.graphicXM1Cursor.MoveabledPos = (this.graphicXCursor.MoveabledAxis.Max - this.graphicXCursor.MoveabledAxis.Min) * xPos + this.graphicXCursor.MoveabledAxis.Min;
            this.graphicXM1Cursor.LockedPos = this.graphicVAxis.Max;
            this.graphicXM1Cursor.LockedAxis = this.graphicVAxis;
            this.graphicXM1Cursor.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
            this.graphicXM1Cursor.LineWidth = 1;
            this.graphicXM1Cursor.DoDraw = false;
            this.graphicXM1Cursor.CanBeSelected = true;
            this.graphicXM1Cursor.Inverted = true;
            this.graphicXM1Cursor.Text = "X";
            this.graphicXM1Cursor.AxisRef = false;
            this.graphicPanel.AddDrawableToPanel(this.graphicXM1Cursor, RaltaLia.Windows.Forms.Orientation.HorizontalInverted);	// in the panel display at initialization
            ns["PositionXM1"].Value = xPos;

            // 14) the X Zoom window limit M2
            this.graphicXM2Cursor.MoveabledAxis = this.graphicHAxis;
            // The M2 marker uses the same formula and axis and therefore starts in the same place.
            this.graphicXM2Cursor.MoveabledPos = (this.graphicXCursor.MoveabledAxis.Max - this.graphicXCursor.MoveabledAxis.Min) * xPos + this.graphicXCursor.MoveabledAxis.Min;
            this.graphicXM2Cursor.LockedPos = this.graphicVAxis.Max;
            this.graphicXM2Cursor.LockedAxis = this.graphicVAxis;
            this.graphicXM2Cursor.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
            this.graphicXM2Cursor.LineWidth = 1;
            this.graphicXM2Cursor.DoDraw = false;
            this.graphicXM2Cursor.CanBeSelected = true;
            this.graphicXM2Cursor.Inverted = true;
            this.graphicXM2Cursor.Text = "X";
            this.graphicXM2Cursor.AxisRef = false;
            this.graphicPanel.AddDrawableToPanel(this.graphicXM2Cursor, RaltaLia.Windows.Forms.Orientation.HorizontalInverted);	// in the panel display at initialization
            ns["PositionXM2"].Value = xPos;

            // 14) the X tdelay
            this.graphicTrigDelay.MoveabledPos = 0;
            // The trigger delay marker starts at 0, graphicHAxis.Min, and is pinned at 8, the top
            // of the vertical scale. Unlike the X markers it is drawn and selectable from the
            // start.
            this.graphicTrigDelay.LockedPos = this.graphicVAxis.Max;
            this.graphicTrigDelay.MoveabledAxis = this.graphicHAxis;
            this.graphicTrigDelay.LockedAxis = this.graphicVAxis;
            this.graphicTrigDelay.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.AxisColor].Value;
            this.graphicTrigDelay.LineWidth = 1;
            this.graphicTrigDelay.DoDraw = true;
            this.graphicTrigDelay.CanBeSelected = true;
            this.graphicTrigDelay.Inverted = true;
            // Its label is "T", while the three zoom limit markers all show "X".
            this.graphicTrigDelay.Text = "T";
            this.graphicTrigDelay.AxisRef = false;
            this.graphicPanel.AddDrawableToPanel(this.graphicTrigDelay, RaltaLia.Windows.Forms.Orientation.HorizontalInverted);	// in the panel display at initialization

            // 15) a curve for each channel
            for (int i = NBR_TRACE_MAX_PERSISTENCE - 1; i >= 0; i--)
            {
                // CurveCh(0) returns channel 1's curve array, indexed by persistence slot. Slot i
                // is drawn against curveHAxis[i], while all slots share curveVAxis[0]. DoDraw is
                // not set for live curves here.
                this.CurveCh(0)[i].DotRadius = 1;
                this.CurveCh(0)[i].ShowCurves = true;
                this.CurveCh(0)[i].ShowPoints = false;
                this.CurveCh(0)[i].HorizontalAxis = this.curveHAxis[i];
                this.CurveCh(0)[i].VerticalAxis = this.curveVAxis[0];
                this.CurveCh(0)[i].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
                this.CurveCh(0)[i].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
                graphicPanel.AddDrawableToPanel(this.CurveCh(0)[i], RaltaLia.Windows.Forms.Orientation.Undefined);
            }

            // 15) a curve for each channel
            for (int i = NBR_TRACE_MAX_PERSISTENCE - 1; i >= 0; i--)
            {
                // Channel 2 repeats the slot layout and uses curveVAxis[1] with the
                // LastAcquisition2 colour.
                this.CurveCh(1)[i].DotRadius = 1;
                this.CurveCh(1)[i].ShowCurves = true;
                this.CurveCh(1)[i].ShowPoints = false;
                this.CurveCh(1)[i].HorizontalAxis = this.curveHAxis[i];
                this.CurveCh(1)[i].VerticalAxis = this.curveVAxis[1];
                this.CurveCh(1)[i].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition2Color].Value;
                this.CurveCh(1)[i].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition2Color].Value;
                graphicPanel.AddDrawableToPanel(this.CurveCh(1)[i], RaltaLia.Windows.Forms.Orientation.Undefined);
            }

            // 16) a curve for X/Y
            for (int i = NBR_TRACE_MAX_PERSISTENCE - 1; i >= 0; i--)
            {
                // The XY curves reuse the live horizontal axes per slot and channel 2's vertical
                // axis, curveVAxis[1], and are coloured with XYColor.
                this.curveXY[i].DotRadius = 1;
                this.curveXY[i].ShowCurves = true;
                this.curveXY[i].ShowPoints = false;
                this.curveXY[i].HorizontalAxis = this.curveHAxis[i];
                this.curveXY[i].VerticalAxis = this.curveVAxis[1];
                this.curveXY[i].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.XYColor].Value;
                this.curveXY[i].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.XYColor].Value;
                graphicPanel.AddDrawableToPanel(this.curveXY[i], RaltaLia.Windows.Forms.Orientation.Undefined);
            }
            // 16) a curve for M1/XY
            for (int i = NBR_TRACE_MAX_PERSISTENCE - 1; i >= 0; i--)
            {
                this.curveM1XY[i].DotRadius = 1;
                this.curveM1XY[i].ShowCurves = true;
                this.curveM1XY[i].ShowPoints = false;
                // Memory XY curves in every slot share the single memory horizontal axis and take
                // the memory's channel 2 vertical axis and channel 1 colour.
                this.curveM1XY[i].HorizontalAxis = this.curveHM1Axis;
                this.curveM1XY[i].VerticalAxis = this.curveVM1Axis[1];
                this.curveM1XY[i].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
                this.curveM1XY[i].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
                graphicPanel.AddDrawableToPanel(this.curveM1XY[i], RaltaLia.Windows.Forms.Orientation.Undefined);
            }
            // 16) a curve for M2/XY
            for (int i = NBR_TRACE_MAX_PERSISTENCE - 1; i >= 0; i--)
            {
                this.curveM2XY[i].DotRadius = 1;
                this.curveM2XY[i].ShowCurves = true;
                this.curveM2XY[i].ShowPoints = false;
                // Memory 2 XY curves mirror the memory 1 layout using curveHM2Axis and
                // curveVM2Axis[1].
                this.curveM2XY[i].HorizontalAxis = this.curveHM2Axis;
                this.curveM2XY[i].VerticalAxis = this.curveVM2Axis[1];
                this.curveM2XY[i].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
                this.curveM2XY[i].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
                graphicPanel.AddDrawableToPanel(this.curveM2XY[i], RaltaLia.Windows.Forms.Orientation.Undefined);
            }

            // 17) a memory 1 curve for each channel
            this.curveM1Ch[0].DotRadius = 1;
            // Memory curves, unlike the live ones, are explicitly hidden at load and use the
            // shared memory horizontal axis.
            this.curveM1Ch[0].ShowCurves = true;
            this.curveM1Ch[0].ShowPoints = false;
            this.curveM1Ch[0].DoDraw = false;
            this.curveM1Ch[0].HorizontalAxis = this.curveHM1Axis;
            this.curveM1Ch[0].VerticalAxis = this.curveVM1Axis[0];
            this.curveM1Ch[0].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
            this.curveM1Ch[0].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch1Color].Value;
            graphicPanel.AddDrawableToPanel(this.curveM1Ch[0], RaltaLia.Windows.Forms.Orientation.Undefined);

            // 17) a memory 1 curve for each channel
            this.curveM1Ch[1].DotRadius = 1;
            // Memory 1 channel 2 pairs with curveVM1Axis[1] and the Memory1Ch2 colour.
            this.curveM1Ch[1].ShowCurves = true;
            this.curveM1Ch[1].ShowPoints = false;
            this.curveM1Ch[1].DoDraw = false;
            this.curveM1Ch[1].HorizontalAxis = this.curveHM1Axis;
            this.curveM1Ch[1].VerticalAxis = this.curveVM1Axis[1];
            this.curveM1Ch[1].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch2Color].Value;
            this.curveM1Ch[1].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch2Color].Value;
            graphicPanel.AddDrawableToPanel(this.curveM1Ch[1], RaltaLia.Windows.Forms.Orientation.Undefined);

            // 18) a memory 2 curve for each channel
            this.curveM2Ch[0].DotRadius = 1;
            // Memory 2 channel 1 uses curveHM2Axis and curveVM2Axis[0].
            this.curveM2Ch[0].ShowCurves = true;
            this.curveM2Ch[0].ShowPoints = false;
            this.curveM2Ch[0].DoDraw = false;
            this.curveM2Ch[0].HorizontalAxis = this.curveHM2Axis;
            this.curveM2Ch[0].VerticalAxis = this.curveVM2Axis[0];
            this.curveM2Ch[0].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
            this.curveM2Ch[0].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch1Color].Value;
            graphicPanel.AddDrawableToPanel(this.curveM2Ch[0], RaltaLia.Windows.Forms.Orientation.Undefined);

            // 19) a memory 2 curve for each channel
            this.curveM2Ch[1].DotRadius = 1;
            // Memory 2 channel 2 completes the explicit two-channel setup; the remaining memory
            // curves are built in the final loop.
            this.curveM2Ch[1].ShowCurves = true;
            this.curveM2Ch[1].ShowPoints = false;
            this.curveM2Ch[1].DoDraw = false;
            this.curveM2Ch[1].HorizontalAxis = this.curveHM2Axis;
            this.curveM2Ch[1].VerticalAxis = this.curveVM2Axis[1];
            this.curveM2Ch[1].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch2Color].Value;
            this.curveM2Ch[1].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch2Color].Value;
            graphicPanel.AddDrawableToPanel(this.curveM2Ch[1], RaltaLia.Windows.Forms.Orientation.Undefined);

            // 20) the Time cursor #1
            this.verticalCursor1.Axis = this.graphicHAxis;
            // The two time cursors lie on graphicHAxis at 3 and 7, that is three divisions in from
            // each end of the 0 to 10 span.
            this.verticalCursor1.DrawTriangles = false;
            this.verticalCursor1.Orientation = LVGraphicCursor.CursorOrientation.vertical;
            this.verticalCursor1.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Cursor1Color].Value;
            this.verticalCursor1.Position = 3f;
            this.graphicPanel.AddDrawableToPanel(this.verticalCursor1, RaltaLia.Windows.Forms.Orientation.Undefined);	// in the panel display at initialization

            // 20) the Time cursor #2
            this.verticalCursor2.Axis = this.graphicHAxis;
            // The second time cursor takes Cursor2Color, while the first takes Cursor1Color.
            this.verticalCursor2.DrawTriangles = false;
            this.verticalCursor2.Orientation = LVGraphicCursor.CursorOrientation.vertical;
            this.verticalCursor2.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Cursor2Color].Value;
            this.verticalCursor2.Position = 7f;
            this.graphicPanel.AddDrawableToPanel(this.verticalCursor2, RaltaLia.Windows.Forms.Orientation.Undefined);	// in the panel display at initialization

            // 21) the Voltage cursor #1
            this.horizontalCursor1.Axis = graphicVAxis;
            // The voltage cursors use the same values, 3 and 7, on the 0 to 8 vertical scale, so
            // they sit three divisions from the bottom and one from the top.
            this.horizontalCursor1.DrawTriangles = false;
            this.horizontalCursor1.Orientation = LVGraphicCursor.CursorOrientation.horizontal;
            this.horizontalCursor1.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Cursor1Color].Value;
            this.horizontalCursor1.Position = 3f;
            this.graphicPanel.AddDrawableToPanel(this.horizontalCursor1, RaltaLia.Windows.Forms.Orientation.Undefined);	// in the panel display at initialization

            // 21) the Voltage cursor #2
            this.horizontalCursor2.Axis = this.graphicVAxis;
            // This cursor references this.graphicVAxis, the same object as the unqualified
            // graphicVAxis used for the first voltage cursor.
            this.horizontalCursor2.DrawTriangles = false;
            this.horizontalCursor2.Orientation = LVGraphicCursor.CursorOrientation.horizontal;
            this.horizontalCursor2.ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Cursor2Color].Value;
            this.horizontalCursor2.Position = 7f;
            this.graphicPanel.AddDrawableToPanel(this.horizontalCursor2, RaltaLia.Windows.Forms.Orientation.Undefined);	// in the panel display at initialization

            // 22) display title in the channel color
            this.labelCh1Title.ForeColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
            // Each channel title label uses its LastAcquisition colour, so a label matches its
            // live trace and line cursor.
            this.labelCh2Title.ForeColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition2Color].Value;
            this.labelCh3Title.ForeColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition3Color].Value;
            this.labelCh4Title.ForeColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition4Color].Value;
            this.labelCh5Title.ForeColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition5Color].Value;
            this.labelCh6Title.ForeColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition6Color].Value;
            this.labelCh7Title.ForeColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition7Color].Value;
            this.labelCh8Title.ForeColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition8Color].Value;
            // The cursor title labels use Cursor1Color and Cursor2Color, the same colours as the
            // cursors they describe.
            this.labelCurs1Title.ForeColor = (Color)colorSettings[TallaRelColorSettings.Setting.Cursor1Color].Value;
            this.labelCurs2Title.ForeColor = (Color)colorSettings[TallaRelColorSettings.Setting.Cursor2Color].Value;

            // This is called after the labels have been coloured and before the per-channel cursor
            // data is hidden.
            SetInformationPanelHeight();



            // hide the cursor data of every channel
            ShowChannelCursorData("Ch1", false);
            // The cursor data of all eight channels is hidden by name, regardless of nbrChannels.
            ShowChannelCursorData("Ch2", false);
            ShowChannelCursorData("Ch3", false);
            ShowChannelCursorData("Ch4", false);
            ShowChannelCursorData("Ch5", false);
            ShowChannelCursorData("Ch6", false);
            ShowChannelCursorData("Ch7", false);
            ShowChannelCursorData("Ch8", false);
            // Colours for position markers 3 to 8 are assigned with fixed indices up to 7,
            // independent of nbrChannels.
            this.graphicPosTrace[2].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition3Color].Value;
            this.graphicPosTrace[3].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition4Color].Value;
            this.graphicPosTrace[4].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition5Color].Value;
            this.graphicPosTrace[5].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition6Color].Value;
            this.graphicPosTrace[6].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition7Color].Value;
            this.graphicPosTrace[7].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition8Color].Value;

            // The position settings for channels 3 to 8 are seeded with the same xPos value as
            // channels 1 and 2.
            ns["Position3"].Value = xPos;
            ns["Position4"].Value = xPos;
            ns["Position5"].Value = xPos;
            ns["Position6"].Value = xPos;
            ns["Position7"].Value = xPos;
            ns["Position8"].Value = xPos;

            // Memory 1 position settings for channels 3 to 8 get the same value.
            ns["PositionM1Ch3"].Value = xPos;
            ns["PositionM1Ch4"].Value = xPos;
            ns["PositionM1Ch5"].Value = xPos;
            ns["PositionM1Ch6"].Value = xPos;
            ns["PositionM1Ch7"].Value = xPos;
            ns["PositionM1Ch8"].Value = xPos;

            // Memory 2 position settings for channels 3 to 8 get the same value.
            ns["PositionM2Ch3"].Value = xPos;
            ns["PositionM2Ch4"].Value = xPos;
            ns["PositionM2Ch5"].Value = xPos;
            ns["PositionM2Ch6"].Value = xPos;
            ns["PositionM2Ch7"].Value = xPos;
            ns["PositionM2Ch8"].Value = xPos;

            // This loop covers channel indices 2 and above; indices 0 and 1 were set up above with
            // named enum members. If nbrChannels is 2 or less, the body never runs.
            for (Int32 j = 2; j < nbrChannels; j++)
            {
                // The colour is found by arithmetic on the Setting enum: the last acquisition
                // colours of Ch3..Ch8 run upwards and the memory colours downwards, so j = 2
                // selects Ch3 and j = 7 selects Ch8.
                this.graphicPosTraceM1[j].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch3Color - j + 2].Value;
                // Worked example: for j = 4 this selects Memory2Ch3Color - 2, two enum members
                // below Memory2Ch3Color.
                this.graphicPosTraceM2[j].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch3Color - j + 2].Value;
                // For j = 4 this selects LastAcquisition3Color + 2, two members above it, which
                // the position marker for index 4 also received above.
                this.posTraceCursor[j].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition3Color + j - 2].Value;
                this.posTraceCursorM1[j].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch3Color - j + 2].Value;
                this.posTraceCursorM2[j].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch3Color - j + 2].Value;
                // Each extra channel gets one curve per persistence slot, in the same descending
                // slot order as channels 1 and 2.
                for (Int32 i = NBR_TRACE_MAX_PERSISTENCE - 1; i >= 0; i--)
                {
                    this.CurveCh(j)[i].DotRadius = 1;
                    this.CurveCh(j)[i].ShowCurves = true;
                    this.CurveCh(j)[i].ShowPoints = false;
                    this.CurveCh(j)[i].HorizontalAxis = this.curveHAxis[i];
                    // Each channel has its own hidden vertical axis, curveVAxis[j], while the
                    // horizontal axis follows the slot.
                    this.CurveCh(j)[i].VerticalAxis = this.curveVAxis[j];
                    this.CurveCh(j)[i].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition3Color + j - 2].Value;
                    this.CurveCh(j)[i].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.LastAcquisition3Color + j - 2].Value;
                    graphicPanel.AddDrawableToPanel(this.CurveCh(j)[i], RaltaLia.Windows.Forms.Orientation.Undefined);
                }
                // The memory 1 curve for this channel starts hidden and shares curveHM1Axis with
                // the other memory 1 curves.
                this.curveM1Ch[j].DotRadius = 1;
                this.curveM1Ch[j].ShowCurves = true;
                this.curveM1Ch[j].ShowPoints = false;
                this.curveM1Ch[j].DoDraw = false;
                this.curveM1Ch[j].HorizontalAxis = this.curveHM1Axis;
                this.curveM1Ch[j].VerticalAxis = this.curveVM1Axis[j];
                this.curveM1Ch[j].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch3Color - j + 2].Value;
                this.curveM1Ch[j].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory1Ch3Color - j + 2].Value;
                graphicPanel.AddDrawableToPanel(this.curveM1Ch[j], RaltaLia.Windows.Forms.Orientation.Undefined);

                // The memory 2 curve for this channel mirrors the memory 1 setup with curveHM2Axis
                // and curveVM2Axis[j].
                this.curveM2Ch[j].DotRadius = 1;
                this.curveM2Ch[j].ShowCurves = true;
                this.curveM2Ch[j].ShowPoints = false;
                this.curveM2Ch[j].DoDraw = false;
                this.curveM2Ch[j].HorizontalAxis = this.curveHM2Axis;
                this.curveM2Ch[j].VerticalAxis = this.curveVM2Axis[j];
                this.curveM2Ch[j].ItemColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch3Color - j + 2].Value;
                this.curveM2Ch[j].DotColor = (Color)colorSettings[TallaRelColorSettings.Setting.Memory2Ch3Color - j + 2].Value;
                graphicPanel.AddDrawableToPanel(this.curveM2Ch[j], RaltaLia.Windows.Forms.Orientation.Undefined);
            }
            // These calls run only after every drawable has been configured and registered and
            // every position setting has been written.
            InitializeZoomPanel();
            DisplayCurves();	// select the curves to display
            DisplayCursorsOrZoomWindow();	// display only the cursors or the limits
            UpdateCursorsData();
            UpdateChannelData();
            UpdateTimeBaseDesc();
            UpdateTimeVisibility();
        }
    }
}
