/*
 * Measures the panel's channels and shows the results, and saves dragged trace cursor positions
 * into the module settings. UpdateChannelData picks a data source from the "CurrentData" setting:
 * memory 1, memory 2 or the active trace. It samples each channel's curve into a buffer and passes
 * the buffer to LVInstrumentsCalcul for DC average, RMS and frequency. It then picks one frequency
 * scale shared by all channels and writes label text through LVThreadSafe. Both methods reach the
 * settings through the application's module form.
 */
using RaltaLia.Acq;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.LVDacEms.LVEmsCommon;
using System.Windows.Forms;


namespace RaltaLia.LVDacEms.TallaRel
{
    /// <summary>
    /// This panel is a container where the LVGraphicControl, containing signal curves for oscilloscope simulation, will be added.
    /// </summary>
    public partial class LVScopeGraphicPanel : WeifenLuo.WinFormsUI.Docking.DockContent, ITranslatableContainer
    {
        #region Methods

        /// <summary>
        /// Update the channels's data to display.
        /// </summary>
        protected virtual void UpdateChannelData()
        {
            int nbrPoints;
            // Starts at 1 (no scaling) and is raised to 1000 or 1000000 only by a displayed
            // channel whose frequency passes those thresholds.
            double multiplierForFrequency = 1;

            LVModule module = TallaRel.GetApp().Module;
            // The module form must be a TallaRelModuleFrm; any other type makes this cast throw
            // InvalidCastException.
            TallaRelModuleFrm moduleFrm = (TallaRelModuleFrm)module.ModuleForm;
            TallaRelNewSettings settings = moduleFrm.NewSettings;
            TallaRelNewSettings.CurrentDataEnum currentData = (TallaRelNewSettings.CurrentDataEnum)settings["CurrentData"].Value;
            // The TimeBase enum's integer value is divided by one million. For example, a value of
            // 500 gives 0.0005 for one division.
            float durationVDiv = (int)((TallaRelNewSettings.TimeBaseEnum)settings["TimeBase"].Value) / 1000000f;
            // Despite its name, this is the time between displayed points: the whole grid's
            // duration over the number of displayed points. For example, 0.0005 × 10 divisions /
            // 500 points = 0.00001.
            double samplingRate = durationVDiv * graphicGrid.VerticalDivisionNb / nbrDisplayedPoints;
            // Filled by the channel loop and read by the label code below for indices 0 to 7, so
            // the panel must have at least eight channels.
            bool[] channelDisplayed = new bool[nbrChannels];

            // Parallel arrays indexed by channel, filled in one pass and then read by the scale
            // selection and the label updates.
            double[] averages = new double[nbrChannels];
            double[] effectives = new double[nbrChannels];
            double[] frequencies = new double[nbrChannels];

            for (int ch = 0; ch < nbrChannels; ch++)
            {
                // Each channel gets its own buffer, so a channel whose curve has no data measures
                // zeros, not the previous channel's samples.
                float[] yValues = new float[nbrAcqPoints];
                // Only the data source changes between cases. Each case samples the same
                // nbrAcqPoints integer X positions, so the measurements cover the same span
                // whichever source is chosen.
                switch (currentData)
                {
                    case TallaRelNewSettings.CurrentDataEnum.Memory1:
                        nbrPoints = curveM1Ch[ch].Data.Count;
                        // A curve with no points is not sampled, so its buffer stays all zeros and
                        // is still measured.
                        if (nbrPoints > 0)
                        {
                            for (int j = 0; j < nbrAcqPoints; j++)
                            {
                                // GetYAtXPosition is asked for each integer X from 0 to
                                // nbrAcqPoints - 1, and each result is narrowed to float for the
                                // calculator.
                                yValues[j] = (float)curveM1Ch[ch].GetYAtXPosition(j);
                            }
                        }
                        break;

                    case TallaRelNewSettings.CurrentDataEnum.Memory2:
                        nbrPoints = curveM2Ch[ch].Data.Count;
                        if (nbrPoints > 0)
                        {
                            for (int j = 0; j < nbrAcqPoints; j++)
                            {
                                yValues[j] = (float)curveM2Ch[ch].GetYAtXPosition(j);
                            }
                        }
                        break;

                    default://Current displayed data
                        // Live data comes from the curve at index traceActive in this channel's
                        // curve collection. The collection item is cast to LVGraphicCurve for both
                        // the count and the sampling.
                        nbrPoints = ((LVGraphicCurve)this.CurveCh(ch)[traceActive]).Data.Count;
                        if (nbrPoints > 0)
                        {
                            for (int j = 0; j < nbrAcqPoints; j++)
                            {
                                yValues[j] = (float)((LVGraphicCurve)this.CurveCh(ch)[traceActive]).GetYAtXPosition(j);
                            }
                        }
                        break;

                }

                // One calculator per channel over that channel's buffer. The frequency call takes
                // the point spacing computed above.
                LVInstrumentsCalcul calcul = new LVInstrumentsCalcul(yValues);
                averages[ch] = calcul.CalculDC();
                effectives[ch] = calcul.CalculRMS();
                frequencies[ch] = calcul.CalculFrequency(samplingRate);

                // A channel counts as displayed only when its computed frequency is non-zero. That
                // flag later decides how its RMS and frequency strings are built.
                channelDisplayed[ch] = frequencies[ch] != 0;
            }

            // Only displayed channels above 1000 change the scale, and each one overwrites the
            // previous choice. For example, channel 1 at 2000000 sets 1000000, then channel 2 at
            // 5000 sets 1000, so the later channel decides. A displayed channel at or below 1000
            // leaves the current value unchanged.
            for (int i = 0; i < nbrChannels; i++)
            {
                if (channelDisplayed[i])
                {
                    if (frequencies[i] > 1000000)
                    {
                        multiplierForFrequency = 1000000;
                    }
                    else if (frequencies[i] > 1000)
                    {
                        multiplierForFrequency = 1000;
                    }
                }
            }

            //update UI with average, effective and frequency values.
            LVEmsScope.OnOffEnumFullText dataStatus1 = (LVEmsScope.OnOffEnumFullText)settings["CursorDataCh1"].Value;
            // Each channel's block reads its cursor-data status and input source from settings
            // keyed by channel number. It passes them, with the displayed flag, to the string
            // builders.
            LVEmsScope.Input dataSource1 = (LVEmsScope.Input)settings["Ch1Input"].Value;
            LVThreadSafe.SetText(labelCh1RMS, GetRMSString(channelDisplayed[0], effectives[0], dataStatus1, dataSource1));
            // Every frequency label gets the same multiplier, so all channels show frequency in
            // one scale.
            LVThreadSafe.SetText(labelCh1Freq, GetFreqString(channelDisplayed[0], frequencies[0], dataStatus1, dataSource1, multiplierForFrequency));
            // The average is always written with two decimals, whether or not the channel counts
            // as displayed.
            LVThreadSafe.SetText(labelCh1AVG, averages[0].ToString("0.00"));

            LVEmsScope.OnOffEnumFullText dataStatus2 = (LVEmsScope.OnOffEnumFullText)settings["CursorDataCh2"].Value;
            LVEmsScope.Input dataSource2 = (LVEmsScope.Input)settings["Ch2Input"].Value;
            LVThreadSafe.SetText(labelCh2RMS, GetRMSString(channelDisplayed[1], effectives[1], dataStatus2, dataSource2));
            LVThreadSafe.SetText(labelCh2Freq, GetFreqString(channelDisplayed[1], frequencies[1], dataStatus2, dataSource2, multiplierForFrequency));
            LVThreadSafe.SetText(labelCh2AVG, averages[1].ToString("0.00"));

            LVEmsScope.OnOffEnumFullText dataStatus3 = (LVEmsScope.OnOffEnumFullText)settings["CursorDataCh3"].Value;
            LVEmsScope.Input dataSource3 = (LVEmsScope.Input)settings["Ch3Input"].Value;
            LVThreadSafe.SetText(labelCh3RMS, GetRMSString(channelDisplayed[2], effectives[2], dataStatus3, dataSource3));
            LVThreadSafe.SetText(labelCh3Freq, GetFreqString(channelDisplayed[2], frequencies[2], dataStatus3, dataSource3, multiplierForFrequency));
            LVThreadSafe.SetText(labelCh3AVG, averages[2].ToString("0.00"));

            LVEmsScope.OnOffEnumFullText dataStatus4 = (LVEmsScope.OnOffEnumFullText)settings["CursorDataCh4"].Value;
            LVEmsScope.Input dataSource4 = (LVEmsScope.Input)settings["Ch4Input"].Value;
            LVThreadSafe.SetText(labelCh4RMS, GetRMSString(channelDisplayed[3], effectives[3], dataStatus4, dataSource4));
            LVThreadSafe.SetText(labelCh4Freq, GetFreqString(channelDisplayed[3], frequencies[3], dataStatus4, dataSource4, multiplierForFrequency));
            LVThreadSafe.SetText(labelCh4AVG, averages[3].ToString("0.00"));

            LVEmsScope.OnOffEnumFullText dataStatus5 = (LVEmsScope.OnOffEnumFullText)settings["CursorDataCh5"].Value;
            LVEmsScope.Input dataSource5 = (LVEmsScope.Input)settings["Ch5Input"].Value;
            LVThreadSafe.SetText(labelCh5RMS, GetRMSString(channelDisplayed[4], effectives[4], dataStatus5, dataSource5));
            LVThreadSafe.SetText(labelCh5Freq, GetFreqString(channelDisplayed[4], frequencies[4], dataStatus5, dataSource5, multiplierForFrequency));
            LVThreadSafe.SetText(labelCh5AVG, averages[4].ToString("0.00"));

            LVEmsScope.OnOffEnumFullText dataStatus6 = (LVEmsScope.OnOffEnumFullText)settings["CursorDataCh6"].Value;
            LVEmsScope.Input dataSource6 = (LVEmsScope.Input)settings["Ch6Input"].Value;
            LVThreadSafe.SetText(labelCh6RMS, GetRMSString(channelDisplayed[5], effectives[5], dataStatus6, dataSource6));
            LVThreadSafe.SetText(labelCh6Freq, GetFreqString(channelDisplayed[5], frequencies[5], dataStatus6, dataSource6, multiplierForFrequency));
            LVThreadSafe.SetText(labelCh6AVG, averages[5].ToString("0.00"));

            LVEmsScope.OnOffEnumFullText dataStatus7 = (LVEmsScope.OnOffEnumFullText)settings["CursorDataCh7"].Value;
            LVEmsScope.Input dataSource7 = (LVEmsScope.Input)settings["Ch7Input"].Value;
            LVThreadSafe.SetText(labelCh7RMS, GetRMSString(channelDisplayed[6], effectives[6], dataStatus7, dataSource7));
            LVThreadSafe.SetText(labelCh7Freq, GetFreqString(channelDisplayed[6], frequencies[6], dataStatus7, dataSource7, multiplierForFrequency));
            LVThreadSafe.SetText(labelCh7AVG, averages[6].ToString("0.00"));

            LVEmsScope.OnOffEnumFullText dataStatus8 = (LVEmsScope.OnOffEnumFullText)settings["CursorDataCh8"].Value;
            LVEmsScope.Input dataSource8 = (LVEmsScope.Input)settings["Ch8Input"].Value;
            LVThreadSafe.SetText(labelCh8RMS, GetRMSString(channelDisplayed[7], effectives[7], dataStatus8, dataSource8));
            LVThreadSafe.SetText(labelCh8Freq, GetFreqString(channelDisplayed[7], frequencies[7], dataStatus8, dataSource8, multiplierForFrequency));
            LVThreadSafe.SetText(labelCh8AVG, averages[7].ToString("0.00"));
            

            // The title gets the same multiplier as the labels, so the unit in the title matches
            // the values shown.
            UpdateFreqTitle(multiplierForFrequency);
        }

        /// <summary>
        /// Stores the trace position
        /// </summary>
        protected virtual void StoreTracePosition(LVGraphicLinTriangleCursor cursorSel, float posTrace)
        {
            // Settings are fetched the same way as in UpdateChannelData; the module form must
            // again be a TallaRelModuleFrm.
            LVModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm moduleFrm = (TallaRelModuleFrm)module.ModuleForm;
            TallaRelNewSettings settings = moduleFrm.NewSettings;

            // Cursors are compared by reference in a fixed order: live traces, then memory 1, then
            // memory 2, each indexed 0 to 7 for channels 1 to 8. The first match decides which
            // setting key is written. A cursor found in none of the three arrays changes nothing.
            if (cursorSel == graphicPosTrace[0])
                settings["Position1"].Value = posTrace;
            else if (cursorSel == graphicPosTrace[1])
                settings["Position2"].Value = posTrace;
            else if (cursorSel == graphicPosTrace[2])
                settings["Position3"].Value = posTrace;
            else if (cursorSel == graphicPosTrace[3])
                settings["Position4"].Value = posTrace;
            else if (cursorSel == graphicPosTrace[4])
                settings["Position5"].Value = posTrace;
            else if (cursorSel == graphicPosTrace[5])
                settings["Position6"].Value = posTrace;
            else if (cursorSel == graphicPosTrace[6])
                settings["Position7"].Value = posTrace;
            else if (cursorSel == graphicPosTrace[7])
                settings["Position8"].Value = posTrace;

            else if (cursorSel == graphicPosTraceM1[0])
                settings["PositionM1Ch1"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM1[1])
                settings["PositionM1Ch2"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM1[2])
                settings["PositionM1Ch3"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM1[3])
                settings["PositionM1Ch4"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM1[4])
                settings["PositionM1Ch5"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM1[5])
                settings["PositionM1Ch6"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM1[6])
                settings["PositionM1Ch7"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM1[7])
                settings["PositionM1Ch8"].Value = posTrace;

            else if (cursorSel == graphicPosTraceM2[0])
                settings["PositionM2Ch1"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM2[1])
                settings["PositionM2Ch2"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM2[2])
                settings["PositionM2Ch3"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM2[3])
                settings["PositionM2Ch4"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM2[4])
                settings["PositionM2Ch5"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM2[5])
                settings["PositionM2Ch6"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM2[6])
                settings["PositionM2Ch7"].Value = posTrace;
            else if (cursorSel == graphicPosTraceM2[7])
                settings["PositionM2Ch8"].Value = posTrace;
        }

        /// <summary>
        /// Formats with two decimal places, rounding the rest; for example, 3.14159 becomes "3.14".
        /// Derived panels can override it to change the format.
        /// </summary>
        protected virtual string CustomFormatFloat(double aDouble){
            return aDouble.ToString("0.00");
        }

        #endregion
    }
}
