// Stand-in for the plotting library (RaltaLia.Windows.Forms graphic panel): the grid. Dotted division lines in
// ItemColor (VerticalDivisionNb columns, HorizontalDivisionNb rows) and a border in BorderColor over its area.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RaltaLia.Windows.Forms
{
	public class LVGraphicGrid : LVGraphicDrawable
	{
		/// <summary>Number of divisions across the width (separated by vertical lines).</summary>
		public int VerticalDivisionNb { get; set; } = 10;
		/// <summary>Number of divisions down the height (separated by horizontal lines).</summary>
		public int HorizontalDivisionNb { get; set; } = 8;
		public Color BorderColor { get; set; } = Color.White;
		/// <summary>Kept for the callers; the area itself is filled by the panel's colours.</summary>
		public Color BackgroundColor { get; set; } = Color.Black;

		/// <summary>Size of the area the grid was added to.</summary>
		public Size WindowSize
		{
			get { return OwnerSize; }
		}

		internal override void Draw(Graphics g, Size area, PanelArea where, LVGraphicPanel panel)
		{
			float w = area.Width - 1, h = area.Height - 1;
			using (Pen pen = new Pen(ItemColor))
			{
				pen.DashStyle = DashStyle.Dot;
				for (int i = 1; i < VerticalDivisionNb; i++)
				{
					float x = w * i / VerticalDivisionNb;
					g.DrawLine(pen, x, 0, x, h);
				}
				for (int j = 1; j < HorizontalDivisionNb; j++)
				{
					float y = h * j / HorizontalDivisionNb;
					g.DrawLine(pen, 0, y, w, y);
				}
			}
			using (Pen border = new Pen(BorderColor))
				g.DrawRectangle(border, 0, 0, w, h);
		}

		internal override bool HitTest(int x, int y, Size area, PanelArea where)
		{
			return x >= 0 && y >= 0 && x < area.Width && y < area.Height;
		}
	}
}
