using System;
using System.Drawing;
using RaltaLia.LVDacEms.LVEmsCommon;

namespace RaltaLia.LVDacEms.TallaRel
{
    /// <summary>
    /// Snapshot of the oscilloscope settings that the host saves and restores.
    /// TallaRelHelper.AssignSettingsToValues fills it from the live settings, and
    /// TallaRelHelper.AssignValuesToSettings applies it back.
    /// </summary>
    [Serializable]
    public class TallaRelSerializable : IEmsSerializable
    {
        /// <summary>
        /// Channels 1 to 8: input, invert, scale, coupling and trace position. Input, scale and coupling
        /// hold the integer values of their setting enums.
        /// </summary>
        public int Ch1Input;
        public OnOffEnumFullText Ch1Invert;
        public int Ch1Scale;
        public int Ch1Coupling;
        public float Ch1Position;
        public int Ch2Input;
        public OnOffEnumFullText Ch2Invert;
        public int Ch2Scale;
        public int Ch2Coupling;
        public float Ch2Position;
        public int Ch3Input;
        public OnOffEnumFullText Ch3Invert;
        public int Ch3Scale;
        public int Ch3Coupling;
        public float Ch3Position;
        public int Ch4Input;
        public OnOffEnumFullText Ch4Invert;
        public int Ch4Scale;
        public int Ch4Coupling;
        public float Ch4Position;
        public int Ch5Input;
        public OnOffEnumFullText Ch5Invert;
        public int Ch5Scale;
        public int Ch5Coupling;
        public float Ch5Position;
        public int Ch6Input;
        public OnOffEnumFullText Ch6Invert;
        public int Ch6Scale;
        public int Ch6Coupling;
        public float Ch6Position;
        public int Ch7Input;
        public OnOffEnumFullText Ch7Invert;
        public int Ch7Scale;
        public int Ch7Coupling;
        public float Ch7Position;
        public int Ch8Input;
        public OnOffEnumFullText Ch8Invert;
        public int Ch8Scale;
        public int Ch8Coupling;
        public float Ch8Position;

        /// <summary>
        /// Acquisition
        /// </summary>
        public int AcquisitionMode;
        public int AcquisitionFiltration;

        /// <summary>
        /// Display
        /// </summary>
        public OnOffEnumFullText DisplayXYMode;
        public int DisplayDisplayMode;
        public int DisplayPersistence;

        /// <summary>
        /// Show: memories, last acquisition, cursors, current data and zoom panel. ShowCursors holds
        /// the CursorsEnum value of the Cursors setting.
        /// </summary>
        public int ShowViewMemories;
        public OnOffEnumFullText ShowShowLastAcq;
        public int ShowCursors;
        public int ShowCurrentData;
        public OnOffEnumFullText ShowZoomPanel;

        /// <summary>
        /// Time base and XY sampling, in the integer values of their enums (microseconds)
        /// </summary>
        public int TimeBaseTimeBase;
        public int TimeBaseXYSampling;

        /// <summary>
        /// Trigger
        /// </summary>
        public int TriggerType;
        public int TriggerSource;
        public int TriggerSourceExt;
        public float TriggerLevel;
        public int TriggerSlope;
        public int TriggerDelay;

        /// <summary>
        /// Time units of the cursor readouts
        /// </summary>
        public int TimeUnits;

        /// <summary>
        /// Cursor data shown for each channel
        /// </summary>
        public OnOffEnumFullText ShowCursorDataCh1;
        public OnOffEnumFullText ShowCursorDataCh2;
        public OnOffEnumFullText ShowCursorDataCh3;
        public OnOffEnumFullText ShowCursorDataCh4;
        public OnOffEnumFullText ShowCursorDataCh5;
        public OnOffEnumFullText ShowCursorDataCh6;
        public OnOffEnumFullText ShowCursorDataCh7;
        public OnOffEnumFullText ShowCursorDataCh8;

        /// <summary>
        /// Cursor positions
        /// </summary>
        public float Cursor1Pos;
        public float Cursor2Pos;

        /// <summary>
        /// Colours, as Color.ToArgb values
        /// </summary>
        public int BackGroundColor;
        public int AxisColor;
        public int GridColor;
        public int Cursor1Color;
        public int Cursor2Color;
        public int LastAcquisition1Color;
        public int LastAcquisition2Color;
        public int Memory1Ch1Color;
        public int Memory1Ch2Color;
        public int Memory2Ch1Color;
        public int Memory2Ch2Color;
        public int XYColor;
        public int LastAcquisition3Color;
        public int LastAcquisition4Color;
        public int LastAcquisition5Color;
        public int LastAcquisition6Color;
        public int LastAcquisition7Color;
        public int LastAcquisition8Color;
        public int Memory1Ch3Color;
        public int Memory1Ch4Color;
        public int Memory1Ch5Color;
        public int Memory1Ch6Color;
        public int Memory1Ch7Color;
        public int Memory1Ch8Color;
        public int Memory2Ch3Color;
        public int Memory2Ch4Color;
        public int Memory2Ch5Color;
        public int Memory2Ch6Color;
        public int Memory2Ch7Color;
        public int Memory2Ch8Color;

        /// <summary>
        /// Window location and size
        /// </summary>
        public Point WindowLocation;
        public Size WindowSize;

        /// <summary>
        /// Builds an empty snapshot.
        /// </summary>
        public TallaRelSerializable()
        {
        }
    }
}
