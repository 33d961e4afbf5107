using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Instruments;
using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.Windows.Forms;

namespace RaltaLia.LVDacEms.TallaRel
{
    public partial class TallaRelHelper
    {
        /// <summary>
        /// Delegate shape matching AssignValuesToSettings, for calling it through Invoke.
        /// </summary>
        private delegate void MethodInvoker_AssignValuesToSettings(TallaRelSerializable scopeDeserialize, String daiVersion);

        /// <summary>
        /// Builds a helper that immediately copies the live settings into scopeSerialize.
        /// </summary>
        public TallaRelHelper(ref TallaRelSerializable scopeSerialize)
        {
            AssignSettingsToValues(ref scopeSerialize);
        }

        /// <summary>
        /// Builds a helper that immediately applies a deserialized object. The DAI version is
        /// passed through so that older files can be converted.
        /// </summary>
        public TallaRelHelper(TallaRelSerializable scopeDeserialize, String daiVersion)
        {
            AssignValuesToSettings(scopeDeserialize, daiVersion);
        }

        /// <summary>
        /// Requires the application, its module, the main form and the module form to exist. The
        /// main form and module form must both be TallaRelModuleFrm, or the casts throw. Each
        /// Value cast is an unbox, so a stored value of another type throws InvalidCastException.
        /// </summary>
        public void AssignSettingsToValues(ref TallaRelSerializable scopeSerialize)
        {

            TallaRelModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm mainForm = (TallaRelModuleFrm)((LVApp)(TallaRel.GetApp())).MainForm;
            // Cursor positions come from the module form's graphic panel. The channel settings
            // come from the application's main form. These are two separate references.
            LVScopeGraphicPanel panel = ((TallaRelModuleFrm)(module.ModuleForm)).ScopeGraphicPanel;

            TallaRelNewSettings settingsChannels = mainForm.NewSettings;
            TallaRelColorSettings settingsColors = module.ColorSettings;

            //
            // 1st tab
            scopeSerialize.Ch1Input = (Int32)(settingsChannels["Ch1Input"].Value);
            scopeSerialize.Ch1Invert = (OnOffEnumFullText)(settingsChannels["Ch1Invert"].Value);
            scopeSerialize.Ch1Scale = (Int32)(settingsChannels["Ch1Scale"].Value);
            scopeSerialize.Ch1Coupling = (Int32)(settingsChannels["Ch1Coupling"].Value);
            // The setting key is "PositionN", not "ChNPosition". Keys and property names differ,
            // so a rename must be made on both sides.
            scopeSerialize.Ch1Position = (Single)(settingsChannels["Position1"].Value);

            scopeSerialize.Ch2Input = (Int32)(settingsChannels["Ch2Input"].Value);
            scopeSerialize.Ch2Invert = (OnOffEnumFullText)(settingsChannels["Ch2Invert"].Value);
            scopeSerialize.Ch2Scale = (Int32)(settingsChannels["Ch2Scale"].Value);
            scopeSerialize.Ch2Coupling = (Int32)(settingsChannels["Ch2Coupling"].Value);
            scopeSerialize.Ch2Position = (Single)(settingsChannels["Position2"].Value);

            scopeSerialize.Ch3Input = (Int32)(settingsChannels["Ch3Input"].Value);
            scopeSerialize.Ch3Invert = (OnOffEnumFullText)(settingsChannels["Ch3Invert"].Value);
            scopeSerialize.Ch3Scale = (Int32)(settingsChannels["Ch3Scale"].Value);
            scopeSerialize.Ch3Coupling = (Int32)(settingsChannels["Ch3Coupling"].Value);
            scopeSerialize.Ch3Position = (Single)(settingsChannels["Position3"].Value);

            scopeSerialize.Ch4Input = (Int32)(settingsChannels["Ch4Input"].Value);
            scopeSerialize.Ch4Invert = (OnOffEnumFullText)(settingsChannels["Ch4Invert"].Value);
            scopeSerialize.Ch4Scale = (Int32)(settingsChannels["Ch4Scale"].Value);
            scopeSerialize.Ch4Coupling = (Int32)(settingsChannels["Ch4Coupling"].Value);
            scopeSerialize.Ch4Position = (Single)(settingsChannels["Position4"].Value);

            scopeSerialize.Ch5Input = (Int32)(settingsChannels["Ch5Input"].Value);
            scopeSerialize.Ch5Invert = (OnOffEnumFullText)(settingsChannels["Ch5Invert"].Value);
            scopeSerialize.Ch5Scale = (Int32)(settingsChannels["Ch5Scale"].Value);
            scopeSerialize.Ch5Coupling = (Int32)(settingsChannels["Ch5Coupling"].Value);
            scopeSerialize.Ch5Position = (Single)(settingsChannels["Position5"].Value);

            scopeSerialize.Ch6Input = (Int32)(settingsChannels["Ch6Input"].Value);
            scopeSerialize.Ch6Invert = (OnOffEnumFullText)(settingsChannels["Ch6Invert"].Value);
            scopeSerialize.Ch6Scale = (Int32)(settingsChannels["Ch6Scale"].Value);
            scopeSerialize.Ch6Coupling = (Int32)(settingsChannels["Ch6Coupling"].Value);
            scopeSerialize.Ch6Position = (Single)(settingsChannels["Position6"].Value);

            scopeSerialize.Ch7Input = (Int32)(settingsChannels["Ch7Input"].Value);
            scopeSerialize.Ch7Invert = (OnOffEnumFullText)(settingsChannels["Ch7Invert"].Value);
            scopeSerialize.Ch7Scale = (Int32)(settingsChannels["Ch7Scale"].Value);
            scopeSerialize.Ch7Coupling = (Int32)(settingsChannels["Ch7Coupling"].Value);
            scopeSerialize.Ch7Position = (Single)(settingsChannels["Position7"].Value);

            scopeSerialize.Ch8Input = (Int32)(settingsChannels["Ch8Input"].Value);
            scopeSerialize.Ch8Invert = (OnOffEnumFullText)(settingsChannels["Ch8Invert"].Value);
            scopeSerialize.Ch8Scale = (Int32)(settingsChannels["Ch8Scale"].Value);
            scopeSerialize.Ch8Coupling = (Int32)(settingsChannels["Ch8Coupling"].Value);
            scopeSerialize.Ch8Position = (Single)(settingsChannels["Position8"].Value);

            scopeSerialize.AcquisitionMode = (Int32)(settingsChannels["AcquisitionMode"].Value);
            // The key "Filtration" feeds AcquisitionFiltration. Here too the key and the property
            // name differ.
            scopeSerialize.AcquisitionFiltration = (Int32)(settingsChannels["Filtration"].Value);

            scopeSerialize.DisplayXYMode = (OnOffEnumFullText)(settingsChannels["XYMode"].Value);
            scopeSerialize.DisplayDisplayMode = (Int32)(settingsChannels["DisplayMode"].Value);
            scopeSerialize.DisplayPersistence = (Int32)(settingsChannels["Persistence"].Value);

            scopeSerialize.ShowViewMemories = (Int32)(settingsChannels["ViewMemories"].Value);
            scopeSerialize.ShowShowLastAcq = (OnOffEnumFullText)(settingsChannels["ShowLastAcq"].Value);
            scopeSerialize.ShowCursors = (Int32)(settingsChannels["Cursors"].Value);
            scopeSerialize.ShowCurrentData = (Int32)(settingsChannels["CurrentData"].Value);
            scopeSerialize.ShowZoomPanel = (OnOffEnumFullText)(settingsChannels["ZoomPanel"].Value);

            //
            // 3rd tab
            scopeSerialize.TimeBaseTimeBase = (Int32)(settingsChannels["TimeBase"].Value);
            scopeSerialize.TimeBaseXYSampling = (Int32)(settingsChannels["XYSampling"].Value);

            scopeSerialize.TriggerType = (Int32)(settingsChannels["TrigType"].Value);
            scopeSerialize.TriggerSource = (Int32)(settingsChannels["TrigSource"].Value);
            scopeSerialize.TriggerSourceExt = (Int32)(settingsChannels["TrigSourceExt"].Value);
            // TrigLevel is stored as Single, unlike the other trigger values, which are Int32.
            scopeSerialize.TriggerLevel = (Single)(settingsChannels["TrigLevel"].Value);
            scopeSerialize.TriggerSlope = (Int32)(settingsChannels["TrigSlope"].Value);
            scopeSerialize.TriggerDelay = (Int32)(settingsChannels["TrigDelay"].Value);

            scopeSerialize.TimeUnits = (Int32)(settingsChannels["TimeUnits"].Value);

            scopeSerialize.ShowCursorDataCh1 = (OnOffEnumFullText)(settingsChannels["CursorDataCh1"].Value);
            scopeSerialize.ShowCursorDataCh2 = (OnOffEnumFullText)(settingsChannels["CursorDataCh2"].Value);
            scopeSerialize.ShowCursorDataCh3 = (OnOffEnumFullText)(settingsChannels["CursorDataCh3"].Value);
            scopeSerialize.ShowCursorDataCh4 = (OnOffEnumFullText)(settingsChannels["CursorDataCh4"].Value);
            scopeSerialize.ShowCursorDataCh5 = (OnOffEnumFullText)(settingsChannels["CursorDataCh5"].Value);
            scopeSerialize.ShowCursorDataCh6 = (OnOffEnumFullText)(settingsChannels["CursorDataCh6"].Value);
            scopeSerialize.ShowCursorDataCh7 = (OnOffEnumFullText)(settingsChannels["CursorDataCh7"].Value);
            scopeSerialize.ShowCursorDataCh8 = (OnOffEnumFullText)(settingsChannels["CursorDataCh8"].Value);

            // Cursors
            if (scopeSerialize.ShowCursors == (Int32)TallaRelNewSettings.ShowCursors.Horizontal ||
                scopeSerialize.ShowCursors == (Int32)TallaRelNewSettings.ShowCursors.Both)
            {
                // Horizontal and Both store the vertical cursor positions. Vertical and
                // Both4Crosses store the horizontal ones. For any other cursor mode, Cursor1Pos
                // and Cursor2Pos keep whatever value scopeSerialize already held.
                scopeSerialize.Cursor1Pos = panel.VerticalCursor1Pos;
                scopeSerialize.Cursor2Pos = panel.VerticalCursor2Pos;
            }
            else if (scopeSerialize.ShowCursors == (Int32)TallaRelNewSettings.ShowCursors.Vertical ||
                     scopeSerialize.ShowCursors == (Int32)TallaRelNewSettings.ShowCursors.Both4Crosses)
            {
                scopeSerialize.Cursor1Pos = panel.HorizontalCursor1Pos;
                scopeSerialize.Cursor2Pos = panel.HorizontalCursor2Pos;
            }

            // Colors
            scopeSerialize.BackGroundColor = ((Color)settingsColors[TallaRelColorSettings.Setting.BackgroundColor].Value).ToArgb();
            // ToArgb packs alpha, red, green and blue into one Int32. For example, opaque red
            // (255, 255, 0, 0) becomes 0xFFFF0000, which is -65536. Named colors lose their name,
            // so rebuilding one with Color.FromArgb gives an unnamed color with equal components.
            scopeSerialize.AxisColor = ((Color)settingsColors[TallaRelColorSettings.Setting.AxisColor].Value).ToArgb();
            scopeSerialize.GridColor = ((Color)settingsColors[TallaRelColorSettings.Setting.GridColor].Value).ToArgb();
            scopeSerialize.Cursor1Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Cursor1Color].Value).ToArgb();
            scopeSerialize.Cursor2Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Cursor2Color].Value).ToArgb();
            scopeSerialize.LastAcquisition1Color = ((Color)settingsColors[TallaRelColorSettings.Setting.LastAcquisition1Color].Value).ToArgb();
            scopeSerialize.LastAcquisition2Color = ((Color)settingsColors[TallaRelColorSettings.Setting.LastAcquisition2Color].Value).ToArgb();
            scopeSerialize.Memory1Ch1Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory1Ch1Color].Value).ToArgb();
            scopeSerialize.Memory1Ch2Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory1Ch2Color].Value).ToArgb();
            scopeSerialize.Memory2Ch1Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory2Ch1Color].Value).ToArgb();
            scopeSerialize.Memory2Ch2Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory2Ch2Color].Value).ToArgb();
            scopeSerialize.XYColor = ((Color)settingsColors[TallaRelColorSettings.Setting.XYColor].Value).ToArgb();
            scopeSerialize.LastAcquisition3Color = ((Color)settingsColors[TallaRelColorSettings.Setting.LastAcquisition3Color].Value).ToArgb();
            scopeSerialize.LastAcquisition4Color = ((Color)settingsColors[TallaRelColorSettings.Setting.LastAcquisition4Color].Value).ToArgb();
            scopeSerialize.LastAcquisition5Color = ((Color)settingsColors[TallaRelColorSettings.Setting.LastAcquisition5Color].Value).ToArgb();
            scopeSerialize.LastAcquisition6Color = ((Color)settingsColors[TallaRelColorSettings.Setting.LastAcquisition6Color].Value).ToArgb();
            scopeSerialize.LastAcquisition7Color = ((Color)settingsColors[TallaRelColorSettings.Setting.LastAcquisition7Color].Value).ToArgb();
            scopeSerialize.LastAcquisition8Color = ((Color)settingsColors[TallaRelColorSettings.Setting.LastAcquisition8Color].Value).ToArgb();

            // Colors for memory channels 3 to 8 are set after the older two-channel fields. Each
            // value is set by name, so the order has no effect on the result.
            scopeSerialize.Memory1Ch3Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory1Ch3Color].Value).ToArgb();
            scopeSerialize.Memory1Ch4Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory1Ch4Color].Value).ToArgb();
            scopeSerialize.Memory1Ch5Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory1Ch5Color].Value).ToArgb();
            scopeSerialize.Memory1Ch6Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory1Ch6Color].Value).ToArgb();
            scopeSerialize.Memory1Ch7Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory1Ch7Color].Value).ToArgb();
            scopeSerialize.Memory1Ch8Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory1Ch8Color].Value).ToArgb();
            scopeSerialize.Memory2Ch3Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory2Ch3Color].Value).ToArgb();
            scopeSerialize.Memory2Ch4Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory2Ch4Color].Value).ToArgb();
            scopeSerialize.Memory2Ch5Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory2Ch5Color].Value).ToArgb();
            scopeSerialize.Memory2Ch6Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory2Ch6Color].Value).ToArgb();
            scopeSerialize.Memory2Ch7Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory2Ch7Color].Value).ToArgb();
            scopeSerialize.Memory2Ch8Color = ((Color)settingsColors[TallaRelColorSettings.Setting.Memory2Ch8Color].Value).ToArgb();

            //
            // Window's location and size
            scopeSerialize.WindowLocation = mainForm.Location;
            // Location and Size are read as the form reports them at save time. No check is made
            // for a minimized or maximized window.
            scopeSerialize.WindowSize = mainForm.Size;
        }

        /// <summary>
        /// Converts a vertical scale stored by version 2.2 or older into a ScaleVert value. Returns
        /// None when the input is not a voltage, current or power channel, or when the scale is not
        /// listed.
        /// </summary>
        private TallaRelNewSettings.ScaleVert ConvertFromVersion2_2OrOlder(Int32 input, Int32 scale)
        {
            switch(input)
            {
                case (Int32)TallaRelNewSettings.Channel.Ch1:
                case (Int32)TallaRelNewSettings.Channel.Ch2:
                case (Int32)TallaRelNewSettings.Channel.Ch3:
                case (Int32)TallaRelNewSettings.Channel.Ch4:
                    // The same stored number means different things per channel kind. For example,
                    // 100 becomes _01_V for a voltage channel and _100_mA for a current channel,
                    // so the input must be checked first.
                    switch (scale)
                    {
                        // Vertical scale in a DAI file
                        case 100:
                            // For voltage channels the stored number is 1000 times the volt figure
                            // in the enum name. For example, 5000 becomes _5_V.
                            return TallaRelNewSettings.ScaleVert._01_V;
                        case 200:
                            return TallaRelNewSettings.ScaleVert._02_V;
                        case 500:
                            return TallaRelNewSettings.ScaleVert._05_V;
                        case 1000:
                            return TallaRelNewSettings.ScaleVert._1_V;
                        case 2000:
                            return TallaRelNewSettings.ScaleVert._2_V;
                        case 5000:
                            return TallaRelNewSettings.ScaleVert._5_V;
                        case 10000:
                            return TallaRelNewSettings.ScaleVert._10_V;
                        case 20000:
                            return TallaRelNewSettings.ScaleVert._20_V;
                        case 50000:
                            return TallaRelNewSettings.ScaleVert._50_V;
                        case 100000:
                            return TallaRelNewSettings.ScaleVert._100_V;
                        case 200000:
                            return TallaRelNewSettings.ScaleVert._200_V;
                    }
                    // An unlisted scale leaves the switch and ends as None.
                    break;
                case (Int32)TallaRelNewSettings.Channel.ICh1:
                case (Int32)TallaRelNewSettings.Channel.ICh2:
                case (Int32)TallaRelNewSettings.Channel.ICh3:
                case (Int32)TallaRelNewSettings.Channel.ICh4:
                    switch (scale)
                    {
                        // Vertical scale in a DAI file
                        case 50:
                            // For current channels the stored number equals the mA figure. For
                            // example, 50 becomes _50_mA.
                            return TallaRelNewSettings.ScaleVert._50_mA;
                        case 100:
                            return TallaRelNewSettings.ScaleVert._100_mA;
                        case 200:
                            return TallaRelNewSettings.ScaleVert._200_mA;
                        case 500:
                            return TallaRelNewSettings.ScaleVert._500_mA;
                        case 1000:
                            return TallaRelNewSettings.ScaleVert._1000_mA;
                        case 2000:
                            return TallaRelNewSettings.ScaleVert._2000_mA;
                        case 5000:
                            return TallaRelNewSettings.ScaleVert._5000_mA;
                        case 10000:
                            return TallaRelNewSettings.ScaleVert._10000_mA;
                    }
                    break;
                case (Int32)TallaRelNewSettings.Channel.PwCh1:
                case (Int32)TallaRelNewSettings.Channel.PwCh2:
                case (Int32)TallaRelNewSettings.Channel.PwCh3:
                case (Int32)TallaRelNewSettings.Channel.PwCh4:
                    switch (scale)
                    {
                        // Vertical scale in a DAI file
                        case 5000:
                            // For power channels the stored number is 1000 times the watt figure.
                            // For example, 5000 becomes _5_W.
                            return TallaRelNewSettings.ScaleVert._5_W;
                        case 10000:
                            return TallaRelNewSettings.ScaleVert._10_W;
                        case 20000:
                            return TallaRelNewSettings.ScaleVert._20_W;
                        case 50000:
                             return TallaRelNewSettings.ScaleVert._50_W;
                        case 100000:
                            return TallaRelNewSettings.ScaleVert._100_W;
                        case 200000:
                            return TallaRelNewSettings.ScaleVert._200_W;
                        case 500000:
                            return TallaRelNewSettings.ScaleVert._500_W;
                    }
                    break;
            }
            // Unknown input type or scale
            return TallaRelNewSettings.ScaleVert.None;
        }
    }
}
