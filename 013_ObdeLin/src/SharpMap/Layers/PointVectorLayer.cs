/*
 * Draws point and polygon features and gives derived layers a selection frame helper.
 * RenderGeometry chooses the drawing by the runtime type's short name. Points become a small dot
 * in the style's fill, polygons become an outline in the layer's red pen, and any other type draws
 * nothing. DrawSelectedFrame puts a gold corner bracket at each of four image points, turning each
 * one a further 90 degrees. It passes the vertices through LimitValues so no coordinate goes
 * beyond plus or minus 1e8.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using SharpMap.Rendering;
using SharpMap.Geometries;
using SharpMap.Styles;
using SharpMap.Data;
using RenvoZa;
using RenvoZa.Drawing.Geo;
using Point = SharpMap.Geometries.Point;

namespace SharpMap.Layers
{
    public class PointVectorLayer : ExtendVectorLayer
    {
        /// <summary>
        /// 最大描画限界値
        /// </summary>
        private const float extremeValueLimit = 1e8f;

        /// <summary>
        /// 遅延描画レイヤを取得または設定します。
        /// </summary>
        public DelayedDrawLayer DelayedDrawLayer { get; set; }

        /// <summary>
        /// One red pen is kept for the layer's lifetime and reused for every polygon outline.
        /// </summary>
        Pen frameDrawPen = new Pen(Color.Red);

        /// <summary>
        /// Creates a new layer
        /// </summary>
        /// <param name="layername">Name of layer</param>
        public PointVectorLayer(string layername) : base(layername) { }

        /// <summary>
        /// Creates a new layer and sets the datasource
        /// </summary>
        /// <param name="layername">Name of layer</param>
        /// <param name="dataSource">Datasource</param>
        public PointVectorLayer(string layername, SharpMap.Data.Providers.IProvider dataSource) : base(layername, dataSource) { }

        protected override void RenderGeometry(Graphics g, Map map, Geometry geometry, VectorStyle style)
        {

            string geomTypeName = geometry.GetType().Name;
            // Matches only the short type name, so a subclass with its own name falls through and
            // is not drawn.
            switch (geomTypeName)
            {
                case "Point":
                    RenderPointGeometry(g, map, (Point)geometry, style);
                    break;
                case "Polygon":
                    RenderPolygonGeometry(g, map, (Polygon)geometry, style);
                    break;
            }
        }

        public void RenderPointGeometry(Graphics g, Map map, Point geometry, VectorStyle style)
        {
            
            PointF p = map.WorldToImage(geometry);
            // The 3 by 3 ellipse starts one pixel up and to the left of the point so the dot
            // covers it.
            g.FillEllipse(style.Fill, p.X - 1, p.Y - 1, 3, 3);
        }

        public void RenderPolygonGeometry(Graphics g, Map map, Polygon geometry, VectorStyle style)
        {
            
            var pts = new List<PointF>();
            // Only the exterior ring is drawn, and the style argument is not used here.
            foreach (var pt in ((LineString)geometry.ExteriorRing).Vertices)
            {
                var p = map.WorldToImage(pt);
                pts.Add(p);                
            }

            g.DrawPolygon(frameDrawPen, pts.ToArray());
        }

        /// <summary>
        /// pointsOnImage must hold at least four points, one for each bracket.
        /// </summary>
        protected void DrawSelectedFrame(Graphics g, Map map, PointF[] pointsOnImage, VectorStyle style)
        {
            List<Point> points = new List<Point>();
            LineString lineMesh = new LineString();

            lineMesh = new LineString(points);
            const float limit = extremeValueLimit;

            const float d = 3;
            const float l = 4;

            // The offsets are added up one after another. This gives the vertices (0,0), (0,4),
            // (-3,4), (-3,-3), (4,-3), (4,0) and back to (0,0): an L of width d=3 around the
            // anchor, with arms l=4 long.
            Vector vF = new Vector(0, 0);
            Vector v2 = new Vector(0, l);
            Vector v3 = new Vector(-d, 0);
            Vector v4 = new Vector(0, -(l + d));
            Vector v5 = new Vector(l + d, 0);
            Vector v6 = new Vector(0, d);
            Vector v7 = new Vector(-l, 0);

            Vector[] vArray = new Vector[7];
            vArray[0] = vF;
            vArray[1] = v2;
            vArray[2] = v3;
            vArray[3] = v4;
            vArray[4] = v5;
            vArray[5] = v6;
            vArray[6] = v7;

            Pen edge = new Pen(Brushes.Sienna);

            double rotateAngle = 0;

            GraphicsPath gp = new GraphicsPath();

            // One bracket is drawn per point. rotateAngle grows by 90 degrees on each pass, so the
            // four brackets face different ways.
            for (int i = 0; i < 4; i++)
            {
                PointF[] a = new PointF[7];

                Vector draw = new Vector(0, 0);

                for (int j = 0; j < vArray.Length; j++)
                {
                    draw = draw + vArray[j].Rotate(RenvoZa.MathLib.MathTools.ToRad(rotateAngle));
                    a[j] = new PointF((float)draw.X + pointsOnImage[i].X, (float)draw.Y + pointsOnImage[i].Y);
                }
                
                // LimitValues changes a in place, so the second call gets values that are already
                // clamped.
                g.FillPolygon(Brushes.Gold, LimitValues(a, limit));
                g.DrawPolygon(edge, LimitValues(a, limit));

                rotateAngle += 90;
            }

            edge.Dispose();

            return;
        }

        /// <summary>
        /// 頂点の値が限界値を超えないように値を丸める
        /// </summary>
        /// <param name="vertices"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        private static PointF[] LimitValues(PointF[] vertices, float limit)
        {
            // Each coordinate is clamped to the range from -limit to limit and the same array is
            // returned. For example, with limit 1e8, an X of 3e9 becomes 1e8 and -5 stays -5.
            for (int i = 0; i < vertices.Length; i++)
            {
                vertices[i].X = Math.Max(-limit, Math.Min(limit, vertices[i].X));
                vertices[i].Y = Math.Max(-limit, Math.Min(limit, vertices[i].Y));
            }

            return vertices;
        }
    }
}
