// Stand-in for ChartArea of System.Windows.Forms.DataVisualization.Charting (the .NET Framework chart, unimplemented
// in Mono): one plot with its axes, drawn plainly with GDI+: the background, the Y axes' labels, grid and titles,
// the X axis' labels (on an indexed axis the points' string X values), its custom labels row by row, the series as
// columns, lines or splines with their markers, the scale-break line and the scroll bar of a zoomed X axis.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Lays the area out from the outside in: it measures the Y axes' labels and titles, the X
	/// labels, the rows of custom labels and the scroll bar to find the plot rectangle. It then
	/// draws the background, the axes, the series clipped to the plot, the frame, the custom
	/// labels, the scroll bar and the titles, in that order. When nothing of the area's series or
	/// axes fits, because the plot would be under 10 pixels wide or high, it draws nothing at all.
	/// Each drawing also stores the scroll bar's rectangle in AxisX.ScaleView.BarBounds, empty when
	/// the axis is not zoomed, so a mouse click can only scroll a bar that was last drawn.
	/// </summary>
	public class ChartArea : ChartNamedElement
	{
		private const float Tick = 5;
		private static readonly StringFormat Centred = new StringFormat { Alignment = StringAlignment.Center };

		public Axis AxisX { get; } = new Axis();

		public Axis AxisY { get; } = new Axis();

		/// <summary>Kept as set; the top axis is not drawn.</summary>
		public Axis AxisX2 { get; } = new Axis();

		/// <summary>The right axis, drawn when a series is drawn against it (YAxisType Secondary).</summary>
		public Axis AxisY2 { get; } = new Axis();

		/// <summary>The plot's background; empty: the chart's.</summary>
		public Color BackColor { get; set; } = Color.Empty;

		public Color BackSecondaryColor { get; set; } = Color.Empty;

		public GradientStyle BackGradientStyle { get; set; }

		public Cursor CursorX { get; } = new Cursor();

		public Cursor CursorY { get; } = new Cursor();

		internal void Draw(Graphics g, RectangleF bounds, Font font)
		{
			var series = Chart.Series.Where(s => s.Enabled && (s.ChartArea == Name || s.ChartArea == "" && Chart.ChartAreas.IndexOf(this) == 0)).ToList();
			var secondary = series.Where(s => s.YAxisType == AxisType.Secondary).ToList();
			AxisX.SetRange(series.SelectMany(s => s.Points.Select((p, i) => s.XOf(i))).ToList(), series.Any(s => s.IsIndexed));
			AxisY.SetRange(series.Except(secondary).SelectMany(s => s.Points.Select(p => p.YValue)).ToList(), false);
			AxisY2.SetRange(secondary.SelectMany(s => s.Points.Select(p => p.YValue)).ToList(), false);
			float lineHeight = font.GetHeight(g);

			var yLabels = ValueLabels(AxisY);
			var y2Labels = secondary.Count > 0 ? ValueLabels(AxisY2) : new List<(double, string)>();
			float yWidth = LabelsWidth(g, yLabels, AxisY, font), y2Width = LabelsWidth(g, y2Labels, AxisY2, font);
			var yTitle = TitleSize(g, AxisY, font, true);
			var y2Title = secondary.Count > 0 ? TitleSize(g, AxisY2, font, true) : SizeF.Empty;
			float left = bounds.Left + yTitle.Width + yWidth + Tick + 6;
			float right = bounds.Right - 8 - (secondary.Count > 0 ? y2Title.Width + y2Width + Tick + 6 : 0);

			var xFont = AxisX.LabelStyle.Font ?? font;
			double angle = AxisX.LabelStyle.Angle * Math.PI / 180;
			var xLabels = XLabels(g, series, xFont, angle, right - left);
			var rows = new float[AxisX.CustomLabels.Select(c => c.RowIndex + 1).DefaultIfEmpty(1).Max()];
			rows[0] = xLabels.Select(l => Turned(g.MeasureString(l.Text, xFont), angle).Height).DefaultIfEmpty(0).Max();
			foreach (var label in AxisX.CustomLabels) rows[label.RowIndex] = Math.Max(rows[label.RowIndex], lineHeight + 6);
			float scroll = AxisX.ScaleView.IsZoomed ? (float)AxisX.ScrollBar.Size + 2 : 0;
			float bottom = bounds.Bottom - Tick - rows.Sum() - scroll - TitleSize(g, AxisX, font, false).Height - 4;
			var plot = RectangleF.FromLTRB(left, bounds.Top + lineHeight / 2, right, bottom);
			if (plot.Width < 10 || plot.Height < 10) return;

			if (!BackColor.IsEmpty)
			{
				using (var brush = BackGradientStyle == GradientStyle.TopBottom && !BackSecondaryColor.IsEmpty
					? new LinearGradientBrush(plot, BackColor, BackSecondaryColor, LinearGradientMode.Vertical) : (Brush)new SolidBrush(BackColor))
					g.FillRectangle(brush, plot);
			}
			DrawValueAxis(g, AxisY, yLabels, font, plot, -1, yWidth);
			if (secondary.Count > 0) DrawValueAxis(g, AxisY2, y2Labels, font, plot, 1, y2Width);
			foreach (var x in AxisX.Pixels(AxisX.MajorGrid, Positions(AxisX, AxisX.MajorGrid, xLabels), plot.Left, plot.Right))
				g.DrawLine(Pens.LightGray, x, plot.Top, x, plot.Bottom);
			foreach (var x in AxisX.Pixels(AxisX.MajorTickMark, Positions(AxisX, AxisX.MajorTickMark, xLabels), plot.Left, plot.Right))
				g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom + Tick);
			foreach (var x in AxisX.Pixels(AxisX.MinorTickMark, AxisX.Ticks(AxisX.MinorTickMark.Interval, AxisX.MinorTickMark.IntervalOffset), plot.Left, plot.Right))
				g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom + Tick / 2);
			foreach (var label in xLabels)
			{
				DrawTurned(g, label.Text, xFont, AxisX.ToPixel(label.Value, plot.Left, plot.Right), plot.Bottom + Tick + 1, AxisX.LabelStyle.Angle);
			}

			DrawSeries(g, series, plot, font);
			if (AxisY.Broken)
			{
				var style = AxisY.ScaleBreakStyle;
				// The break is always this fixed wave across the foot of the plot, whatever
				// BreakLineStyle holds; the real chart splits the axis into segments with a gap
				// between them and draws the break in the chosen style, or no line for
				// BreakLineStyle None.
				var wave = Enumerable.Range(0, (int)(plot.Width / 3) + 1)
					.Select(i => new PointF(plot.Left + i * 3, plot.Bottom - 6 + 2 * (float)Math.Sin(i * Math.PI / 2))).ToArray();
				using (var pen = new Pen(style.LineColor, style.LineWidth)) g.DrawLines(pen, wave);
			}
			g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);

			float top = plot.Bottom + Tick;
			// Custom labels are drawn as well as the automatic ones, and row 0 starts just under
			// the ticks where the automatic labels stand; the real chart stops showing the
			// automatic labels once the axis has any custom label.
			for (int row = 0; row < rows.Length; row++)
			{
				foreach (var label in AxisX.CustomLabels.Where(c => c.RowIndex == row))
				{
					float x1 = AxisX.ToPixel(Math.Min(label.FromPosition, label.ToPosition), plot.Left, plot.Right);
					float x2 = AxisX.ToPixel(Math.Max(label.FromPosition, label.ToPosition), plot.Left, plot.Right);
					if (x2 < plot.Left || x1 > plot.Right) continue;
					x1 = Math.Max(x1, plot.Left);
					x2 = Math.Min(x2, plot.Right);
					float y = top + 2;
					if (label.LabelMark == LabelMarkStyle.LineSideMark)
					{
						g.DrawLines(Pens.Black, new[] { new PointF(x1, y - 3), new PointF(x1, y), new PointF(x2, y), new PointF(x2, y - 3) });
					}
					g.DrawString(label.Text, font, Brushes.Black, (x1 + x2) / 2, y + 1, Centred);
				}
				top += rows[row];
			}
			var view = AxisX.ScaleView;
			view.BarBounds = RectangleF.Empty;
			if (view.IsZoomed)
			{
				// The bar is a plain track and thumb with no arrow buttons, whatever button style
				// the scroll bar is given; the real chart draws buttons at the bar's ends by
				// default.
				var bar = view.BarBounds = new RectangleF(plot.Left, top, plot.Width, (float)AxisX.ScrollBar.Size);
				var thumb = new RectangleF(bar.Left + view.ThumbStart * bar.Width, bar.Top, view.ThumbWidth * bar.Width, bar.Height);
				using (var back = new SolidBrush(AxisX.ScrollBar.BackColor)) g.FillRectangle(back, bar);
				using (var button = new SolidBrush(AxisX.ScrollBar.ButtonColor)) g.FillRectangle(button, thumb);
				using (var line = new Pen(AxisX.ScrollBar.LineColor))
				{
					g.DrawRectangle(line, bar.X, bar.Y, bar.Width, bar.Height);
					g.DrawRectangle(line, thumb.X, thumb.Y, thumb.Width, thumb.Height);
				}
				top += scroll;
			}
			g.DrawString(AxisX.Title, font, Brushes.Black, plot.Left + plot.Width / 2, top, Centred);
			DrawTitle(g, AxisY, font, yTitle, bounds.Left, plot);
			if (secondary.Count > 0) DrawTitle(g, AxisY2, font, y2Title, plot.Right + Tick + 6 + y2Width, plot);
		}

		private void DrawSeries(Graphics g, List<Series> series, RectangleF plot, Font font)
		{
			var state = g.Save();
			g.SetClip(plot);
			var columns = series.Where(s => s.ChartType == SeriesChartType.Column).ToList();
			foreach (var s in series)
			{
				var axis = s.YAxisType == AxisType.Secondary ? AxisY2 : AxisY;
				var points = s.Points.Select((p, i) => new PointF(AxisX.ToPixel(s.XOf(i), plot.Left, plot.Right), axis.ToPixel(p.YValue, plot.Bottom, plot.Top))).ToArray();
				var color = Chart.ColorOf(s);
				if (s.ChartType == SeriesChartType.Column)
				{
					float unit = AxisX.Indexed ? AxisX.ToPixel(1, 0, plot.Width) - AxisX.ToPixel(0, 0, plot.Width) : plot.Width / Math.Max(1, points.Length);
					float width = unit * 0.8f / columns.Count, shift = -unit * 0.4f + columns.IndexOf(s) * width;
					float zero = axis.ToPixel(Math.Max(axis.ViewMin, Math.Min(0, axis.ViewMax)), plot.Bottom, plot.Top);
					using (var brush = new SolidBrush(color))
					{
						foreach (var p in points) g.FillRectangle(brush, p.X + shift, Math.Min(p.Y, zero), width, Math.Abs(zero - p.Y));
					}
				}
				else if (points.Length > 1)
				{
					using (var pen = new Pen(color, 2) { DashStyle = s.BorderDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid })
					{
						if (s.ChartType == SeriesChartType.Spline) g.DrawCurve(pen, points);
						else g.DrawLines(pen, points);
					}
				}
				using (var brush = new SolidBrush(color))
				{
					float r = s.MarkerSize / 2f;
					for (int i = 0; i < points.Length; i++)
					{
						var p = points[i];
						if (s.MarkerStyle == MarkerStyle.Diamond)
							g.FillPolygon(brush, new[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y), new PointF(p.X, p.Y + r), new PointF(p.X - r, p.Y) });
						if (s.Points[i].IsValueShownAsLabel)
							g.DrawString(s.Points[i].YValue.ToString(), font, Brushes.Black, p.X, p.Y - font.GetHeight(g) - r, Centred);
					}
				}
			}
			g.Restore(state);
		}

		/// <summary>The labels, grid lines and ticks of a Y axis on the plot's left (side -1) or right (side 1).</summary>
		private static void DrawValueAxis(Graphics g, Axis axis, List<(double Value, string Text)> labels, Font font, RectangleF plot, int side, float width)
		{
			var labelFont = axis.LabelStyle.Font ?? font;
			float x = side < 0 ? plot.Left : plot.Right;
			foreach (var y in axis.Pixels(axis.MajorGrid, Positions(axis, axis.MajorGrid, labels), plot.Bottom, plot.Top))
				g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
			foreach (var y in axis.Pixels(axis.MajorTickMark, Positions(axis, axis.MajorTickMark, labels), plot.Bottom, plot.Top))
				g.DrawLine(Pens.Black, x, y, x + side * Tick, y);
			foreach (var label in labels)
			{
				var size = g.MeasureString(label.Text, labelFont);
				float y = axis.ToPixel(label.Value, plot.Bottom, plot.Top) - size.Height / 2;
				g.DrawString(label.Text, labelFont, Brushes.Black, side < 0 ? x - Tick - 2 - size.Width : x + Tick + 2, y);
			}
		}

		/// <summary>A Y axis' title at left, level or (TextOrientation Auto) turned to read upwards.</summary>
		private static void DrawTitle(Graphics g, Axis axis, Font font, SizeF size, float left, RectangleF plot)
		{
			if (axis.Title == "") return;
			var state = g.Save();
			g.TranslateTransform(left + size.Width / 2, plot.Top + plot.Height / 2);
			if (axis.TextOrientation == TextOrientation.Auto) g.RotateTransform(-90);
			var text = g.MeasureString(axis.Title, font);
			g.DrawString(axis.Title, font, Brushes.Black, -text.Width / 2, -text.Height / 2);
			g.Restore(state);
		}

		/// <summary>A label at its tick: level and centred under it, or turned by angle degrees so that it ends there.</summary>
		private static void DrawTurned(Graphics g, string text, Font font, float x, float y, int angle)
		{
			if (angle == 0)
			{
				g.DrawString(text, font, Brushes.Black, x, y, Centred);
				return;
			}
			var state = g.Save();
			g.TranslateTransform(x, y);
			g.RotateTransform(angle);
			var format = new StringFormat { Alignment = angle < 0 ? StringAlignment.Far : StringAlignment.Near, LineAlignment = StringAlignment.Center };
			g.DrawString(text, font, Brushes.Black, 0, 0, format);
			g.Restore(state);
		}

		/// <summary>The room an axis title takes; a Y axis' title (vertical) is turned unless its TextOrientation is Horizontal.</summary>
		private static SizeF TitleSize(Graphics g, Axis axis, Font font, bool vertical)
		{
			if (axis.Title == "") return SizeF.Empty;
			var size = g.MeasureString(axis.Title, font);
			return vertical && axis.TextOrientation == TextOrientation.Auto ? new SizeF(size.Height, size.Width) : size;
		}

		/// <summary>The size a text takes once turned by angle (radians).</summary>
		private static SizeF Turned(SizeF size, double angle)
		{
			double sin = Math.Abs(Math.Sin(angle)), cos = Math.Abs(Math.Cos(angle));
			return new SizeF((float)(size.Width * cos + size.Height * sin), (float)(size.Width * sin + size.Height * cos));
		}

		private static float LabelsWidth(Graphics g, List<(double Value, string Text)> labels, Axis axis, Font font)
		{
			return labels.Select(l => g.MeasureString(l.Text, axis.LabelStyle.Font ?? font).Width).DefaultIfEmpty(0).Max();
		}

		/// <summary>Where a grid or tick mark stands: at its own interval, or (0) at the labels.</summary>
		private static IEnumerable<double> Positions(Axis axis, Grid grid, List<(double Value, string Text)> labels)
		{
			return grid.Interval > 0 ? axis.Ticks(grid.Interval, grid.IntervalOffset) : labels.Select(l => l.Value);
		}

		private static List<(double Value, string Text)> ValueLabels(Axis axis)
		{
			var style = axis.LabelStyle;
			return axis.Ticks(style.Interval > 0 ? style.Interval : axis.Step, style.Interval > 0 ? style.IntervalOffset : 0)
				.Select(v => (v, axis.Format(v))).ToList();
		}

		/// <summary>The X labels: the values of a value axis, or on an indexed axis the points' string X values (their
		/// numbers when they have none) at every LabelStyle.Interval-th point, or as many as fit across width.</summary>
		private List<(double Value, string Text)> XLabels(Graphics g, List<Series> series, Font font, double angle, float width)
		{
			if (!AxisX.Indexed) return ValueLabels(AxisX);
			var source = series.Where(s => s.IsIndexed).OrderByDescending(s => s.Points.Count).First();
			Func<double, string> text = p => source.Points[(int)p - 1].AxisLabel == "" ? p.ToString() : source.Points[(int)p - 1].AxisLabel;
			var style = AxisX.LabelStyle;
			double interval = style.Interval, offset = style.IntervalOffset;
			if (interval <= 0)
			{
				var shown = AxisX.Ticks(1, 1).Where(p => p >= 1 && p <= source.Points.Count).ToList();
				float extent = shown.Select(p => Turned(g.MeasureString(text(p), font), angle).Width).DefaultIfEmpty(0).Max();
				interval = Math.Max(1, Math.Ceiling(shown.Count * (extent + 4) / Math.Max(1, width)));
				offset = 1;
			}
			return AxisX.Ticks(interval, offset).Where(p => p >= 1 && p <= source.Points.Count && p == Math.Floor(p))
				.Select(p => (p, text(p))).ToList();
		}
	}
}
