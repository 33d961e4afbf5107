// Stand-in for the plotting library (RaltaLia.Windows.Forms graphic panel): curves. LVGraphicCurve holds the
// data, an ArrayList of PointF (X, Y) in the order added; LVGraphicPointCurve draws it through its horizontal
// and vertical axes as lines (optionally squared steps) and/or dots.
using System;
using System.Collections;
using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	public class LVGraphicCurve : LVGraphicDrawable
	{
		// Guards the data: acquisitions may fill a curve on another thread than the one painting it.
		private readonly object sync = new object();
		private ArrayList data = new ArrayList();

		/// <summary>The points, each a PointF. Setting null empties the curve.</summary>
		public ArrayList Data
		{
			get { return data; }
			set { lock (sync) data = value ?? new ArrayList(); }
		}

		public void AddData(float x, float y)
		{
			lock (sync) data.Add(new PointF(x, y));
		}

		public void ClearData()
		{
			lock (sync) data.Clear();
		}

		/// <summary>
		/// Y at x, linear between the two points around x; the end values outside the data, 0 when empty.
		/// </summary>
		public float GetYAtXPosition(float x)
		{
			lock (sync)
			{
				int n = data.Count;
				if (n == 0)
					return 0f;
				PointF first = (PointF)data[0];
				// usual case: X = first.X + index
				double fi = Math.Floor(x - first.X);
				if (fi >= 0 && fi < n)
				{
					int i = (int)fi;
					PointF a = (PointF)data[i];
					if (a.X == first.X + i)
					{
						if (a.X == x || i + 1 >= n)
							return a.Y;
						PointF b = (PointF)data[i + 1];
						if (b.X > a.X && b.X >= x)
							return a.Y + (b.Y - a.Y) * (x - a.X) / (b.X - a.X);
					}
				}
				PointF nearest = first;
				for (int i = 0; i < n; i++)
				{
					PointF a = (PointF)data[i];
					if (a.X == x)
						return a.Y;
					if (i + 1 < n)
					{
						PointF b = (PointF)data[i + 1];
						if ((a.X < x && x < b.X) || (b.X < x && x < a.X))
							return a.Y + (b.Y - a.Y) * (x - a.X) / (b.X - a.X);
					}
					if (Math.Abs(a.X - x) < Math.Abs(nearest.X - x))
						nearest = a;
				}
				return nearest.Y;
			}
		}

		/// <summary>A copy of the points (the caller's copy, not the curve's list).</summary>
		public ArrayList CloneData()
		{
			lock (sync) return new ArrayList(data);
		}

		internal PointF[] Snapshot()
		{
			lock (sync) return (PointF[])data.ToArray(typeof(PointF));
		}

		internal override void Draw(Graphics g, Size area, PanelArea where, LVGraphicPanel panel)
		{
		}
	}

	public class LVGraphicPointCurve : LVGraphicCurve
	{
		public LVGraphicAxis HorizontalAxis { get; set; }
		public LVGraphicAxis VerticalAxis { get; set; }
		public Color DotColor { get; set; } = Color.White;
		public float DotRadius { get; set; } = 1f;
		public bool ShowCurves { get; set; } = true;
		public bool ShowPoints { get; set; }
		/// <summary>Joins the points by horizontal-then-vertical steps instead of straight lines.</summary>
		public bool Squared { get; set; }

		/// <summary>Replaces this curve's points by a copy of other's.</summary>
		public void CopyDataFrom(LVGraphicPointCurve other)
		{
			Data = other.CloneData();
		}

		internal override void Draw(Graphics g, Size area, PanelArea where, LVGraphicPanel panel)
		{
			if (HorizontalAxis == null || VerticalAxis == null)
				return;
			PointF[] data = Snapshot();
			if (data.Length == 0)
				return;
			PointF[] pts = new PointF[data.Length];
			for (int i = 0; i < data.Length; i++)
				pts[i] = new PointF(HorizontalAxis.ToPixel(data[i].X, area), VerticalAxis.ToPixel(data[i].Y, area));

			if (ShowCurves && pts.Length > 1)
			{
				PointF[] line = pts;
				if (Squared)
				{
					line = new PointF[pts.Length * 2 - 1];
					line[0] = pts[0];
					for (int i = 1; i < pts.Length; i++)
					{
						line[2 * i - 1] = new PointF(pts[i].X, pts[i - 1].Y);
						line[2 * i] = pts[i];
					}
				}
				using (Pen pen = new Pen(ItemColor))
					g.DrawLines(pen, line);
			}
			if (ShowPoints || pts.Length == 1)
			{
				float r = Math.Max(DotRadius, ShowPoints ? 0.5f : 1f);
				using (Brush brush = new SolidBrush(ShowPoints ? DotColor : ItemColor))
				{
					for (int i = 0; i < pts.Length; i++)
					{
						if (pts[i].X < -r || pts[i].Y < -r || pts[i].X > area.Width + r || pts[i].Y > area.Height + r)
							continue;
						g.FillEllipse(brush, pts[i].X - r, pts[i].Y - r, 2 * r, 2 * r);
					}
				}
			}
		}
	}
}
