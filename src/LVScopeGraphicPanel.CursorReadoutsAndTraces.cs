/*
 * Fills the scope panel's cursor readout labels and builds the per-channel trace objects that
 * those readouts read from. The two vertical cursors are turned into horizontal pixel positions,
 * then into time positions on the axis of the data set being shown (the live active trace, Memory1
 * or Memory2). GetValueFromData then reads each channel's curve at those times. The two horizontal
 * cursors are instead turned into each channel's own vertical-axis values. Both readout methods
 * read XYMode and ZoomPanel from the module form's settings on every call. CreateTraces sizes the
 * per-channel arrays from nbrChannels and InitGraphicChannels then fills them, so the arrays must
 * be created before they are initialised.
 */
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.LVDacEms;
using RaltaLia.LVDacEms.LVEmsCommon;

using RaltaLia.Localization;
using RaltaLia.Settings;

using RaltaLia.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;



namespace RaltaLia.LVDacEms.TallaRel
{   
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer 
    {
        /// <summary>
        /// Works in two steps: a cursor's axis value becomes an image pixel on graphicHAxis, then
        /// that pixel becomes a time on the curve axis of the chosen data set. This way both
        /// cursors are read against one pixel grid even when data sets use different time scales.
        /// Every label write here goes through LVThreadSafe.SetText.
        /// </summary>
        private void UpdateVerticalCursorsData()
        {


            // Settings are fetched from the module form on each call rather than kept, so a change
            // to XYMode, ZoomPanel, CurrentData or TimeUnits shows on the next refresh.
            LVModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm emsFrm = (TallaRelModuleFrm)module.ModuleForm;
            TallaRelNewSettings newSettings = emsFrm.NewSettings;


            // Get Settings
            LVEmsScope.OnOffEnumFullText xymode = (LVEmsScope.OnOffEnumFullText)newSettings["XYMode"].Value;
            LVEmsScope.OnOffEnumFullText zoomOn = (LVEmsScope.OnOffEnumFullText)newSettings["ZoomPanel"].Value;
            TallaRelNewSettings.CurrentDataEnum currentData = (TallaRelNewSettings.CurrentDataEnum)newSettings["CurrentData"].Value;

            float dataC1;
            float dataC2;
            float timePos1, timePos2;


            TallaRelNewSettings.TimeUnitsEnum timeUnits = (TallaRelNewSettings.TimeUnitsEnum)newSettings["TimeUnits"].Value;

            // get pixel position of the 2 vertical cursors
            int position1;
            int position2;
            // With the zoom panel on, the zoom cursors are read instead of the main ones; both
            // pairs are converted with the same graphicHAxis.
            if (zoomOn == LVEmsScope.OnOffEnumFullText.Off)
            {
                position1 = graphicHAxis.GetImgDataFromAxisData(verticalCursor1.Position);
                position2 = graphicHAxis.GetImgDataFromAxisData(verticalCursor2.Position);
            }
            else
            {
                position1 = graphicHAxis.GetImgDataFromAxisData(zoomVerticalCursor1.Position);
                position2 = graphicHAxis.GetImgDataFromAxisData(zoomVerticalCursor2.Position);
            }

            //Get channel data at each cursor position
            switch (currentData)
            {
                // Each memory set has one horizontal axis. Any other CurrentData value is treated
                // as live data and uses the axis of the active persistence trace, taken from the
                // zoom axis array when zoomed.
                case TallaRelNewSettings.CurrentDataEnum.Memory1:
                    timePos1 = curveHM1Axis.GetAxisDataFromImgData(position1);
                    timePos2 = curveHM1Axis.GetAxisDataFromImgData(position2);
                    break;
                case TallaRelNewSettings.CurrentDataEnum.Memory2:
                    timePos1 = curveHM2Axis.GetAxisDataFromImgData(position1);
                    timePos2 = curveHM2Axis.GetAxisDataFromImgData(position2);
                    break;
                default:
                    if (zoomOn == LVEmsScope.OnOffEnumFullText.Off)
                    {
                        timePos1 = curveHAxis[traceActive].GetAxisDataFromImgData(position1);
                        timePos2 = curveHAxis[traceActive].GetAxisDataFromImgData(position2);
                    }
                    else
                    {
                        timePos1 = zoomCurveHAxis[traceActive].GetAxisDataFromImgData(position1);
                        timePos2 = zoomCurveHAxis[traceActive].GetAxisDataFromImgData(position2);
                    }
                    break;
            }



            // In normal mode each of the eight channel rows gets the value at cursor 1, the value
            // at cursor 2 and cursor 2 minus cursor 1, all with two decimals; values 1.25 and 3.75
            // show 1.25, 3.75 and 2.50. Channels 0 to 7 are always read, so on live data CurveCh
            // must return an array for each of them.
            if (xymode == LVEmsScope.OnOffEnumFullText.Off)
            {
                // The zoom flag only matters for live data; GetValueFromData ignores it for the
                // memory sets.
                dataC1 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 0, timePos1);
          
                dataC2 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 0, timePos2);
                LVThreadSafe.SetText(labelCh1C1, dataC1.ToString("0.00"));
                LVThreadSafe.SetText(labelCh1C2, dataC2.ToString("0.00"));
                LVThreadSafe.SetText(labelCh1Diff, (dataC2 - dataC1).ToString("0.00"));

                dataC1 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On ), currentData, 1, timePos1);
                dataC2 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 1, timePos2);
                LVThreadSafe.SetText(labelCh2C1, dataC1.ToString("0.00"));
                LVThreadSafe.SetText(labelCh2C2, dataC2.ToString("0.00"));
                LVThreadSafe.SetText(labelCh2Diff, (dataC2 - dataC1).ToString("0.00"));

                dataC1 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 2, timePos1);
                dataC2 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 2, timePos2);
                LVThreadSafe.SetText(labelCh3C1, dataC1.ToString("0.00"));
                LVThreadSafe.SetText(labelCh3C2, dataC2.ToString("0.00"));
                LVThreadSafe.SetText(labelCh3Diff, (dataC2 - dataC1).ToString("0.00"));

                dataC1 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 3, timePos1);
                dataC2 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 3, timePos2);
                LVThreadSafe.SetText(labelCh4C1, dataC1.ToString("0.00"));
                LVThreadSafe.SetText(labelCh4C2, dataC2.ToString("0.00"));
                LVThreadSafe.SetText(labelCh4Diff, (dataC2 - dataC1).ToString("0.00"));

                dataC1 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 4, timePos1);
                dataC2 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 4, timePos2);
                LVThreadSafe.SetText(labelCh5C1, dataC1.ToString("0.00"));
                LVThreadSafe.SetText(labelCh5C2, dataC2.ToString("0.00"));
                LVThreadSafe.SetText(labelCh5Diff, (dataC2 - dataC1).ToString("0.00"));

                dataC1 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 5, timePos1);
                dataC2 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 5, timePos2);
                LVThreadSafe.SetText(labelCh6C1, dataC1.ToString("0.00"));
                LVThreadSafe.SetText(labelCh6C2, dataC2.ToString("0.00"));
                LVThreadSafe.SetText(labelCh6Diff, (dataC2 - dataC1).ToString("0.00"));

                dataC1 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 6, timePos1);
                dataC2 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 6, timePos2);
                LVThreadSafe.SetText(labelCh7C1, dataC1.ToString("0.00"));
                LVThreadSafe.SetText(labelCh7C2, dataC2.ToString("0.00"));
                LVThreadSafe.SetText(labelCh7Diff, (dataC2 - dataC1).ToString("0.00"));

                dataC1 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 7, timePos1);
                dataC2 = GetValueFromData((zoomOn == LVEmsScope.OnOffEnumFullText.On), currentData, 7, timePos2);
                LVThreadSafe.SetText(labelCh8C1, dataC1.ToString("0.00"));
                LVThreadSafe.SetText(labelCh8C2, dataC2.ToString("0.00"));
                LVThreadSafe.SetText(labelCh8Diff, (dataC2 - dataC1).ToString("0.00"));


                // Get Time position in s
                float time1;
                float time2;

                // Time in seconds is the cursor's fraction of the horizontal axis span times the
                // acquired window, which is the last acquisition's time base per division times
                // the division count. For example, a span of 10, tbOfLastAcq of 0.001 and 10
                // divisions give a 0.01 s window, so a cursor at 2.5 reads 0.0025 s.
                if (zoomOn == LVEmsScope.OnOffEnumFullText.Off)
                {
                    time1 = (verticalCursor1.Position / (graphicHAxis.Max - graphicHAxis.Min))
                            * (tbOfLastAcq * (float)graphicGrid.VerticalDivisionNb);
                    time2 = (verticalCursor2.Position / (graphicHAxis.Max - graphicHAxis.Min))
                            * (tbOfLastAcq * (float)graphicGrid.VerticalDivisionNb);
                }
                else
                {
                    // When zoomed, the main cursors bound the zoomed window and the zoom cursors
                    // are placed as a fraction inside it. With main cursors at 0.002 s and 0.006
                    // s, a zoom cursor halfway along the axis reads 0.5 × 0.004 + 0.002 = 0.004 s.
                    float time1Temp, time2Temp;

                    time1Temp = (verticalCursor1.Position / (graphicHAxis.Max - graphicHAxis.Min))
                            * (tbOfLastAcq * (float)graphicGrid.VerticalDivisionNb);
                    time2Temp = (verticalCursor2.Position / (graphicHAxis.Max - graphicHAxis.Min))
                            * (tbOfLastAcq * (float)graphicGrid.VerticalDivisionNb);

                    time1 = (zoomVerticalCursor1.Position / (graphicHAxis.Max - graphicHAxis.Min))
                            * (time2Temp - time1Temp) + time1Temp;
                    time2 = (zoomVerticalCursor2.Position / (graphicHAxis.Max - graphicHAxis.Min))
                            * (time2Temp - time1Temp) + time1Temp;
                }

                // time1 and time2 are still in seconds here. Only the Seconds branch rescales
                // them, so Degrees and Hertz both work from seconds.
                switch (timeUnits)
                {
                    case TallaRelNewSettings.TimeUnitsEnum.Seconds:

                        string timeTitle = Resources.Translation.Strings.TimeUnitsSeconds;

                        // The scale comes from the time base, not the cursor times, so both
                        // cursors and the difference share one unit. A time base of 0.00005 s
                        // multiplies by 1 000 000, 0.01 s multiplies by 1000, and 0.1 s or more
                        // stays in seconds. Each scale appends its own resource suffix to the
                        // title.
                        if (tbOfLastAcq < 100F / 1000000F)
                        { //smaller than 0.0001s
                            time1 *= 1000000;
                            time2 *= 1000000;
                            timeTitle += Resources.Translation.Strings.LKEY_199;
                        }
                        else if (tbOfLastAcq < 100F / 1000F)
                        { //smaller than 0.1s
                            time1 *= 1000;
                            time2 *= 1000;
                            timeTitle += Resources.Translation.Strings.LKEY_200;
                        }
                        else
                        {
                            timeTitle += Resources.Translation.Strings.LKEY_201;
                        }

                        LVThreadSafe.SetText(labelTimeTitle, timeTitle);
                        LVThreadSafe.SetText(labelTimeC1, time1.ToString("0.00"));
                        LVThreadSafe.SetText(labelTimeC2, time2.ToString("0.00"));
                        LVThreadSafe.SetText(labelTimeDiff, (time2 - time1).ToString("0.00"));

                        break;


                    case TallaRelNewSettings.TimeUnitsEnum.Degrees:

                        string temp = Resources.Translation.Strings.TimeUnitsDegrees;
                        temp += "(°)";


                        float network;
                        // Degrees measure against one cycle of the AC network. The two 60 Hz
                        // networks listed use 60, and every other GetACNetwork value uses 50. At
                        // 50 Hz, 0.005 s becomes 0.005 × 50 × 360 = 90.00 degrees.
                        if ((emsFrm.GetACNetwork() == LVEmsGlobal.ACNetwork.ac208V60Hz)
                            || (emsFrm.GetACNetwork() == LVEmsGlobal.ACNetwork.ac120V60Hz))
                            network = 60;
                        else
                            network = 50;

                        LVThreadSafe.SetText(labelTimeTitle, temp);
                        LVThreadSafe.SetText(labelTimeC1, (time1 * network * 360).ToString("0.00"));
                        LVThreadSafe.SetText(labelTimeC2, (time2 * network * 360).ToString("0.00"));
                        LVThreadSafe.SetText(labelTimeDiff, ((time2 - time1) * network * 360).ToString("0.00"));

                        break;

                    // Hertz gives no per-cursor value, only the reciprocal of the time between the
                    // cursors: cursors 0.02 s apart read 50.00. Coincident cursors would divide by
                    // zero, so that case shows "?". If cursor 2 is left of cursor 1, the frequency
                    // is negative.
                    case TallaRelNewSettings.TimeUnitsEnum.Hertz:

                        temp = Resources.Translation.Strings.TimeUnitsHertz;
                        temp += "(Hz)";

                        LVThreadSafe.SetText(labelTimeTitle, temp);
                        LVThreadSafe.SetText(labelTimeC1, "-");
                        LVThreadSafe.SetText(labelTimeC2, "-");
                        if ((time2 - time1) != 0)
                            LVThreadSafe.SetText(labelTimeDiff, (1 / (time2 - time1)).ToString("0.00"));
                        else
                            LVThreadSafe.SetText(labelTimeDiff, "?");

                        break;
                }
            }
            else
            {
                // In XY mode only the first row is used, showing the two horizontal-axis positions
                // found above and their difference. Every other channel row and the time values
                // are blanked, and labelTimeTitle keeps its previous text.
                LVThreadSafe.SetText(labelCh1C1, timePos1.ToString("0.00"));
                LVThreadSafe.SetText(labelCh1C2, timePos2.ToString("0.00"));
                LVThreadSafe.SetText(labelCh1Diff, (timePos2 - timePos1).ToString("0.00"));

                LVThreadSafe.SetText(labelCh2C1, "");
                LVThreadSafe.SetText(labelCh2C2, "");
                LVThreadSafe.SetText(labelCh2Diff, "");

                LVThreadSafe.SetText(labelCh3C1, "");
                LVThreadSafe.SetText(labelCh3C2, "");
                LVThreadSafe.SetText(labelCh3Diff, "");

                LVThreadSafe.SetText(labelCh4C1, "");
                LVThreadSafe.SetText(labelCh4C2, "");
                LVThreadSafe.SetText(labelCh4Diff, "");

                LVThreadSafe.SetText(labelCh5C1, "");
                LVThreadSafe.SetText(labelCh5C2, "");
                LVThreadSafe.SetText(labelCh5Diff, "");

                LVThreadSafe.SetText(labelCh6C1, "");
                LVThreadSafe.SetText(labelCh6C2, "");
                LVThreadSafe.SetText(labelCh6Diff, "");

                LVThreadSafe.SetText(labelCh7C1, "");
                LVThreadSafe.SetText(labelCh7C2, "");
                LVThreadSafe.SetText(labelCh7Diff, "");

                LVThreadSafe.SetText(labelCh8C1, "");
                LVThreadSafe.SetText(labelCh8C2, "");
                LVThreadSafe.SetText(labelCh8Diff, "");

                LVThreadSafe.SetText(labelTimeC1, "");
                LVThreadSafe.SetText(labelTimeC2, "");
                LVThreadSafe.SetText(labelTimeDiff, "");

            }
        }

        /// <summary>
        /// Returns channel ch's Y value at horizontal position pos, with the curve picked by data
        /// set. Memory1 and Memory2 use their stored per-channel curve and ignore zoom. Live data
        /// uses the channel's active persistence trace, taken from zoomCurveCh when zoom is true
        /// and from CurveCh otherwise. The result of GetYAtXPosition is cast to float.
        /// </summary>
        private float GetValueFromData(bool zoom, TallaRelNewSettings.CurrentDataEnum data, int ch,  float pos)
        {
            float temp;
            switch (data)
            {
                case TallaRelNewSettings.CurrentDataEnum.Memory1:
                    temp = (float)curveM1Ch[ch].GetYAtXPosition(pos);
                    break;
                case TallaRelNewSettings.CurrentDataEnum.Memory2:
                    temp = (float)curveM2Ch[ch].GetYAtXPosition(pos);
                    break;
                default:
                    if (zoom)
                    {
                        // zoomCurveCh entries are cast back to a curve array before indexing by
                        // traceActive, the same way CurveCh casts curveCh entries.
                        temp = (float)((LVGraphicPointCurve[])zoomCurveCh[ch])[traceActive].GetYAtXPosition(pos);
                    }
                    else
                    {
                        temp = (float)CurveCh(ch)[traceActive].GetYAtXPosition(pos);
                    }
                    break;

            }

            return temp;
           
        }


        /// <summary>
        /// Reads the two horizontal cursors as levels rather than times. Each cursor's axis value
        /// becomes a pixel row on graphicVAxis, and each channel's own vertical axis turns that row
        /// into a value in that channel's scale, so one cursor line gives a different reading per
        /// channel. Unlike the vertical method it sets Text directly, so it has to run on the
        /// thread that owns the labels. Derived panels may override it.
        /// </summary>
        protected virtual void UpdateHorizontalCursorsData()
        {
            LVModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm emsFrm = (TallaRelModuleFrm)module.ModuleForm;
            TallaRelNewSettings newSettings = emsFrm.NewSettings;
            
            LVEmsScope.OnOffEnumFullText xymode, zoomOn;

            // Get Settings
            xymode = (LVEmsScope.OnOffEnumFullText)newSettings["XYMode"].Value;
            zoomOn = (LVEmsScope.OnOffEnumFullText)newSettings["ZoomPanel"].Value;

            // Eight slots are allocated whatever nbrChannels is, but only the first nbrChannels
            // are filled. Any leftover slot stays 0 and is still shown below as 0.00.
            float[] chDataUp = new float[8];
            float[] chDataDown = new float[8];

            int position1;
            int position2;


            if (zoomOn == LVEmsScope.OnOffEnumFullText.Off)
            {
                position1 = graphicVAxis.GetImgDataFromAxisData(horizontalCursor1.Position);
                for (int i = 0; i < nbrChannels; i++)
                {
                    chDataUp[i] = curveVAxis[i].GetAxisDataFromImgData(position1);
                }

                position2 = graphicVAxis.GetImgDataFromAxisData(horizontalCursor2.Position);
                for (int i = 0; i < nbrChannels; i++)
                {
                    chDataDown[i] = curveVAxis[i].GetAxisDataFromImgData(position2);
                }
            }
            else
            {
                // Zoom cursors are converted with the same graphicVAxis, but their values come
                // from the zoom vertical axes.
                position1 = graphicVAxis.GetImgDataFromAxisData(zoomHorizontalCursor1.Position);
                for (int i = 0; i < nbrChannels; i++)
                {
                    chDataUp[i] = zoomCurveVAxis[i].GetAxisDataFromImgData(position1);
                }

                position2 = graphicVAxis.GetImgDataFromAxisData(zoomHorizontalCursor2.Position);
                for (int i = 0; i < nbrChannels; i++)
                {
                    chDataDown[i] = zoomCurveVAxis[i].GetAxisDataFromImgData(position2);
                }
            }

            // Each difference is the second cursor minus the first. In XY mode only the first row
            // is blanked; rows 2 to 8 are still filled.
            if (xymode == LVEmsScope.OnOffEnumFullText.Off)
            {
                labelCh1C1.Text = chDataUp[0].ToString("0.00");
                labelCh1C2.Text = chDataDown[0].ToString("0.00");
                labelCh1Diff.Text = (chDataDown[0] - chDataUp[0]).ToString("0.00");
            }
            else
            {
                labelCh1C1.Text = "";
                labelCh1C2.Text = "";
                labelCh1Diff.Text = "";
            }

            labelCh2C1.Text = chDataUp[1].ToString("0.00");
            labelCh2C2.Text = chDataDown[1].ToString("0.00");
            labelCh2Diff.Text = (chDataDown[1] - chDataUp[1]).ToString("0.00");

            labelCh3C1.Text = chDataUp[2].ToString("0.00");
            labelCh3C2.Text = chDataDown[2].ToString("0.00");
            labelCh3Diff.Text = (chDataDown[2] - chDataUp[2]).ToString("0.00");

            labelCh4C1.Text = chDataUp[3].ToString("0.00");
            labelCh4C2.Text = chDataDown[3].ToString("0.00");
            labelCh4Diff.Text = (chDataDown[3] - chDataUp[3]).ToString("0.00");

            labelCh5C1.Text = chDataUp[4].ToString("0.00");
            labelCh5C2.Text = chDataDown[4].ToString("0.00");
            labelCh5Diff.Text = (chDataDown[4] - chDataUp[4]).ToString("0.00");

            labelCh6C1.Text = chDataUp[5].ToString("0.00");
            labelCh6C2.Text = chDataDown[5].ToString("0.00");
            labelCh6Diff.Text = (chDataDown[5] - chDataUp[5]).ToString("0.00");

            labelCh7C1.Text = chDataUp[6].ToString("0.00");
            labelCh7C2.Text = chDataDown[6].ToString("0.00");
            labelCh7Diff.Text = (chDataDown[6] - chDataUp[6]).ToString("0.00");

            labelCh8C1.Text = chDataUp[7].ToString("0.00");
            labelCh8C2.Text = chDataDown[7].ToString("0.00");
            labelCh8Diff.Text = (chDataDown[7] - chDataUp[7]).ToString("0.00");


            // Horizontal cursors carry no time, so the time values are cleared on every call.
            labelTimeC1.Text = "";
            labelTimeC2.Text = "";
            labelTimeDiff.Text = "";
        }


        /// <summary>
        /// Replaces the channel structures with fresh objects. curveCh is cleared and gets, per
        /// channel, an array of NBR_TRACE_MAX_PERSISTENCE new curves. Each persistence slot gets
        /// new XY curves and a horizontal axis, and every per-channel memory curve, axis, triangle
        /// cursor and cursor is recreated. All selection flags and memory on flags are reset to
        /// false. The per-channel arrays written here are allocated by CreateTraces, so it must run
        /// first with the same nbrChannels.
        /// </summary>
        protected void InitGraphicChannels()
        {

            curveCh.Clear();
            for(int i=0;i<nbrChannels;i++)
            {
                curveCh.Add(new LVGraphicPointCurve[NBR_TRACE_MAX_PERSISTENCE]);
                for (int j = 0; j < NBR_TRACE_MAX_PERSISTENCE; j++)
                    ((LVGraphicPointCurve[])curveCh[i])[j] = new LVGraphicPointCurve();
            }

            
            for (int i = 0; i < NBR_TRACE_MAX_PERSISTENCE; i++)
            {
                curveXY[i] = new LVGraphicPointCurve();
                curveM1XY[i] = new LVGraphicPointCurve();
                curveM2XY[i] = new LVGraphicPointCurve();
                curveHAxis[i] = new LVGraphicLinAxis();
            }
            // curveVAxis gets one more entry than there are channels, matching the nbrChannels + 1
            // size it is given in CreateTraces.
            for (int i = 0; i < nbrChannels + 1; i++)
                curveVAxis[i] = new LVGraphicLinAxis();


            for (int i = 0; i < nbrChannels; i++)
            {
                curveM1Ch[i] = new LVGraphicPointCurve();
                curveM2Ch[i] = new LVGraphicPointCurve();           

                curveVM1Axis[i] = new LVGraphicLinAxis();
                curveVM2Axis[i] = new LVGraphicLinAxis();

                graphicPosTrace[i] = new LVGraphicLinTriangleCursor(15,7);
                graphicPosTraceM1[i] = new LVGraphicLinTriangleCursor(15, 7);
                graphicPosTraceM2[i] = new LVGraphicLinTriangleCursor(15, 7);

                posTraceCursor[i] = new LVGraphicCursor();
                posTraceCursorM1[i] = new LVGraphicCursor();
                posTraceCursorM2[i] = new LVGraphicCursor();

                posTraceCursorSelected[i] = false;
                posTraceCursorM1Selected[i] = false;
                posTraceCursorM2Selected[i] = false;

                m1ChOn[i] = false;
                m2ChOn[i] = false;
            }
        }

        /// <summary>
        /// Allocates the per-channel arrays sized from the current nbrChannels; every element is
        /// null until InitGraphicChannels fills it. Calling this again replaces the arrays, so the
        /// curves, cursors and flags they held are no longer reachable through these fields.
        /// </summary>
        protected void CreateTraces()
        {
             curveM1Ch =new LVGraphicPointCurve[nbrChannels];
             curveM2Ch  = new LVGraphicPointCurve[nbrChannels];
             graphicPosTrace = new LVGraphicLinTriangleCursor[nbrChannels];
                graphicPosTraceM1 = new LVGraphicLinTriangleCursor[nbrChannels];
                graphicPosTraceM2 = new LVGraphicLinTriangleCursor[nbrChannels];

                posTraceCursor= new LVGraphicCursor[nbrChannels];
                posTraceCursorM1 = new LVGraphicCursor[nbrChannels];
                posTraceCursorM2 = new LVGraphicCursor[nbrChannels];

                 posTraceCursorSelected= new bool[nbrChannels];
                 posTraceCursorM1Selected= new bool[nbrChannels];
                 posTraceCursorM2Selected= new bool[nbrChannels]; 
                 curveVAxis=new LVGraphicLinAxis[nbrChannels + 1];
                 curveVM1Axis = new LVGraphicLinAxis[nbrChannels];
                 curveVM2Axis = new LVGraphicLinAxis[nbrChannels];
                 m1ChOn= new bool[nbrChannels];
                 m2ChOn= new bool[nbrChannels];
        }
        /// <summary>
        /// Returns the curve of the active persistence trace for a channel. It returns null when
        /// CurveCh has no array for that channel, which happens for any index below 0 or above
        /// nbrChannels - 1.
        /// </summary>
        public LVGraphicPointCurve ActiveChannelData(int channel)
        {
            if ((CurveCh(channel) == null) || (channel > CurveCh(channel).Length) || (channel < 0))
                return null;
            
            return  CurveCh(channel)[traceActive];

        }

        /// <summary>
        /// Only indices 0 to nbrChannels - 1 are valid; anything else gives null. The entry is cast
        /// back to a curve array because curveCh stores it that way.
        /// </summary>
        protected LVGraphicPointCurve [] CurveCh(int channel)
        {
            if((channel > nbrChannels - 1) || (channel < 0))
                return null;
            return (LVGraphicPointCurve[])curveCh[channel];
        }

        /// <summary>
        /// Builds the frequency title from a base string, a space and a suffix picked by exact
        /// comparison of freqFactor. The values 1 000 000 and 1000 each have their own suffix. Any
        /// other value, including one only nearly equal to those, gets the third suffix.
        /// </summary>
        protected void UpdateFreqTitle(double freqFactor)
        {
            string temp =Resources.Translation.Strings.LKEY_136 + " ";
            if (freqFactor == 1000000)
                temp += Resources.Translation.Strings.LKEY_202;
            else if (freqFactor == 1000)
                temp += Resources.Translation.Strings.LKEY_203;
            else
                temp += Resources.Translation.Strings.LKEY_204;

            LVThreadSafe.SetText(labelFreqTitle, temp);
        }
    }
}
