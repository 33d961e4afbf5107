// Stand-in for the plotting library (RaltaLia.Windows.Forms graphic panel): the axes. An axis maps data
// (Min..Max) to pixels over the size of the panel area it was added to: Horizontal runs left to right,
// Vertical bottom to top (pixel 0 at the top is Max), the Inverted orientations the other way.
using System;
using System.Drawing;

namespace RaltaLia.Windows.Forms
{
	public class LVGraphicAxis : LVGraphicDrawable
	{
		public float Min { get; set; } = 0f;
		public float Max { get; set; } = 10f;
		/// <summary>Data units between two numbered ticks.</summary>
		public float Spacing { get; set; } = 1f;
		public Orientation Orientation { get; set; } = Orientation.Horizontal;

		internal bool IsVertical
		{
			get { return Orientation == Orientation.Vertical || Orientation == Orientation.VerticalInverted; }
		}

		// Pixel for data over a length of 'length' pixels (0..length-1).
		private float ToPixel(float data, int length)
		{
			float span = Max - Min;
			if (length <= 1 || span == 0f)
				return 0f;
			float px = (data - Min) / span * (length - 1);
			if (Orientation == Orientation.Vertical || Orientation == Orientation.HorizontalInverted)
				px = (length - 1) - px;
			return Safe(px);
		}

		private float ToData(float img, int length)
		{
			if (length <= 1)
				return Min;
			float f = img / (length - 1);
			if (Orientation == Orientation.Vertical || Orientation == Orientation.HorizontalInverted)
				f = 1f - f;
			return Min + f * (Max - Min);
		}

		private int LengthOf(Size size)
		{
			return IsVertical ? size.Height : size.Width;
		}

		/// <summary>Pixel for data; over the owner area, or over 'area' when the axis is in no panel.</summary>
		internal float ToPixel(float data, Size area)
		{
			return ToPixel(data, LengthOf(OwnerPanel != null ? OwnerSize : area));
		}

		public int GetImgDataFromAxisData(float data)
		{
			return (int)Math.Round(ToPixel(data, LengthOf(OwnerSize)));
		}

		public float GetAxisDataFromImgData(float img)
		{
			return ToData(img, LengthOf(OwnerSize));
		}

		internal override void Draw(Graphics g, Size area, PanelArea where, LVGraphicPanel panel)
		{
		}

		// Data values of the ticks from Min to Max, 'perSpacing' ticks per Spacing (bounded count).
		internal float[] Ticks(int perSpacing)
		{
			float step = Math.Abs(Spacing) / Math.Max(1, perSpacing);
			float span = Math.Abs(Max - Min);
			if (step <= 0f || span / step > 2000f)
				return new float[0];
			int n = (int)Math.Floor(span / step + 0.001f);
			float[] t = new float[n + 1];
			float dir = Max >= Min ? 1f : -1f;
			for (int i = 0; i <= n; i++)
				t[i] = Min + dir * i * step;
			return t;
		}
	}

	/// <summary>Linear axis: a line along the bottom (horizontal) or left (vertical) edge with numbered ticks.</summary>
	public class LVGraphicLinAxis : LVGraphicAxis
	{
		public bool ShowNumbers { get; set; } = true;
		public bool ShowFirstNumber { get; set; } = true;
		public bool ShowLastNumber { get; set; } = true;
		/// <summary>Small ticks per Spacing (0 or 1: none).</summary>
		public int NbrSubDivision { get; set; } = 0;

		// Position of the axis line across the area.
		internal virtual float LinePosition(Size area)
		{
			return IsVertical ? 0f : area.Height - 1;
		}

		internal override void Draw(Graphics g, Size area, PanelArea where, LVGraphicPanel panel)
		{
			bool vertical = IsVertical;
			float line = LinePosition(area);
			using (Pen pen = new Pen(ItemColor))
			using (Brush brush = new SolidBrush(ItemColor))
			{
				if (vertical)
					g.DrawLine(pen, line, 0, line, area.Height - 1);
				else
					g.DrawLine(pen, 0, line, area.Width - 1, line);

				int sub = Math.Max(1, NbrSubDivision);
				float[] ticks = Ticks(sub);
				for (int i = 0; i < ticks.Length; i++)
				{
					float p = ToPixel(ticks[i], area);
					float len = i % sub == 0 ? 4f : 2f;
					if (vertical)
						g.DrawLine(pen, line - len, p, line + len, p);
					else
						g.DrawLine(pen, p, line - len, p, line + len);
				}

				if (!ShowNumbers)
					return;
				float[] numbers = Ticks(1);
				for (int i = 0; i < numbers.Length; i++)
				{
					if ((i == 0 && !ShowFirstNumber) || (i == numbers.Length - 1 && !ShowLastNumber))
						continue;
					string text = numbers[i].ToString("0.##");
					SizeF ts = g.MeasureString(text, panel.Font);
					float p = ToPixel(numbers[i], area);
					float x, y;
					if (vertical)
					{
						x = line + 5f;
						if (x + ts.Width > area.Width)
							x = line - 5f - ts.Width;
						y = Math.Max(0f, Math.Min(area.Height - ts.Height, p - ts.Height / 2f));
					}
					else
					{
						y = line - 5f - ts.Height;
						if (y < 0f)
							y = line + 5f;
						x = Math.Max(0f, Math.Min(area.Width - ts.Width, p - ts.Width / 2f));
					}
					g.DrawString(text, panel.Font, brush, x, y);
				}
			}
		}
	}

	/// <summary>
	/// Linear axis drawn across the area, at division NoOtherDiv of the DivInOtherAxis divisions of the other
	/// direction (4 of 8 is the middle), with NbrSubDivision small ticks per Spacing.
	/// </summary>
	public class LVGraphicCenterLinAxis : LVGraphicLinAxis
	{
		public int DivInOtherAxis { get; set; } = 2;
		public int NoOtherDiv { get; set; } = 1;

		internal override float LinePosition(Size area)
		{
			float across = (IsVertical ? area.Width : area.Height) - 1;
			float f = DivInOtherAxis > 0 ? (float)NoOtherDiv / DivInOtherAxis : 0.5f;
			// the other axis runs upwards for a horizontal axis: division 0 is the bottom
			return IsVertical ? f * across : (1f - f) * across;
		}
	}
}
