// Stand-in for the SharpMap library: a plain GDI+ drawing of vector geometries.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using SharpMap.Geometries;
using Point = SharpMap.Geometries.Point;

namespace SharpMap.Rendering
{
	/// <summary>
	/// Draws geometries on the map image; a null pen or brush draws nothing of that kind.
	/// </summary>
	public static class VectorRenderer
	{
		public static void DrawPolygon(Graphics g, Polygon pol, Brush brush, Pen pen, bool clip, Map map)
		{
			if (pol.ExteriorRing.Vertices.Count < 3)
				return;
			using (var path = new GraphicsPath())
			{
				path.AddPolygon(ToImage(pol.ExteriorRing, map));
				foreach (LinearRing hole in pol.InteriorRings.Where(r => r.Vertices.Count >= 3))
					path.AddPolygon(ToImage(hole, map));
				if (brush != null)
					g.FillPath(brush, path);
				if (pen != null)
					g.DrawPath(pen, path);
			}
		}

		public static void DrawMultiPolygon(Graphics g, MultiPolygon pols, Brush brush, Pen pen, bool clip, Map map)
		{
			foreach (Polygon pol in pols)
				DrawPolygon(g, pol, brush, pen, clip, map);
		}

		public static void DrawLineString(Graphics g, LineString line, Pen pen, Map map)
		{
			if (pen != null && line.Vertices.Count > 1)
				g.DrawLines(pen, ToImage(line, map));
		}

		public static void DrawMultiLineString(Graphics g, MultiLineString lines, Pen pen, Map map)
		{
			foreach (LineString line in lines)
				DrawLineString(g, line, pen, map);
		}

		/// <summary>
		/// Draws the symbol centred on the point, scaled, moved by the offset (pixels) and turned by the
		/// rotation (degrees); without a symbol a small black dot.
		/// </summary>
		public static void DrawPoint(Graphics g, Point point, Bitmap symbol, float symbolscale, PointF offset, float rotation, Map map)
		{
			PointF p = map.WorldToImage(point);
			if (symbol == null)
			{
				g.FillEllipse(Brushes.Black, p.X - 4, p.Y - 4, 8, 8);
				return;
			}
			GraphicsState state = g.Save();
			g.TranslateTransform(p.X + offset.X, p.Y + offset.Y);
			g.RotateTransform(rotation);
			float width = symbol.Width * symbolscale, height = symbol.Height * symbolscale;
			g.DrawImage(symbol, -width / 2, -height / 2, width, height);
			g.Restore(state);
		}

		public static void DrawMultiPoint(Graphics g, MultiPoint points, Bitmap symbol, float symbolscale, PointF offset, float rotation, Map map)
		{
			foreach (Point point in points)
				DrawPoint(g, point, symbol, symbolscale, offset, rotation, map);
		}

		private static PointF[] ToImage(LineString line, Map map) => line.Vertices.Select(map.WorldToImage).ToArray();
	}
}
