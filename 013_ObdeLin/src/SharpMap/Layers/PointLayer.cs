/*
 * Draws a point layer by fetching the geometries in the current view from the data source,
 * transforming them into map coordinates, and stamping the layer's Symbol bitmap at each plain
 * Point. After each symbol, red L-shaped corner handles with a white outline are drawn around it,
 * 3 pixels outside the symbol bounds. The static DrawPoint does the placement, scaling and
 * optional rotation. LimitValues clamps the handle polygons before GDI+ draws them.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using SharpMap.Geometries;
using SharpMap.Styles;
using RenvoZa.Drawing.Geo;
using RenvoZa.MathLib;

namespace SharpMap.Layers
{
    public class PointLayer : VectorLayer
    {
        public Bitmap Symbol { get; set; }

        public PointLayer(string layername)
            : base(layername)
        {
        }

        public override void Render(Graphics g, Map map)
        {
            if (map.Center == null)
                throw new ApplicationException("Cannot render map. View center not specified");
            g.SmoothingMode = SmoothingMode;
            BoundingBox bbox = map.Envelope;
            // The view envelope is taken back through the inverse transform so the query runs in
            // the data source's own coordinates; the fetched features are then transformed forward
            // again.
            if (CoordinateTransformation != null)
                bbox = SharpMap.CoordinateSystems.Transformations.GeometryTransform.TransformBox(bbox, CoordinateTransformation.MathTransform.Inverse());
            if (DataSource == null)
                throw new ApplicationException("DataSource property not set on layer '" + LayerName + "'");
            // The source is opened only for the query and closed right after it, before any
            // drawing.
            DataSource.Open();
            Collection<Geometry> features = DataSource.GetGeometriesInView(bbox);
            DataSource.Close();
            if (CoordinateTransformation != null)
                for (int i = 0; i < features.Count; i++)
                    features[i] = SharpMap.CoordinateSystems.Transformations.GeometryTransform.TransformGeometry(features[i], CoordinateTransformation.MathTransform);

            foreach (Geometry geom in features)
            {
                if ((geom != null))
                {
                    string geomType = geom.GetType().FullName;
                    // Matching the exact full type name means a geometry whose runtime type
                    // derives from Point is skipped, as is every non-point geometry.
                    if (geomType == "SharpMap.Geometries.Point")
                        RenderGeometry(g, geom as SharpMap.Geometries.Point, map);
                }
            }
        }

        /// <summary>
        /// Draws the symbol at its natural size with no offset or rotation, then the selection
        /// handles over it.
        /// </summary>
        protected virtual void RenderGeometry(Graphics g, SharpMap.Geometries.Point p, SharpMap.Map map)
        {
            DrawPoint(g, p, Symbol, 1f, new PointF(0, 0), 0f, map);
            DrawSelectedObject(g, p, map);
        }

        /// <summary>
        /// 選択中のオブジェクトを描画
        /// </summary>
        private void DrawSelectedObject(Graphics g, SharpMap.Geometries.Point center, Map map)
        {
            // Without a symbol there is no size to frame, so no handles are drawn.
            if (Symbol == null)
                return;

            //拡張も縮小も一律であることを前提に処理してまする
            PointF p = center.TransformToImage(map);

            // The frame is 6 pixels larger than the symbol, leaving a 3 pixel gap on each side.
            float width = Symbol.Size.Width + 6;
            float height = Symbol.Size.Height + 6;

            // Order is top-left, top-right, bottom-right, bottom-left, going round the box; each
            // corner is drawn with the next 90 degree turn in the loop below.
            PointF[] handels = new PointF[]
            {
                new PointF(p.X - width / 2.0f, p.Y - height / 2.0f ),
                new PointF(p.X + width / 2.0f, p.Y - height / 2.0f ),
                new PointF(p.X + width / 2.0f, p.Y + height / 2.0f ),
                new PointF(p.X - width / 2.0f, p.Y + height / 2.0f ),
            };

            // Arm sizes scale with the frame width. For a 24 pixel symbol the frame is 30 wide, so
            // arrowMinLength = max(5, 30/7 ≈ 4.29) = 5 and arrowLength = 30/5 = 6.
            float arrowMinLength = Math.Abs(handels[0].X - handels[1].X) / 7.0f;
            arrowMinLength = Math.Max(5, arrowMinLength);
            float arrowLength = Math.Abs(handels[0].X - handels[1].X) / 5.0f;
            // The entries are steps between successive corners, not absolute points. With the
            // numbers above they trace (0,0), (0,11), (5,11), (5,5), (11,5), (11,0) and back to
            // (0,0). That is a closed L shape with 11 pixel arms that are 5 pixels thick.
            Vector[] vertices = new Vector[7];
            vertices[0] = new Vector(0.0, 0.0);
            vertices[1] = new Vector(0, arrowLength + arrowMinLength);
            vertices[2] = new Vector(arrowMinLength, 0);
            vertices[3] = new Vector(0, -arrowLength);
            vertices[4] = new Vector(arrowLength, 0);
            vertices[5] = new Vector(0, -arrowMinLength);
            vertices[6] = new Vector(-(arrowLength + arrowMinLength), 0);

            Pen pen = new Pen(Brushes.White, 2.0f);
            double rotasionAngle = 0.0;
            for (int i = 0; i < 4; i++)
            {
                PointF[] screenVertices = new PointF[7];
                Vector vector = new Vector(0, 0);
                for (int j = 0; j < vertices.Length; j++)
                {
                    // Each rotated step is added to a running sum, and the sum is then offset to
                    // the current frame corner.
                    vector += vertices[j].Rotate(MathTools.ToRad(rotasionAngle));
                    screenVertices[j] = new PointF((float)(vector.X + handels[i].X), (float)(vector.Y + handels[i].Y));
                }
                // The same array is clamped twice; the second call finds nothing left to change.
                g.FillPolygon(Brushes.Red, LimitValues(screenVertices, extremeValueLimit));
                g.DrawPolygon(pen, LimitValues(screenVertices, extremeValueLimit));

                rotasionAngle += 90;
            }
            pen.Dispose();
        }

        //描画する座標をこの値までに抑える
        private const float extremeValueLimit = 1e+8f;
        /// <summary>
        /// Clamps each coordinate to the range [-limit, limit] in place and returns the same array,
        /// so the caller's points are changed.
        /// </summary>
        private static PointF[] LimitValues(PointF[] vertices, float limit)
        {
            for (int i = 0; i < vertices.Length; i++)
            {
                vertices[i].X = Math.Max(-limit, Math.Min(limit, vertices[i].X));
                vertices[i].Y = Math.Max(-limit, Math.Min(limit, vertices[i].Y));
            }
            return vertices;
        }

        public static void DrawPoint(Graphics g, SharpMap.Geometries.Point point, Bitmap symbol, Single symbolscale, PointF offset, Single rotation, Map map)
        {
            if (point == null)
                return;
            if (symbol == null)
                return;
            // The point is converted from world coordinates into image pixel coordinates.
            PointF p = SharpMap.Utilities.Transform.WorldtoMap(point, map);
            //Store original transform
            System.Drawing.Drawing2D.Matrix m = g.Transform;
            //Apply rotational transform
            if (rotation != 0 && !Single.IsNaN(rotation))
            {
                // The pivot is p moved by half the symbol size, using integer halves of the width
                // and height.
                PointF center = PointF.Add(p, new SizeF(symbol.Width / 2, symbol.Height / 2));
                System.Drawing.Drawing2D.Matrix rotateAtTransform = new System.Drawing.Drawing2D.Matrix();
                rotateAtTransform.RotateAt(rotation, center);
                // This replaces the whole Graphics transform rather than composing with it; the
                // saved matrix is put back after drawing.
                g.Transform = rotateAtTransform;
                // At scale 1 the bitmap is centred on p using integer halves. A 16 pixel wide
                // symbol at p.X = 100.7 with no offset lands at (int)(92.7) = 92.
                if (symbolscale == 1)
                    g.DrawImageUnscaled(symbol, (int)(p.X - symbol.Width / 2 + offset.X), (int)(p.Y - symbol.Height / 2 + offset.Y));
                else
                {
                    // Size and offset both scale. At scale 2 a 16 pixel symbol is drawn 32 wide,
                    // starting at (int)p.X − 16 + 2·offset.X.
                    float scaledWidth = symbol.Width * symbolscale;
                    float scaledHeight = symbol.Height * symbolscale;
                    g.DrawImage(symbol, (int)p.X - scaledWidth / 2f + offset.X * symbolscale, (int)p.Y - scaledHeight / 2f + offset.Y * symbolscale, scaledWidth, scaledHeight);
                }
                //restore the original transform
                g.Transform = m;
            }
            else
            {
                //Do the rendering without rotation
                if (symbolscale == 1)
                    g.DrawImageUnscaled(symbol, (int)(p.X - symbol.Width / 2 + offset.X), (int)(p.Y - symbol.Height / 2 + offset.Y));
                else
                {
                    float scaledWidth = symbol.Width * symbolscale;
                    float scaledHeight = symbol.Height * symbolscale;
                    g.DrawImage(symbol, (int)p.X - scaledWidth / 2f + offset.X * symbolscale, (int)p.Y - scaledHeight / 2f + offset.Y * symbolscale, scaledWidth, scaledHeight);
                }
            }
        }
    }
}
