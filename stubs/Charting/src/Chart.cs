// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart (the .NET Framework chart control; Mono's copy
// throws NotImplementedException, from BeginInit on): keeps the chart areas, series, legends and titles the forms
// set and draws them plainly with GDI+: the titles on top, the legends on the right, the areas one under another
// below them. A click or drag on a zoomed axis' scroll bar moves its view.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public class Chart : Control, ISupportInitialize
	{
		private static readonly Color[] DefaultColors = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumOrchid, Color.Sienna };

		public Chart()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = Color.White;
			ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
			Series = new ChartNamedElementCollection<Series>(this);
			Legends = new ChartNamedElementCollection<Legend>(this);
			Titles = new ChartNamedElementCollection<Title>(this);
		}

		public ChartNamedElementCollection<ChartArea> ChartAreas { get; }

		public ChartNamedElementCollection<Series> Series { get; }

		public ChartNamedElementCollection<Legend> Legends { get; }

		public ChartNamedElementCollection<Title> Titles { get; }

		public ChartColorPalette Palette { get; set; }

		/// <summary>The series' colours in their order (with Palette None); none: a plain set of its own.</summary>
		public Color[] PaletteCustomColors { get; set; } = new Color[0];

		public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.All;

		/// <summary>Kept as set; the chart is drawn without a frame.</summary>
		public int BorderlineWidth { get; set; } = 1;

		public BorderSkin BorderSkin { get; } = new BorderSkin();

		/// <summary>Raised after each drawing on the screen.</summary>
		public event EventHandler<ChartPaintEventArgs> PostPaint;

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			Invalidate();
		}

		/// <summary>Writes the chart as drawn at its size to stream.</summary>
		public void SaveImage(Stream stream, ImageFormat format)
		{
			using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
			{
				using (var g = Graphics.FromImage(bitmap)) Draw(g);
				bitmap.Save(stream, format);
			}
		}

		internal Color ColorOf(Series series)
		{
			if (!series.Color.IsEmpty) return series.Color;
			var colors = Palette == ChartColorPalette.None && PaletteCustomColors != null && PaletteCustomColors.Length > 0 ? PaletteCustomColors : DefaultColors;
			return colors[Series.IndexOf(series) % colors.Length];
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Draw(e.Graphics);
			PostPaint?.Invoke(this, new ChartPaintEventArgs());
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Scroll(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left) Scroll(e);
		}

		private void Scroll(MouseEventArgs e)
		{
			if (ChartAreas.Any(a => a.AxisX.ScaleView.ScrollTo(e.Location))) Invalidate();
		}

		private void Draw(Graphics g)
		{
			g.Clear(BackColor);
			g.SmoothingMode = (AntiAliasing & AntiAliasingStyles.Graphics) != 0 ? SmoothingMode.AntiAlias : SmoothingMode.None;
			g.TextRenderingHint = (AntiAliasing & AntiAliasingStyles.Text) != 0 ? TextRenderingHint.AntiAlias : TextRenderingHint.SystemDefault;
			var rect = new RectangleF(4, 4, Width - 8, Height - 8);
			foreach (var title in Titles.Where(t => !string.IsNullOrEmpty(t.Text)))
			{
				var font = title.Font ?? Font;
				var size = g.MeasureString(title.Text, font);
				var align = (int)title.Alignment;
				float x = (align & 0x111) != 0 ? rect.Left : (align & 0x444) != 0 ? rect.Right - size.Width : rect.Left + (rect.Width - size.Width) / 2;
				g.DrawString(title.Text, font, Brushes.Black, x, rect.Top);
				rect = RectangleF.FromLTRB(rect.Left, rect.Top + size.Height + 2, rect.Right, rect.Bottom);
			}
			foreach (var legend in Legends.Where(l => l.Enabled))
			{
				var entries = Series.Where(s => s.Enabled && s.IsVisibleInLegend && (s.Legend == legend.Name || s.Legend == "" && Legends.IndexOf(legend) == 0)).ToList();
				if (entries.Count == 0) continue;
				var texts = entries.Select(s => s.LegendText == "" ? s.Name : s.LegendText).ToList();
				var sizes = texts.Select(t => g.MeasureString(t, Font)).ToList();
				var box = new RectangleF(rect.Right - sizes.Max(s => s.Width) - 30, rect.Top, sizes.Max(s => s.Width) + 30, sizes.Sum(s => s.Height) + 8);
				g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
				float y = box.Top + 4;
				for (int i = 0; i < entries.Count; i++)
				{
					using (var brush = new SolidBrush(ColorOf(entries[i])))
					{
						float height = entries[i].ChartType == SeriesChartType.Column ? 8 : 3;
						g.FillRectangle(brush, box.Left + 4, y + (sizes[i].Height - height) / 2, 18, height);
					}
					g.DrawString(texts[i], Font, Brushes.Black, box.Left + 26, y);
					y += sizes[i].Height;
				}
				rect = RectangleF.FromLTRB(rect.Left, rect.Top, box.Left - 4, rect.Bottom);
			}
			float areaHeight = rect.Height / Math.Max(1, ChartAreas.Count);
			for (int i = 0; i < ChartAreas.Count; i++)
			{
				ChartAreas[i].Draw(g, new RectangleF(rect.Left, rect.Top + i * areaHeight, rect.Width, areaHeight), Font);
			}
		}
	}
}
