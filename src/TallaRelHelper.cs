/*
 * Copies the TallaRel instrument's state between the live settings and a TallaRelSerializable, in
 * both directions. Each constructor handles one direction. The ref constructor reads channel,
 * acquisition, display, trigger, cursor, color and window values into the object. The other writes
 * them back to the settings, the scope panel and the main form. Channel settings are looked up by
 * string keys in the main form's NewSettings, and colors by enum in the module's ColorSettings.
 * Both directions must use the same keys and the same cursor-mode mapping. The write runs on the
 * form's thread and converts scales from files of version 2.2 or older.
 */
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
        /// Matches the signature of AssignValuesToSettings so Control.Invoke can call it back on
        /// the form's thread.
        /// </summary>
        private delegate void MethodInvoker_AssignValuesToSettings(TallaRelSerializable scopeDeserialize, String daiVersion);

        public TallaRelHelper(ref TallaRelSerializable scopeSerialize)
        {
            // All the work happens in the constructor, and the filled object comes back through
            // the ref parameter.
            AssignSettingsToValues(ref scopeSerialize);
        }

        public TallaRelHelper(TallaRelSerializable scopeDeserialize, String daiVersion)
        {
            // Applying happens during construction, and the call may block while it is marshalled
            // to the form's thread.
            AssignValuesToSettings(scopeDeserialize, daiVersion);
        }

        /// <summary>
        /// Requires the application, its module, the main form and the module form to exist. The
        /// main form and module form must both be TallaRelModuleFrm, or the casts throw. Each
        /// Value cast is an unbox, so a stored value of another type throws InvalidCastException.
        /// </summary>
        public void AssignSettingsToValues(ref TallaRelSerializable scopeSerialize)
        {

            // The module, main form and scope panel are fetched from the application again on each
            // call.
            TallaRelModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm mainForm = (TallaRelModuleFrm)TallaRel.GetApp().MainForm;
            LVScopeGraphicPanel panel = ((TallaRelModuleFrm)(module.ModuleForm)).ScopeGraphicPanel;

            // Channel, acquisition, display and trigger values all come from the main form's
            // NewSettings, not from the module.
            TallaRelNewSettings settingsChannels = mainForm.NewSettings;
            TallaRelColorSettings settingsColors = module.ColorSettings;

            //
            // 1st tab
            scopeSerialize.Ch1Input = (Int32)(settingsChannels["Ch1Input"].Value);
            // Invert values stay OnOffEnumFullText in the object rather than becoming Int32.
            scopeSerialize.Ch1Invert = (OnOffEnumFullText)(settingsChannels["Ch1Invert"].Value);
            // The scale is stored as the Int32 held in the setting. Only on loading is it
            // converted, and only for files of version 2.2 or older.
            scopeSerialize.Ch1Scale = (Int32)(settingsChannels["Ch1Scale"].Value);
            scopeSerialize.Ch1Coupling = (Int32)(settingsChannels["Ch1Coupling"].Value);
            // Position keys are Position1 to Position8, without the Ch prefix the other channel
            // keys use.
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
            // Key and field names differ here (Filtration becomes AcquisitionFiltration), as they
            // do for the display, show and trigger entries below. Both directions must pair them
            // the same way.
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
            // TrigLevel is the only trigger value held as a Single; the other trigger values are
            // Int32.
            scopeSerialize.TriggerLevel = (Single)(settingsChannels["TrigLevel"].Value);
            scopeSerialize.TriggerSlope = (Int32)(settingsChannels["TrigSlope"].Value);
            scopeSerialize.TriggerDelay = (Int32)(settingsChannels["TrigDelay"].Value);

            scopeSerialize.TimeUnits = (Int32)(settingsChannels["TimeUnits"].Value);

            // Cursor data keys put the channel last, CursorDataCh1 to CursorDataCh8.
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
                // Horizontal and Both store the horizontal cursor positions. Vertical and
                // Both4Crosses store the vertical ones. For any other cursor mode, Cursor1Pos
                // and Cursor2Pos keep whatever value scopeSerialize already held.
                scopeSerialize.Cursor1Pos = panel.HorizontalCursor1Pos;
                scopeSerialize.Cursor2Pos = panel.HorizontalCursor2Pos;
            }
            else if (scopeSerialize.ShowCursors == (Int32)TallaRelNewSettings.ShowCursors.Vertical ||
                     scopeSerialize.ShowCursors == (Int32)TallaRelNewSettings.ShowCursors.Both4Crosses)
            {
                // Cursor1Pos and Cursor2Pos carry no marker of which axis they came from, so they
                // must always be read together with ShowCursors.
                scopeSerialize.Cursor1Pos = panel.VerticalCursor1Pos;
                scopeSerialize.Cursor2Pos = panel.VerticalCursor2Pos;
            }

            // Colors
            scopeSerialize.BackGroundColor = ((Color)settingsColors[TallaRelColorSettings.Setting.BackgroundColor].Value).ToArgb();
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

            // Each assignment targets its own field, so the order of the color lines does not
            // matter.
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
            scopeSerialize.WindowSize = mainForm.Size;
        }

        /// <summary>
        /// Applies a deserialized object to the live settings, on the form's thread. Inputs are
        /// applied before scales, because an input change rebuilds its channel's scale list. Files
        /// of DAI version 2.2 and older store scales as numbers, converted here.
        /// </summary>
        public void AssignValuesToSettings(TallaRelSerializable scopeDeserialize, String daiVersion)
        {
            TallaRelModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm mainForm = (TallaRelModuleFrm)TallaRel.GetApp().MainForm;
            // Off the form's thread, the whole method is re-run through Invoke with the same two
            // arguments, and this call returns once that run has finished.
            if (mainForm.InvokeRequired)
            {
                mainForm.Invoke(new MethodInvoker_AssignValuesToSettings(AssignValuesToSettings), new object[] { scopeDeserialize, daiVersion });
                return;
            }
            // The panel and the settings objects are fetched after the thread check, so they are
            // touched on the form's thread.
            LVScopeGraphicPanel panel = ((TallaRelModuleFrm)(module.ModuleForm)).ScopeGraphicPanel;
            TallaRelNewSettings settingsChannels = mainForm.NewSettings;
            TallaRelColorSettings settingsColors = module.ColorSettings;
            TallaRelSerializable s = scopeDeserialize;

            Version version;
            // Only major and minor are compared. "2.2.5" becomes 2.2 and counts as old, "2.3" and
            // "3.0" count as new, and "1.9" counts as old. A null, empty or single-part string
            // such as "2" fails TryParse, so its scales are used as stored.
            bool oldFile = Version.TryParse(daiVersion, out version) && new Version(version.Major, version.Minor) <= new Version(2, 2);

            // Each array holds channels 1 to 8 at indexes 0 to 7, so the loop can build keys from
            // i. All six arrays must list the channels in the same order.
            int[] inputs = { s.Ch1Input, s.Ch2Input, s.Ch3Input, s.Ch4Input, s.Ch5Input, s.Ch6Input, s.Ch7Input, s.Ch8Input };
            int[] scales = { s.Ch1Scale, s.Ch2Scale, s.Ch3Scale, s.Ch4Scale, s.Ch5Scale, s.Ch6Scale, s.Ch7Scale, s.Ch8Scale };
            int[] couplings = { s.Ch1Coupling, s.Ch2Coupling, s.Ch3Coupling, s.Ch4Coupling, s.Ch5Coupling, s.Ch6Coupling, s.Ch7Coupling, s.Ch8Coupling };
            OnOffEnumFullText[] inverts = { s.Ch1Invert, s.Ch2Invert, s.Ch3Invert, s.Ch4Invert, s.Ch5Invert, s.Ch6Invert, s.Ch7Invert, s.Ch8Invert };
            float[] positions = { s.Ch1Position, s.Ch2Position, s.Ch3Position, s.Ch4Position, s.Ch5Position, s.Ch6Position, s.Ch7Position, s.Ch8Position };
            OnOffEnumFullText[] cursorData = { s.ShowCursorDataCh1, s.ShowCursorDataCh2, s.ShowCursorDataCh3, s.ShowCursorDataCh4,
                                               s.ShowCursorDataCh5, s.ShowCursorDataCh6, s.ShowCursorDataCh7, s.ShowCursorDataCh8 };

            // ch runs from Ch1 to Ch8, giving keys such as Ch3Input and Ch3Scale.
            for (int i = 0; i < 8; i++)
            {
                string ch = "Ch" + (i + 1);
                // Keep the Input assignment ahead of the Scale assignment for each channel.
                settingsChannels[ch + "Input"].Value = inputs[i];
                // For an old file with input Ch1 and scale 500, the setting receives
                // (int)ScaleVert._05_V. An unmatched pair receives (int)ScaleVert.None. For newer
                // files, the stored number is written unchanged.
                settingsChannels[ch + "Scale"].Value = oldFile ? (int)ConvertFromVersion2_2OrOlder(inputs[i], scales[i]) : scales[i];
                settingsChannels[ch + "Invert"].Value = inverts[i];
                settingsChannels[ch + "Coupling"].Value = couplings[i];
                settingsChannels["Position" + (i + 1)].Value = positions[i];
                // These keys match the ones read in AssignSettingsToValues: Position plus the
                // number, and CursorData plus Ch and the number.
                settingsChannels["CursorData" + ch].Value = cursorData[i];
            }

            // The remaining values go back one to one to the keys they were read from, with no
            // conversion.
            settingsChannels["AcquisitionMode"].Value = s.AcquisitionMode;
            settingsChannels["Filtration"].Value = s.AcquisitionFiltration;
            settingsChannels["XYMode"].Value = s.DisplayXYMode;
            settingsChannels["DisplayMode"].Value = s.DisplayDisplayMode;
            settingsChannels["Persistence"].Value = s.DisplayPersistence;
            settingsChannels["ViewMemories"].Value = s.ShowViewMemories;
            settingsChannels["ShowLastAcq"].Value = s.ShowShowLastAcq;
            settingsChannels["Cursors"].Value = s.ShowCursors;
            settingsChannels["CurrentData"].Value = s.ShowCurrentData;
            settingsChannels["ZoomPanel"].Value = s.ShowZoomPanel;
            settingsChannels["TimeBase"].Value = s.TimeBaseTimeBase;
            settingsChannels["XYSampling"].Value = s.TimeBaseXYSampling;
            settingsChannels["TrigType"].Value = s.TriggerType;
            settingsChannels["TrigSource"].Value = s.TriggerSource;
            settingsChannels["TrigSourceExt"].Value = s.TriggerSourceExt;
            settingsChannels["TrigLevel"].Value = s.TriggerLevel;
            settingsChannels["TrigSlope"].Value = s.TriggerSlope;
            settingsChannels["TrigDelay"].Value = s.TriggerDelay;
            settingsChannels["TimeUnits"].Value = s.TimeUnits;

            // The cursor positions go back where AssignSettingsToValues took them from.
            if (s.ShowCursors == (Int32)TallaRelNewSettings.ShowCursors.Horizontal ||
                s.ShowCursors == (Int32)TallaRelNewSettings.ShowCursors.Both)
            {
                panel.HorizontalCursor1Pos = s.Cursor1Pos;
                panel.HorizontalCursor2Pos = s.Cursor2Pos;
            }
            else if (s.ShowCursors == (Int32)TallaRelNewSettings.ShowCursors.Vertical ||
                     s.ShowCursors == (Int32)TallaRelNewSettings.ShowCursors.Both4Crosses)
            {
                panel.VerticalCursor1Pos = s.Cursor1Pos;
                panel.VerticalCursor2Pos = s.Cursor2Pos;
            }

            // colorIds and colors are parallel arrays of 30 entries. Entry i of one must name the
            // same color as entry i of the other, although their order differs from
            // AssignSettingsToValues.
            TallaRelColorSettings.Setting[] colorIds = {
                TallaRelColorSettings.Setting.BackgroundColor, TallaRelColorSettings.Setting.AxisColor, TallaRelColorSettings.Setting.GridColor,
                TallaRelColorSettings.Setting.Cursor1Color, TallaRelColorSettings.Setting.Cursor2Color, TallaRelColorSettings.Setting.XYColor,
                TallaRelColorSettings.Setting.LastAcquisition1Color, TallaRelColorSettings.Setting.LastAcquisition2Color,
                TallaRelColorSettings.Setting.LastAcquisition3Color, TallaRelColorSettings.Setting.LastAcquisition4Color,
                TallaRelColorSettings.Setting.LastAcquisition5Color, TallaRelColorSettings.Setting.LastAcquisition6Color,
                TallaRelColorSettings.Setting.LastAcquisition7Color, TallaRelColorSettings.Setting.LastAcquisition8Color,
                TallaRelColorSettings.Setting.Memory1Ch1Color, TallaRelColorSettings.Setting.Memory1Ch2Color,
                TallaRelColorSettings.Setting.Memory1Ch3Color, TallaRelColorSettings.Setting.Memory1Ch4Color,
                TallaRelColorSettings.Setting.Memory1Ch5Color, TallaRelColorSettings.Setting.Memory1Ch6Color,
                TallaRelColorSettings.Setting.Memory1Ch7Color, TallaRelColorSettings.Setting.Memory1Ch8Color,
                TallaRelColorSettings.Setting.Memory2Ch1Color, TallaRelColorSettings.Setting.Memory2Ch2Color,
                TallaRelColorSettings.Setting.Memory2Ch3Color, TallaRelColorSettings.Setting.Memory2Ch4Color,
                TallaRelColorSettings.Setting.Memory2Ch5Color, TallaRelColorSettings.Setting.Memory2Ch6Color,
                TallaRelColorSettings.Setting.Memory2Ch7Color, TallaRelColorSettings.Setting.Memory2Ch8Color };
            int[] colors = {
                s.BackGroundColor, s.AxisColor, s.GridColor, s.Cursor1Color, s.Cursor2Color, s.XYColor,
                s.LastAcquisition1Color, s.LastAcquisition2Color, s.LastAcquisition3Color, s.LastAcquisition4Color,
                s.LastAcquisition5Color, s.LastAcquisition6Color, s.LastAcquisition7Color, s.LastAcquisition8Color,
                s.Memory1Ch1Color, s.Memory1Ch2Color, s.Memory1Ch3Color, s.Memory1Ch4Color,
                s.Memory1Ch5Color, s.Memory1Ch6Color, s.Memory1Ch7Color, s.Memory1Ch8Color,
                s.Memory2Ch1Color, s.Memory2Ch2Color, s.Memory2Ch3Color, s.Memory2Ch4Color,
                s.Memory2Ch5Color, s.Memory2Ch6Color, s.Memory2Ch7Color, s.Memory2Ch8Color };
            // The loop length comes from colorIds, so colors needs at least as many entries or
            // IndexOutOfRangeException stops the load partway.
            for (int i = 0; i < colorIds.Length; i++)
            {
                // FromArgb returns an unnamed color. It has the same ARGB value as a saved named
                // color, but Color.Equals also compares names, so it treats the two as different.
                settingsColors[colorIds[i]].Value = Color.FromArgb(colors[i]);
            }

            // Window geometry is applied after all settings values, on the form's thread like the
            // rest.
            mainForm.Location = s.WindowLocation;
            mainForm.Size = s.WindowSize;
        }

        /// <summary>
        /// Maps a scale number from old files to a ScaleVert value, using a table chosen by input
        /// type: Ch1 to Ch4, ICh1 to ICh4 and PwCh1 to PwCh4 each have their own. The same number
        /// can map differently. For example, 100 gives _01_V for Ch2 but _100_mA for ICh2, and 5000
        /// gives _5_V, _5000_mA or _5_W.
        /// </summary>
        private TallaRelNewSettings.ScaleVert ConvertFromVersion2_2OrOlder(Int32 input, Int32 scale)
        {
            switch(input)
            {
                case (Int32)TallaRelNewSettings.Channel.Ch1:
                case (Int32)TallaRelNewSettings.Channel.Ch2:
                case (Int32)TallaRelNewSettings.Channel.Ch3:
                case (Int32)TallaRelNewSettings.Channel.Ch4:
                    switch (scale)
                    {
                        // Vertical scale in a DAI file
                        case 100:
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
                    // A scale missing from the table leaves the outer switch and reaches the
                    // ScaleVert.None return at the end.
                    break;
                case (Int32)TallaRelNewSettings.Channel.ICh1:
                case (Int32)TallaRelNewSettings.Channel.ICh2:
                case (Int32)TallaRelNewSettings.Channel.ICh3:
                case (Int32)TallaRelNewSettings.Channel.ICh4:
                    switch (scale)
                    {
                        // Vertical scale in a DAI file
                        case 50:
                            // The current table starts at 50, a value the voltage table does not
                            // list.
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
                            // The power table starts at 5000, so smaller values such as 1000 for
                            // PwCh1 return None.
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
