/*
 * Draws a scale bar in the lower-left corner of the map. Render takes half of map.Zoom as a target
 * length in map units, rounds it to a multiple of 1, 10, 100 or 1000, and converts it to pixels
 * with map.PixelSize. It then draws a white bar with a quarter box and a middle tick, labelled 0,
 * ¼, ½, the full length, and a unit. The labels are gathered into one GraphicsPath, so a single
 * translucent background can be sized from their bounds. The layer reports no envelope and refuses
 * to be cloned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace SharpMap.Layers
{
	public class RulerLayer : Layer, IDisposable
	{
		public override void Render(Graphics g, Map map)
		{
			Font RulerFont = new Font("ＭＳ ゴシック", 14);

			//スケール値を小さい1cmの距離(10px)
			double scaleMeter = map.Zoom / 2.0f;

			double unit = 0.0;
			//ルーラーの単位を設定
			if (scaleMeter > 1000)//km単位
			{
				unit = 1000.0f;
			}
			else if (scaleMeter < 1000 && scaleMeter > 100)
			{
				unit = 100.0f;
			}
			else if (scaleMeter < 100 && scaleMeter > 10)
			{
				unit = 10.0f;
			}
			else
			{
				unit = 1.0f;
			}

			//キリのいい数値に丸める
			double grid = scaleMeter % unit;
			double limit;
			if (grid > unit / 2.0f)
			{
				limit = scaleMeter - grid + unit;
			}
			else
			{
				limit = scaleMeter - grid;
			}

			int limit_px = (int)(limit / map.PixelSize);

			int baseY = map.Size.Height - 30;
			//SmoothingModeの保存
			SmoothingMode beforeMode = g.SmoothingMode;

			// The bar is drawn without antialiasing and the text with it.
			g.SmoothingMode = SmoothingMode.None;
			g.FillRectangle(Brushes.White, 20, baseY, limit_px, 10);
			g.DrawRectangle(Pens.Black, 20, baseY, limit_px, 10);



			// The inner box covers the first quarter, and the middle line spans the bar's 10 px
			// height.
			g.DrawRectangle(Pens.Black, 20, baseY, limit_px / 4, 10);
			g.DrawLine(Pens.Black, 20 + limit_px / 2, baseY, 20 + limit_px / 2, map.Size.Height - 20);
			g.SmoothingMode = SmoothingMode.AntiAlias;

			double text_limit;
			if (limit > 1000)
			{
				text_limit = limit / 1000.0f;
			}
			else
			{
				text_limit = limit;
			}

			GraphicsPath TextInfo = new GraphicsPath();

			//0
			{
				SizeF string_size = g.MeasureString("0", RulerFont);
				// Each label is centred on its mark by shifting it left by half its measured
				// width, and its bottom sits at Height − 25.
				TextInfo.AddString(
					"0",
					RulerFont.FontFamily, 0, RulerFont.SizeInPoints,
					new PointF(20 - (int)(string_size.Width / 2.0f), (int)(map.Size.Height - 25 - string_size.Height)),
					StringFormat.GenericDefault
				);
			}

			//1/4
			{
				string cent = string.Format("{0}", text_limit / 4.0f);
				SizeF string_size = g.MeasureString(cent, RulerFont);
				TextInfo.AddString(
					 cent,
					RulerFont.FontFamily, 0, RulerFont.SizeInPoints,
					new PointF(20 - (int)(string_size.Width / 2.0f) + limit_px / 4, (int)(map.Size.Height - 25 - string_size.Height)),
					StringFormat.GenericDefault
				);
			}

			//半分
			{
				string text = string.Format("{0}", text_limit / 2.0f);
				SizeF string_size = g.MeasureString(text, RulerFont);
				TextInfo.AddString(
					text,
					RulerFont.FontFamily,
					0,
					RulerFont.SizeInPoints,
					new PointF(20 - (int)(string_size.Width / 2.0f) + limit_px / 2, (int)(map.Size.Height - 25 - string_size.Height)),
					StringFormat.GenericDefault
				);
			}

			//全体
			{
				string text = string.Format("{0}", text_limit);
				SizeF string_size = g.MeasureString(text, RulerFont);
				TextInfo.AddString(
					text,
					RulerFont.FontFamily, 0, RulerFont.SizeInPoints,
					new PointF(20 - (int)(string_size.Width / 2.0f) + limit_px, (int)(map.Size.Height - 25 - string_size.Height)),
					StringFormat.GenericDefault
				);
			}

			//単位
			{
				string text = (limit > 1000) ? "(Km)" : "(m)";
				TextInfo.AddString(
					text,
					RulerFont.FontFamily, 0, RulerFont.SizeInPoints,
					new PointF(limit_px + 25, map.Size.Height - 25),
					StringFormat.GenericDefault
				);
			}

			TextInfo.FillMode = FillMode.Alternate;

			// The bounds of all the label text, grown by 5 px on each side, give the translucent
			// white box drawn under the text.
			RectangleF background_box = TextInfo.GetBounds();
			background_box.Inflate(5, 5);

			g.FillRectangle(new SolidBrush(Color.FromArgb(160, 255, 255, 255)), background_box);
			g.FillPath(Brushes.Blue, TextInfo);
			g.DrawPath(Pens.MidnightBlue, TextInfo);

			//SmoothingModeを戻す
			g.SmoothingMode = beforeMode;
		}

		public override SharpMap.Geometries.BoundingBox Envelope
		{
			get
			{
				return null;
			}
		}

		public override object Clone()
		{
			throw new System.InvalidOperationException("Not Support.");
		}

		public void Dispose()
		{

		}
	}
}
