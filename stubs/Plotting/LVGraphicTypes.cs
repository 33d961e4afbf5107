// Stand-in for the plotting library (RaltaLia.Windows.Forms graphic panel): the Orientation enum, the mouse
// event delegates of LVGraphicPanel, the empty Cursor class (only named by a using alias in the program) and
// the base class of everything an LVGraphicPanel draws.
using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Axis direction, and the area a drawable goes to in LVGraphicPanel.AddDrawableToPanel:
	/// Undefined = centre, Vertical = right (east) side, VerticalInverted = left (west) side,
	/// HorizontalInverted = bottom (south) side, Horizontal = top (north) side.
	/// </summary>
	public enum Orientation
	{
		Undefined,
		Horizontal,
		HorizontalInverted,
		Vertical,
		VerticalInverted
	}

	/// <summary>Mouse down in an area: coordinates relative to that area, and the drawables hit there.</summary>
	public delegate void ObjectClick(object sender, int x, int y, LVGraphicDrawable[] obj);

	/// <summary>Mouse drag after a mouse down in an area: coordinates relative to that area.</summary>
	public delegate void ObjectMove(object sender, int x, int y);

	/// <summary>Mouse up after a mouse down in an area.</summary>
	public delegate void ObjectMouseUp();

	/// <summary>Named only by a using alias in the program; nothing uses it.</summary>
	public class Cursor
	{
	}

	/// <summary>The areas of an LVGraphicPanel.</summary>
	internal enum PanelArea
	{
		Center,
		North,
		South,
		East,
		West
	}

	/// <summary>Base of everything an LVGraphicPanel draws.</summary>
	public abstract class LVGraphicDrawable
	{
		/// <summary>The panel and area this drawable was last added to; axes map over that area's size.</summary>
		internal LVGraphicPanel OwnerPanel;
		internal PanelArea OwnerArea;

		public bool DoDraw { get; set; } = true;
		public Color ItemColor { get; set; } = Color.White;

		internal Size OwnerSize
		{
			get { return OwnerPanel == null ? Size.Empty : OwnerPanel.AreaBounds(OwnerArea).Size; }
		}

		/// <summary>Draws into an area whose top-left corner is (0,0) and whose size is area.</summary>
		internal abstract void Draw(Graphics g, Size area, PanelArea where, LVGraphicPanel panel);

		/// <summary>True when (x,y), relative to the area, is on this drawable.</summary>
		internal virtual bool HitTest(int x, int y, Size area, PanelArea where)
		{
			return false;
		}

		/// <summary>Keeps a coordinate within what GDI+ can draw.</summary>
		internal static float Safe(float v)
		{
			if (float.IsNaN(v))
				return 0f;
			return v > 100000f ? 100000f : v < -100000f ? -100000f : v;
		}
	}
}
