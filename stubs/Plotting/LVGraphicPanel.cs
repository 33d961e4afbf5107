// Stand-in for the plotting library (RaltaLia.Windows.Forms graphic panel): LVGraphicPanel, a Panel with a
// centre drawing area surrounded by north, south, east and west side areas (thickness and colour set by
// properties). It draws its drawables with GDI+, each clipped to its area, raises mouse events per area with
// coordinates relative to that area, and prints the same picture scaled into a rectangle.
//   Areas: west and east span the centre's height, north and south its width (so a side area shares the
//   centre's y or x coordinates); the corners belong to no area.
//   AddDrawableToPanel(d) and Orientation.Undefined: centre; Vertical: east (right); VerticalInverted: west
//   (left); HorizontalInverted: south (bottom); Horizontal: north (top).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	public class LVGraphicPanel : Panel
	{
		private readonly List<LVGraphicDrawable>[] drawables =
		{
			new List<LVGraphicDrawable>(), new List<LVGraphicDrawable>(), new List<LVGraphicDrawable>(),
			new List<LVGraphicDrawable>(), new List<LVGraphicDrawable>()
		};
		private static readonly PanelArea[] areas =
			{ PanelArea.Center, PanelArea.North, PanelArea.South, PanelArea.East, PanelArea.West };

		private int northWidth = 20, southWidth = 20, eastWidth = 20, westWidth = 20;
		private Color mainColor = Color.Black, northColor = Color.Black, southColor = Color.Black,
			eastColor = Color.Black, westColor = Color.Black;
		private PanelArea? pressedArea;
		private Font markerFont;

		public event ObjectClick CenterPanelObjMouseDown;
		public event ObjectMove CenterPanelObjMove;
		public event ObjectMouseUp CenterPanelObjMouseUp;
		public event ObjectClick LeftPanelObjMouseDown;
		public event ObjectMove LeftPanelObjMove;
		public event ObjectMouseUp LeftPanelObjMouseUp;
		public event ObjectClick RightPanelObjMouseDown;
		public event ObjectMove RightPanelObjMove;
		public event ObjectMouseUp RightPanelObjMouseUp;
		public event ObjectClick BottomPanelObjMouseDown;
		public event ObjectMove BottomPanelObjMove;
		public event ObjectMouseUp BottomPanelObjMouseUp;

		public LVGraphicPanel()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackColor = Color.Black;
		}

		/// <summary>Height of the top area.</summary>
		public int NorthPanelWidth { get { return northWidth; } set { northWidth = Math.Max(0, value); Invalidate(); } }
		/// <summary>Height of the bottom area.</summary>
		public int SouthPanelWidth { get { return southWidth; } set { southWidth = Math.Max(0, value); Invalidate(); } }
		public int EastPanelWidth { get { return eastWidth; } set { eastWidth = Math.Max(0, value); Invalidate(); } }
		public int WestPanelWidth { get { return westWidth; } set { westWidth = Math.Max(0, value); Invalidate(); } }

		public Color MainPanelcolor { get { return mainColor; } set { mainColor = value; Invalidate(); } }
		public Color NorthPanelcolor { get { return northColor; } set { northColor = value; Invalidate(); } }
		public Color SouthPanelcolor { get { return southColor; } set { southColor = value; Invalidate(); } }
		public Color EastPanelcolor { get { return eastColor; } set { eastColor = value; Invalidate(); } }
		public Color WestPanelcolor { get { return westColor; } set { westColor = value; Invalidate(); } }

		/// <summary>Kept for the callers (always drawn at scale 1).</summary>
		public float ScalePanel { get; set; } = 1f;
		/// <summary>Kept for the callers (never scrolls).</summary>
		public bool ScrollablePanel { get; set; }
		/// <summary>Kept for the callers (curves are never hit by the mouse).</summary>
		public bool SelectableCurve { get; set; }

		/// <summary>Font of the marker labels.</summary>
		internal Font MarkerFont
		{
			get
			{
				if (markerFont == null)
					markerFont = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold, GraphicsUnit.Pixel);
				return markerFont;
			}
		}

		/// <summary>Adds a drawable to the centre area.</summary>
		public void AddDrawableToPanel(LVGraphicDrawable drawable)
		{
			AddDrawableToPanel(drawable, Orientation.Undefined);
		}

		/// <summary>Adds a drawable to the area that orientation names (see the file header).</summary>
		public void AddDrawableToPanel(LVGraphicDrawable drawable, Orientation orientation)
		{
			if (drawable == null)
				return;
			PanelArea area = orientation == Orientation.Vertical ? PanelArea.East
				: orientation == Orientation.VerticalInverted ? PanelArea.West
				: orientation == Orientation.HorizontalInverted ? PanelArea.South
				: orientation == Orientation.Horizontal ? PanelArea.North
				: PanelArea.Center;
			foreach (List<LVGraphicDrawable> list in drawables)
				list.Remove(drawable);
			drawables[(int)area].Add(drawable);
			drawable.OwnerPanel = this;
			drawable.OwnerArea = area;
			Invalidate();
		}

		/// <summary>Bounds of an area in client coordinates.</summary>
		internal Rectangle AreaBounds(PanelArea area)
		{
			Size s = ClientSize;
			int cw = Math.Max(0, s.Width - westWidth - eastWidth);
			int ch = Math.Max(0, s.Height - northWidth - southWidth);
			switch (area)
			{
				case PanelArea.North: return new Rectangle(westWidth, 0, cw, northWidth);
				case PanelArea.South: return new Rectangle(westWidth, northWidth + ch, cw, southWidth);
				case PanelArea.East: return new Rectangle(westWidth + cw, northWidth, eastWidth, ch);
				case PanelArea.West: return new Rectangle(0, northWidth, westWidth, ch);
				default: return new Rectangle(westWidth, northWidth, cw, ch);
			}
		}

		private Color AreaColor(PanelArea area)
		{
			switch (area)
			{
				case PanelArea.North: return northColor;
				case PanelArea.South: return southColor;
				case PanelArea.East: return eastColor;
				case PanelArea.West: return westColor;
				default: return mainColor;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (PanelArea area in areas)
			{
				Rectangle r = AreaBounds(area);
				using (Brush brush = new SolidBrush(AreaColor(area)))
					e.Graphics.FillRectangle(brush, r);
				DrawArea(e.Graphics, area, r);
			}
		}

		/// <summary>Draws the drawables of every area (not the area colours) scaled into offset/dims on g.</summary>
		public void Print(Graphics g, Point offset, Size dims)
		{
			Size s = ClientSize;
			if (s.Width <= 0 || s.Height <= 0)
				return;
			GraphicsState state = g.Save();
			g.TranslateTransform(offset.X, offset.Y);
			g.ScaleTransform(dims.Width / (float)s.Width, dims.Height / (float)s.Height);
			foreach (PanelArea area in areas)
				DrawArea(g, area, AreaBounds(area));
			g.Restore(state);
		}

		private void DrawArea(Graphics g, PanelArea area, Rectangle r)
		{
			if (r.Width <= 0 || r.Height <= 0)
				return;
			GraphicsState state = g.Save();
			g.SetClip(r, CombineMode.Intersect);
			g.TranslateTransform(r.X, r.Y);
			foreach (LVGraphicDrawable d in drawables[(int)area].ToArray())
			{
				if (d.DoDraw)
					d.Draw(g, r.Size, area, this);
			}
			g.Restore(state);
		}

		private PanelArea? AreaAt(Point p)
		{
			foreach (PanelArea area in areas)
			{
				if (AreaBounds(area).Contains(p))
					return area;
			}
			return null;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			pressedArea = AreaAt(e.Location);
			if (pressedArea == null)
				return;
			PanelArea area = pressedArea.Value;
			Rectangle r = AreaBounds(area);
			int x = e.X - r.X, y = e.Y - r.Y;
			List<LVGraphicDrawable> hit = new List<LVGraphicDrawable>();
			foreach (LVGraphicDrawable d in drawables[(int)area].ToArray())
			{
				if (d.DoDraw && d.HitTest(x, y, r.Size, area))
					hit.Add(d);
			}
			ObjectClick handler = area == PanelArea.Center ? CenterPanelObjMouseDown
				: area == PanelArea.West ? LeftPanelObjMouseDown
				: area == PanelArea.East ? RightPanelObjMouseDown
				: area == PanelArea.South ? BottomPanelObjMouseDown : null;
			if (handler != null)
				handler(this, x, y, hit.ToArray());
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (pressedArea == null || (e.Button & MouseButtons.Left) == 0)
				return;
			PanelArea area = pressedArea.Value;
			Rectangle r = AreaBounds(area);
			ObjectMove handler = area == PanelArea.Center ? CenterPanelObjMove
				: area == PanelArea.West ? LeftPanelObjMove
				: area == PanelArea.East ? RightPanelObjMove
				: area == PanelArea.South ? BottomPanelObjMove : null;
			if (handler != null)
				handler(this, e.X - r.X, e.Y - r.Y);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (pressedArea == null || e.Button != MouseButtons.Left)
				return;
			PanelArea area = pressedArea.Value;
			pressedArea = null;
			ObjectMouseUp handler = area == PanelArea.Center ? CenterPanelObjMouseUp
				: area == PanelArea.West ? LeftPanelObjMouseUp
				: area == PanelArea.East ? RightPanelObjMouseUp
				: area == PanelArea.South ? BottomPanelObjMouseUp : null;
			if (handler != null)
				handler();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && markerFont != null)
			{
				markerFont.Dispose();
				markerFont = null;
			}
			base.Dispose(disposing);
		}
	}
}
