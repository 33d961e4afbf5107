// Stand-in for the docking library (WeifenLuo.WinFormsUI.Docking): the skin and gradient classes. They only
// hold the values the designer code assigns; the stand-in DockPanel draws no tabs or captions.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WeifenLuo.WinFormsUI.Docking
{
	public class DockPanelGradient
	{
		public Color StartColor { get; set; } = SystemColors.Control;
		public Color EndColor { get; set; } = SystemColors.Control;
		public LinearGradientMode LinearGradientMode { get; set; } = LinearGradientMode.Horizontal;
	}

	public class TabGradient : DockPanelGradient
	{
		public Color TextColor { get; set; } = SystemColors.ControlText;
	}

	public class DockPaneStripGradient
	{
		public TabGradient ActiveTabGradient { get; set; } = new TabGradient();
		public TabGradient InactiveTabGradient { get; set; } = new TabGradient();
		public DockPanelGradient DockStripGradient { get; set; } = new DockPanelGradient();
	}

	public class DockPaneStripToolWindowGradient : DockPaneStripGradient
	{
		public TabGradient ActiveCaptionGradient { get; set; } = new TabGradient();
		public TabGradient InactiveCaptionGradient { get; set; } = new TabGradient();
	}

	public class DockPaneStripSkin
	{
		public DockPaneStripGradient DocumentGradient { get; set; } = new DockPaneStripGradient();
		public DockPaneStripToolWindowGradient ToolWindowGradient { get; set; } = new DockPaneStripToolWindowGradient();
	}

	public class AutoHideStripSkin
	{
		public DockPanelGradient DockStripGradient { get; set; } = new DockPanelGradient();
		public TabGradient TabGradient { get; set; } = new TabGradient();
	}

	public class DockPanelSkin
	{
		public AutoHideStripSkin AutoHideStripSkin { get; set; } = new AutoHideStripSkin();
		public DockPaneStripSkin DockPaneStripSkin { get; set; } = new DockPaneStripSkin();
	}
}
