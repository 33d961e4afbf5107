// Stand-in for the docking library (WeifenLuo.WinFormsUI.Docking): the enums DockAreas, DockState and
// DocumentStyle, with the members that TallaRel uses (plus the other docked sides, which the stand-in also hosts).
using System;

namespace WeifenLuo.WinFormsUI.Docking
{
	/// <summary>Where a content may be placed.</summary>
	[Flags]
	public enum DockAreas
	{
		Float = 1,
		DockLeft = 2,
		DockRight = 4,
		DockTop = 8,
		DockBottom = 16,
		Document = 32
	}

	/// <summary>Where a content is placed.</summary>
	public enum DockState
	{
		Float,
		Document,
		DockLeft,
		DockRight,
		DockTop,
		DockBottom
	}

	/// <summary>How documents are shown; the stand-in always fills the free space with them.</summary>
	public enum DocumentStyle
	{
		DockingSdi
	}
}
