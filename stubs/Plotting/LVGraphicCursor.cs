// Stand-in for the plotting library (RaltaLia.Windows.Forms graphic panel): cursors. LVGraphicCursor is a line
// across its area at Position on its Axis; LVGraphicLinTriangleCursor is a triangle marker with a label, meant
// for a side area: it sits at MoveabledPos along MoveabledAxis, its tip at LockedPos on LockedAxis (kept within
// the side area), and points towards the centre area.
using System;
using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	public class LVGraphicCursor : LVGraphicDrawable
	{
		/// <summary>Direction of the cursor line; the lower and upper case names are the same values.</summary>
		public enum CursorOrientation
		{
			Horizontal = 0,
			horizontal = 0,
			Vertical = 1,
			vertical = 1
		}

		public LVGraphicAxis Axis { get; set; }
		public float Position { get; set; }
		public CursorOrientation Orientation { get; set; } = CursorOrientation.Vertical;
		/// <summary>Draws a small triangle at each end of the line.</summary>
		public bool DrawTriangles { get; set; }

		internal override void Draw(Graphics g, Size area, PanelArea where, LVGraphicPanel panel)
		{
			if (Axis == null)
				return;
			float p = Axis.ToPixel(Position, area);
			float w = area.Width - 1, h = area.Height - 1;
			bool vertical = Orientation == CursorOrientation.Vertical;
			using (Pen pen = new Pen(ItemColor))
			{
				if (vertical)
					g.DrawLine(pen, p, 0, p, h);
				else
					g.DrawLine(pen, 0, p, w, p);
			}
			if (!DrawTriangles)
				return;
			const float s = 5f;
			using (Brush brush = new SolidBrush(ItemColor))
			{
				if (vertical)
				{
					g.FillPolygon(brush, new[] { new PointF(p - s, 0), new PointF(p + s, 0), new PointF(p, s) });
					g.FillPolygon(brush, new[] { new PointF(p - s, h), new PointF(p + s, h), new PointF(p, h - s) });
				}
				else
				{
					g.FillPolygon(brush, new[] { new PointF(0, p - s), new PointF(0, p + s), new PointF(s, p) });
					g.FillPolygon(brush, new[] { new PointF(w, p - s), new PointF(w, p + s), new PointF(w - s, p) });
				}
			}
		}

		internal override bool HitTest(int x, int y, Size area, PanelArea where)
		{
			if (Axis == null)
				return false;
			float p = Axis.ToPixel(Position, area);
			return Math.Abs((Orientation == CursorOrientation.Vertical ? x : y) - p) <= 3f;
		}
	}

	public class LVGraphicLinTriangleCursor : LVGraphicCursor
	{
		private readonly float length;
		private readonly float halfWidth;

		/// <param name="width">depth of the triangle, from tip to base (its Length)</param>
		/// <param name="height">half of the base</param>
		public LVGraphicLinTriangleCursor(float width, float height)
		{
			length = width;
			halfWidth = height;
		}

		public LVGraphicAxis MoveabledAxis { get; set; }
		public float MoveabledPos { get; set; }
		public LVGraphicAxis LockedAxis { get; set; }
		public float LockedPos { get; set; }
		public string Text { get; set; } = "";
		public Color TextColor { get; set; } = Color.Black;
		public int LineWidth { get; set; } = 1;
		public bool CanBeSelected { get; set; } = true;
		public bool Inverted { get; set; }
		public bool AxisRef { get; set; }

		/// <summary>Depth of the triangle, from tip to base.</summary>
		public float Length
		{
			get { return length; }
		}

		/// <summary>True when (x,y), relative to the area the marker was added to, is on the marker.</summary>
		public bool IsTargeted(int x, int y)
		{
			if (OwnerPanel == null)
				return false;
			return HitTest(x, y, OwnerSize, OwnerArea);
		}

		// Tip, the two base corners and the label centre, in area coordinates.
		private PointF[] Geometry(Size area, PanelArea where)
		{
			if (MoveabledAxis == null)
				return null;
			bool alongX = !MoveabledAxis.IsVertical;
			float thick = (alongX ? area.Height : area.Width) - 1;
			float dir = where == PanelArea.West || where == PanelArea.North ? -1f
				: where == PanelArea.Center ? (Inverted ? -1f : 1f) : 1f;
			float m = MoveabledAxis.ToPixel(MoveabledPos, area);
			float l = LockedAxis != null ? LockedAxis.ToPixel(LockedPos, area) : (dir > 0 ? 0f : thick);
			// keep the whole triangle inside the area
			if (dir > 0)
				l = Math.Max(0f, Math.Min(l, Math.Max(0f, thick - length)));
			else
				l = Math.Min(thick, Math.Max(l, Math.Min(length, thick)));
			float b = l + dir * length;
			float c = l + dir * length * 0.62f;
			if (alongX)
				return new[] { new PointF(m, l), new PointF(m - halfWidth, b), new PointF(m + halfWidth, b), new PointF(m, c) };
			return new[] { new PointF(l, m), new PointF(b, m - halfWidth), new PointF(b, m + halfWidth), new PointF(c, m) };
		}

		internal override void Draw(Graphics g, Size area, PanelArea where, LVGraphicPanel panel)
		{
			PointF[] p = Geometry(area, where);
			if (p == null)
				return;
			PointF[] triangle = { p[0], p[1], p[2] };
			using (Brush brush = new SolidBrush(ItemColor))
				g.FillPolygon(brush, triangle);
			using (Pen pen = new Pen(ItemColor, Math.Max(1, LineWidth)))
				g.DrawPolygon(pen, triangle);
			if (string.IsNullOrEmpty(Text))
				return;
			using (Brush textBrush = new SolidBrush(TextColor))
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				g.DrawString(Text, panel.MarkerFont, textBrush, new RectangleF(p[3].X - 10f, p[3].Y - 8f, 20f, 16f), format);
			}
		}

		internal override bool HitTest(int x, int y, Size area, PanelArea where)
		{
			PointF[] p = Geometry(area, where);
			if (p == null)
				return false;
			float left = Math.Min(p[0].X, Math.Min(p[1].X, p[2].X)) - 2f;
			float right = Math.Max(p[0].X, Math.Max(p[1].X, p[2].X)) + 2f;
			float top = Math.Min(p[0].Y, Math.Min(p[1].Y, p[2].Y)) - 2f;
			float bottom = Math.Max(p[0].Y, Math.Max(p[1].Y, p[2].Y)) + 2f;
			return x >= left && x <= right && y >= top && y <= bottom;
		}
	}
}
