/*
 * Places the trigger-level marker on the scope graphic at the height of the trigger level on the
 * selected source channel's vertical axis. The level is turned into a fraction of that channel's
 * axis range, clamped to 0–1, then mapped onto the marker's own movable axis. A level outside the
 * visible range turns the marker red and pins it to the nearest edge. Settings are read from the
 * module form, and the panel is repainted afterwards.
 */
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Acq;
using System.Windows.Forms;
using System.Drawing;

namespace RaltaLia.LVDacEms.TallaRel
{
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{
        protected virtual void UpdateTrigLevelPosition()
        {
            TallaRelModule mod = TallaRel.GetApp().Module;
            TallaRelModuleFrm modFrm = (TallaRelModuleFrm)mod.ModuleForm;

            TallaRelNewSettings s = modFrm.NewSettings;
            TallaRelColorSettings cs = TallaRel.GetApp().Module.ColorSettings;

            TallaRelNewSettings.SourceEnum src =
                (TallaRelNewSettings.SourceEnum)s["TrigSource"].Value;
            
            float level = (float)s["TrigLevel"].Value;

            float relPos;
            // Fraction of the source channel's axis range, e.g. level 2.5 on an axis from -5 to 5
            // gives (2.5 + 5) / 10 = 0.75.
            if (src == TallaRelNewSettings.SourceEnum.Ch1)
                relPos = (level - curveVAxis[0].Min) / (curveVAxis[0].Max - curveVAxis[0].Min);
            else if (src == TallaRelNewSettings.SourceEnum.Ch2)
                relPos = (level - curveVAxis[1].Min) / (curveVAxis[1].Max - curveVAxis[1].Min);
            else if (src == TallaRelNewSettings.SourceEnum.Ch3)
                relPos = (level - curveVAxis[2].Min) / (curveVAxis[2].Max - curveVAxis[2].Min);
            else if (src == TallaRelNewSettings.SourceEnum.Ch4)
                relPos = (level - curveVAxis[3].Min) / (curveVAxis[3].Max - curveVAxis[3].Min);
            else if (src == TallaRelNewSettings.SourceEnum.Ch5)
                relPos = (level - curveVAxis[4].Min) / (curveVAxis[4].Max - curveVAxis[4].Min);
            else if (src == TallaRelNewSettings.SourceEnum.Ch6)
                relPos = (level - curveVAxis[5].Min) / (curveVAxis[5].Max - curveVAxis[5].Min);
            else if (src == TallaRelNewSettings.SourceEnum.Ch7)
                relPos = (level - curveVAxis[6].Min) / (curveVAxis[6].Max - curveVAxis[6].Min);
            else if (src == TallaRelNewSettings.SourceEnum.Ch8)
                relPos = (level - curveVAxis[7].Min) / (curveVAxis[7].Max - curveVAxis[7].Min);
            else
                return;

            // Clamping keeps the marker inside the panel, and red shows that the real level lies
            // beyond the visible range.
            if (relPos > 1)
            {
                relPos = 1;
                graphicTrigLevel.ItemColor = Color.Red;
            }
            else if (relPos < 0)
            {
                relPos = 0;
                graphicTrigLevel.ItemColor = Color.Red;
            }
            else
            {
                // An in-range level takes the configured axis colour, which also clears an earlier
                // red.
                graphicTrigLevel.ItemColor = (Color)cs[TallaRelColorSettings.Setting.AxisColor].Value;
            }

            // The fraction is mapped onto the marker's movable axis, e.g. 0.75 on a 0–200 axis
            // gives 150.
            graphicTrigLevel.MoveabledPos = relPos * (graphicTrigLevel.MoveabledAxis.Max - graphicTrigLevel.MoveabledAxis.Min) +
                graphicTrigLevel.MoveabledAxis.Min;
            // Repaints so the new position and colour are shown at once.
            graphicPanel.Refresh();
        }
	}
}
