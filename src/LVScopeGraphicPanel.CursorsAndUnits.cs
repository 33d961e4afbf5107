/*
 * Reads the current scope settings from the module form and pushes them into the graphic panel.
 * Stored trace positions for eight main channels and for two channels each in the M1 and M2
 * groups, plus the trigger delay, are mapped onto each draggable marker's axis, and each position
 * is mirrored into the matching position cursor. UnitsChanged records the chosen measurement unit
 * and reads the eight channel input settings. For inputs in a selected set it hands the input type
 * to SetChannelUnits, which picks a unit suffix from the translated strings and writes it into
 * that channel's title through LVThreadSafe. Settings are fetched fresh from the running app's
 * module form on every call, so that form must exist and hold NewSettings.
 */
using RaltaLia.Windows.Forms;
using RaltaLia.Settings;
using RaltaLia.Localization;
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.LVDacEms.TallaRel.Resources.Translation;

namespace RaltaLia.LVDacEms.TallaRel
{
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
    {
        #region Methods

        /// <summary>
        /// Update the graphic pos and the position cursors
        /// by reading the settings
        /// </summary>
        public void SynchronizeCursorsWithSettings()
        {
            // The module form is cast to TallaRelModuleFrm. If the active module's form is of
            // another type, the cast throws InvalidCastException before any marker is moved.
            LVModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm frm = (TallaRelModuleFrm)(module.ModuleForm);
            TallaRelNewSettings settings = frm.NewSettings;
            float posFloat;
            
            // Each block maps one stored position onto its marker's axis by subtracting the axis
            // Min and multiplying by the axis span (Max - Min). For example, with Min 0, Max 10
            // and a stored 0.4, the marker goes to 4.
            posFloat = (float)settings["Position1"].Value;
            // graphic
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTrace[0].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTrace[0].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTrace[0].MoveabledAxis)).Min);
            // The same computed value goes to both the graphic marker and the position cursor so
            // the two stay aligned. graphicPosTrace and posTraceCursor must each hold at least
            // eight entries, or an index in a later block runs past the end.
            graphicPosTrace[0].MoveabledPos = posFloat;
            posTraceCursor[0].Position = posFloat;

            posFloat = (float)settings["Position2"].Value;
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTrace[1].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTrace[1].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTrace[1].MoveabledAxis)).Min);
            graphicPosTrace[1].MoveabledPos = posFloat;
            posTraceCursor[1].Position = posFloat;

            posFloat = (float)settings["Position3"].Value;
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTrace[2].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTrace[2].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTrace[2].MoveabledAxis)).Min);
            graphicPosTrace[2].MoveabledPos = posFloat;
            posTraceCursor[2].Position = posFloat;

            posFloat = (float)settings["Position4"].Value;
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTrace[3].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTrace[3].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTrace[3].MoveabledAxis)).Min);
            graphicPosTrace[3].MoveabledPos = posFloat;
            posTraceCursor[3].Position = posFloat;

            posFloat = (float)settings["Position5"].Value;
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTrace[4].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTrace[4].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTrace[4].MoveabledAxis)).Min);
            graphicPosTrace[4].MoveabledPos = posFloat;
            posTraceCursor[4].Position = posFloat;

            posFloat = (float)settings["Position6"].Value;
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTrace[5].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTrace[5].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTrace[5].MoveabledAxis)).Min);
            graphicPosTrace[5].MoveabledPos = posFloat;
            posTraceCursor[5].Position = posFloat;

            posFloat = (float)settings["Position7"].Value;
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTrace[6].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTrace[6].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTrace[6].MoveabledAxis)).Min);
            graphicPosTrace[6].MoveabledPos = posFloat;
            posTraceCursor[6].Position = posFloat;

            posFloat = (float)settings["Position8"].Value;
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTrace[7].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTrace[7].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTrace[7].MoveabledAxis)).Min);
            graphicPosTrace[7].MoveabledPos = posFloat;
            posTraceCursor[7].Position = posFloat;

            // The M1 and M2 groups use their own marker and cursor collections, indexed 0 and 1
            // for Ch1 and Ch2, so each collection needs at least two entries.
            posFloat = (float)settings["PositionM1Ch1"].Value;
            // graphic
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTraceM1[0].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTraceM1[0].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTraceM1[0].MoveabledAxis)).Min);
            graphicPosTraceM1[0].MoveabledPos = posFloat;
            posTraceCursorM1[0].Position = posFloat;

            posFloat = (float)settings["PositionM1Ch2"].Value;
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTraceM1[1].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTraceM1[1].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTraceM1[1].MoveabledAxis)).Min);
            graphicPosTraceM1[1].MoveabledPos = posFloat;
            posTraceCursorM1[1].Position = posFloat;

            posFloat = (float)settings["PositionM2Ch1"].Value;
            // graphic
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTraceM2[0].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTraceM2[0].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTraceM2[0].MoveabledAxis)).Min);
            graphicPosTraceM2[0].MoveabledPos = posFloat;
            posTraceCursorM2[0].Position = posFloat;

            posFloat = (float)settings["PositionM2Ch2"].Value;
            posFloat = (posFloat - ((LVGraphicAxis)(graphicPosTraceM2[1].MoveabledAxis)).Min)
                * (((LVGraphicAxis)(graphicPosTraceM2[1].MoveabledAxis)).Max - ((LVGraphicAxis)(graphicPosTraceM2[1].MoveabledAxis)).Min);
            graphicPosTraceM2[1].MoveabledPos = posFloat;
            posTraceCursorM2[1].Position = posFloat;

            // Trigger delay is read as an integer and scaled by span / 65535, so 0 lands on 0 and
            // 65535 on the full span; with a span of 10, a setting of 32768 gives about 5.0.
            // Unlike the positions, Min is not subtracted and only the graphic marker is set, with
            // no cursor.
            posFloat = (int)settings["TrigDelay"].Value;

            graphicTrigDelay.MoveabledPos = posFloat * (((LVGraphicAxis)
                (graphicTrigDelay.MoveabledAxis)).Max - ((LVGraphicAxis)(graphicTrigDelay.MoveabledAxis)).Min) / 65535.0f;
        }

        /// <summary>
        /// Resets the vertical and horizontal cursors to a default position.
        /// </summary>
        public void ResetCursors()
        {
            // Cursor 1 of each pair goes to 3 and cursor 2 to 7, the same for vertical and
            // horizontal, and nothing is read from settings here.
            verticalCursor1.Position = 3;
            verticalCursor2.Position = 7;
            horizontalCursor1.Position = 3;
            horizontalCursor2.Position = 7;
        }

        /// <summary>
        /// Stores the unit choice, then refreshes title units only for channels whose input setting
        /// lies in the numeric range InputSensor_2KV through InputResistance inclusive, or equals
        /// Input_30ARMS3PHCURRENT_AND_VOLTAGE_FOR_DAC. Other channels keep their current titles.
        /// </summary>
        public void UnitsChanged(int units)
        {
            // unitsType must be set before SetChannelUnits runs, because the three-phase case
            // there reads it to choose between two suffixes.
            unitsType = units;
            int[] inputInterface = new int[8];

            LVModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm frm = (TallaRelModuleFrm)(module.ModuleForm);
            TallaRelNewSettings settings = frm.NewSettings;

            // Index k in this array is the zero-based channel number, which SetChannelUnits maps
            // to the Ch(k+1) title.
            inputInterface[0] = (int)settings["Ch1Input"].Value;
            inputInterface[1] = (int)settings["Ch2Input"].Value;
            inputInterface[2] = (int)settings["Ch3Input"].Value;
            inputInterface[3] = (int)settings["Ch4Input"].Value;
            inputInterface[4] = (int)settings["Ch5Input"].Value;
            inputInterface[5] = (int)settings["Ch6Input"].Value;
            inputInterface[6] = (int)settings["Ch7Input"].Value;
            inputInterface[7] = (int)settings["Ch8Input"].Value;

            unitsType = units;
            for (int k = 0; k < inputInterface.Length; k++)
            {
                // The range test compares raw enum values, so it depends on the numeric order of
                // LVScopeInputSources: any member whose value falls between the two bounds
                // qualifies.
                if ((inputInterface[k] >= (int)LVScopeInputSources.InputSensor_2KV 
                    && inputInterface[k] <= (int)LVScopeInputSources.InputResistance)
                  || (inputInterface[k] == (int)LVScopeInputSources.Input_30ARMS3PHCURRENT_AND_VOLTAGE_FOR_DAC))
                {
                    // The raw setting goes through the form's SelectInputType first, and that
                    // result, not the setting itself, drives the suffix choice.
                    this.SetChannelUnits(k, frm.SelectInputType(inputInterface[k]));
                }
            }
        }

        /// <summary>
        /// Builds a unit suffix for an input type and applies it to one channel's title. Channel
        /// must be 0 to 7; any other value leaves every title unchanged.
        /// </summary>
        public void SetChannelUnits(int channel, int inputType)
        {
            // Starts empty, so input types with no case pass an empty suffix; every chosen suffix
            // is prefixed with a space.
            string unitString = "";

            Type stringsType = typeof(Strings);

            switch (inputType)
            {
                case (int)LVScopeInputSources.InputSensor_2V:
                case (int)LVScopeInputSources.InputSensor_0Deg:
                    unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_545;
                    break;
                case (int)LVScopeInputSources.Input_10ARMSCURRENT_FOR_DAC:
                case (int)LVScopeInputSources.InputSensor_100V:
                    unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_546;
                    break;
                case (int)LVScopeInputSources.InputSensor_2KV:
                    unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_547;
                    break;
                // The three-phase input uses LKEY_548 when the stored unit is WATT or JOULE and
                // otherwise falls back to LKEY_547, the same text used for InputSensor_2KV.
                case (int)LVScopeInputSources.Input_30ARMS3PHCURRENT_AND_VOLTAGE_FOR_DAC:
                    if (unitsType == (int)LVScopeMeasTreeUnits.WATT
                     || unitsType == (int)LVScopeMeasTreeUnits.JOULE)
                        unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_548;
                    else
                        unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_547;
                    break;
                case (int)LVScopeInputSources.InputCurrent_5A:
                case (int)LVScopeInputSources.InputCurrent_10A:
                case (int)LVScopeInputSources.InputCurrent_20A:
                    unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_549;
                    break;
                case (int)LVScopeInputSources.InputCurrent_30A:
                case (int)LVScopeInputSources.InputCurrent_30AFull:
                    unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_550;
                    break;
                case (int)LVScopeInputSources.InputBipolarVoltageProbe_2KV:
                case (int)LVScopeInputSources.InputBipolarVoltageProbe_1KV:
                case (int)LVScopeInputSources.InputBipolarVoltageProbe_500V:
                    unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_551;
                    break;
                case (int)LVScopeInputSources.InputBipolarVoltageProbe_2KV_NoAmp:
                    unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_552;
                    break;
                case (int)LVScopeInputSources.InputAcCurrentClamp_10A:
                    unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_553;
                    break;
                case (int)LVScopeInputSources.InputAcCurrentClamp_1A:
                    unitString = " " + RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings.LKEY_554;
                    break;
                default:
                    break;
            }

            // The first entry is an empty string and the second is the suffix; both go to
            // SetPropertyFromResKey with the channel's resource key and the name of the property
            // to set. For example, channel 2 with InputCurrent_5A sets TextLabelCh3Title from
            // LKEY_350 with the suffix " " + LKEY_549.
            string[] names = new string[] { "", unitString };
            // Title keys are not consecutive: channels 0 and 1 use LKEY_75 and LKEY_76, while
            // channels 2 to 7 use LKEY_350 through LKEY_355.
            switch (channel)
            {
                case 0:
                    LVThreadSafe.SetPropertyFromResKey(this, stringsType, new string[] { "LKEY_75" }, names, "TextLabelCh1Title", null);
                    break;
                case 1:
                    LVThreadSafe.SetPropertyFromResKey(this, stringsType, new string[] { "LKEY_76" }, names, "TextLabelCh2Title", null);
                    break;
                case 2:
                    LVThreadSafe.SetPropertyFromResKey(this, stringsType, new string[] { "LKEY_350" }, names, "TextLabelCh3Title", null);
                    break;
                case 3:
                    LVThreadSafe.SetPropertyFromResKey(this, stringsType, new string[] { "LKEY_351" }, names, "TextLabelCh4Title", null);
                    break;
                case 4:
                    LVThreadSafe.SetPropertyFromResKey(this, stringsType, new string[] { "LKEY_352" }, names, "TextLabelCh5Title", null);
                    break;
                case 5:
                    LVThreadSafe.SetPropertyFromResKey(this, stringsType, new string[] { "LKEY_353" }, names, "TextLabelCh6Title", null);
                    break;
                case 6:
                    LVThreadSafe.SetPropertyFromResKey(this, stringsType, new string[] { "LKEY_354" }, names, "TextLabelCh7Title", null);
                    break;
                case 7:
                    LVThreadSafe.SetPropertyFromResKey(this, stringsType, new string[] { "LKEY_355" }, names, "TextLabelCh8Title", null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources at the end of execution
        /// </summary>
        /// <param name="disposing">TRUE if managed resources should be disposed, otherwise FALSE</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose (disposing true) and only when it
            // was created. base.Dispose runs in both cases so the DockContent cleanup always
            // happens.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles the SettingsChanged event of the settingsProvider control.
        /// </summary>
        protected void OnSettingsChanged(object sender, System.EventArgs e)
        {
        }
        #endregion
    }
}
