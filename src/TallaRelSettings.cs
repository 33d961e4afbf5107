/*
 * Declares the ids of the thirty colour settings as one enum of values 0 to 29, with no gaps or
 * repeats, nested in a class that holds nothing else. Because a colour setting is matched by
 * comparing its LVSetting.Id with these values, changing or reordering a value here makes it point
 * at a different colour.
 */
using System;

namespace RaltaLia.LVDacEms.TallaRel
{
    /// <summary>
    /// Holds the ids of the colour settings. LVScopeGraphicPanel compares them with LVSetting.Id,
    /// so each value equals the config index that TallaRelColorSettings gives the matching colour.
    /// </summary>
    public class TallaRelSettings
    {
        public enum TallaRelSettingsEnum
        {
            XYColorSettingId = 0,
            Memory2Channel8ColorSettingId = 1,
            Memory2Channel7ColorSettingId = 2,
            Memory2Channel6ColorSettingId = 3,
            Memory2Channel5ColorSettingId = 4,
            Memory2Channel4ColorSettingId = 5,
            Memory2Channel3ColorSettingId = 6,
            Memory2Channel2ColorSettingId = 7,
            Memory2Channel1ColorSettingId = 8,
            Memory1Channel8ColorSettingId = 9,
            Memory1Channel7ColorSettingId = 10,
            Memory1Channel6ColorSettingId = 11,
            Memory1Channel5ColorSettingId = 12,
            Memory1Channel4ColorSettingId = 13,
            Memory1Channel3ColorSettingId = 14,
            Memory1Channel2ColorSettingId = 15,
            Memory1Channel1ColorSettingId = 16,
            Channel2ColorSettingId = 17,
            Channel1ColorSettingId = 18,
            Cursor2ItemColorSettingId = 19,
            Cursor1ItemColorSettingId = 20,
            AxisColorSettingId = 21,
            GridColorSettingId = 22,
            MainBackgroundColorSettingId = 23,
            /// <summary>
            /// Channels 3 to 8 take 24 to 29, after the background, rather than sitting next to
            /// channels 1 and 2 at 18 and 17. For example, channel 3 is 24, not 19, because 19
            /// already belongs to cursor 2.
            /// </summary>
            Channel3ColorSettingId = 24,
            Channel4ColorSettingId = 25,
            Channel5ColorSettingId = 26,
            Channel6ColorSettingId = 27,
            Channel7ColorSettingId = 28,
            Channel8ColorSettingId = 29
        }
    }
}
