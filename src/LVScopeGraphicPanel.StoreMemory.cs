/*
 * Saves the live scope display into one of two memory slots. memNo 0 fills slot M1, and any other
 * value fills the curves and cursors of slot M2. For each channel, it copies the trace cursor
 * position and resamples the active trace into the slot's curve. It then binds that curve to the
 * slot's axes and adds it to the graphic panel. Finally, it records the slot's trigger position
 * from CalculTrig and a per-channel on flag from the input settings.
 */
using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using RaltaLia.Settings;

namespace RaltaLia.LVDacEms.TallaRel
{
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
    {
        /// <summary>
        /// Copie les traces actives dans une memoire
        /// </summary>
        /// <param name="memNo">Numero de la memoire</param>
        public void StoreMemory(int memNo)
        {
            LVModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)(module.ModuleForm);
            TallaRelNewSettings settings = moduleForm.NewSettings;
            // Both arrays are sized by nbrChannels, but indexes 0 to 7 are written below, so
            // nbrChannels must be at least eight.
            LVEmsScope.Input[] inputs = new LVEmsScope.Input[nbrChannels];
            LVGraphicPointCurve[] channels = new LVGraphicPointCurve[nbrChannels];
            float tracePos;

            for (int i = 0; i < nbrChannels; i++)
            {
                channels[i] = new LVGraphicPointCurve();
                channels[i] = (memNo == 0) ? curveM1Ch[i] : curveM2Ch[i];
            }
            // Channel i reads its input from setting Ch(i + 1)Input.
            inputs[0] = (LVEmsScope.Input)settings["Ch1Input"].Value;
            inputs[1] = (LVEmsScope.Input)settings["Ch2Input"].Value;
            inputs[2] = (LVEmsScope.Input)settings["Ch3Input"].Value;
            inputs[3] = (LVEmsScope.Input)settings["Ch4Input"].Value;
            inputs[4] = (LVEmsScope.Input)settings["Ch5Input"].Value;
            inputs[5] = (LVEmsScope.Input)settings["Ch6Input"].Value;
            inputs[6] = (LVEmsScope.Input)settings["Ch7Input"].Value;
            inputs[7] = (LVEmsScope.Input)settings["Ch8Input"].Value;

            for (int i = 0; i < nbrChannels; i++)
            {
                //copie du curseur de cette memoire
                if (memNo == 0)
                {
                    // The live cursor position goes to both the memory's position marker and its
                    // cursor, so the memory keeps the offset in force at store time.
                    graphicPosTraceM1[i].MoveabledPos = graphicPosTrace[i].MoveabledPos;
                    posTraceCursorM1[i].Position = graphicPosTrace[i].MoveabledPos;
                    // The cursor position is divided by the axis span (Max − Min), then Min is
                    // added: with Min 0 and Max 10, a cursor at 5 gives 0.5.
                    tracePos = (float)(graphicPosTraceM1[i].MoveabledPos / (((LVGraphicAxis)graphicPosTraceM1[i].MoveabledAxis).Max - ((LVGraphicAxis)graphicPosTraceM1[i].MoveabledAxis).Min) + ((LVGraphicAxis)graphicPosTraceM1[i].MoveabledAxis).Min);
                    StoreTracePosition(graphicPosTraceM1[i], tracePos);
                }
                else
                {
                    graphicPosTraceM2[i].MoveabledPos = graphicPosTrace[i].MoveabledPos;
                    posTraceCursorM2[i].Position = graphicPosTrace[i].MoveabledPos;
                    // Same scaling as for M1, using the M2 cursor's axis.
                    tracePos = (float)(graphicPosTraceM2[i].MoveabledPos / (((LVGraphicAxis)graphicPosTraceM2[i].MoveabledAxis).Max - ((LVGraphicAxis)graphicPosTraceM2[i].MoveabledAxis).Min) + ((LVGraphicAxis)graphicPosTraceM2[i].MoveabledAxis).Min);
                    StoreTracePosition(graphicPosTraceM2[i], tracePos);
                }

                //copie des données de la trace activée
                float y;
                channels[i].ClearData();
                // Samples the active trace at integer x positions 0 to nbrAcqPoints − 1, so the
                // stored curve gets one point per acquisition point.
                for (int j = 0; j < nbrAcqPoints; j++)
                {
                    y = ((LVGraphicCurve)CurveCh(i)[traceActive]).GetYAtXPosition((float)j);
                    channels[i].AddData((float)j, y);
                }
                // Each slot has one horizontal axis shared by all channels and one vertical axis
                // per channel.
                channels[i].HorizontalAxis = (LVGraphicAxis)((memNo == 0) ? curveHM1Axis : curveHM2Axis);
                channels[i].VerticalAxis = (LVGraphicAxis)((memNo == 0) ? curveVM1Axis[i] : curveVM2Axis[i]);
                graphicPanel.AddDrawableToPanel(channels[i]);

            }
            if (memNo == 0)
            {
                posTrigM1 = CalculTrig();
                for (int i = 0; i < nbrChannels; i++)
                {
                    // A channel counts as on in this memory only when its input setting at store
                    // time is not none.
                    m1ChOn[i] = (inputs[i] != LVEmsScope.Input.none);
                }
            }
            else
                if (memNo == 1)
                {
                    // Only memNo 1 reaches here, so other non-zero values update M2's curves and
                    // cursors above but leave its trigger position and channel flags unchanged.
                    posTrigM2 = CalculTrig();
                    for (int i = 0; i < nbrChannels; i++)
                    {
                        m2ChOn[i] = (inputs[i] != LVEmsScope.Input.none);
                    }
                }
        }
    }
}
