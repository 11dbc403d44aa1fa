/*
 * Draws the line geometries in the map view with an arrowhead at the end of each line. Nested
 * geometry collections are flattened first.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using SharpMap.Geometries;
using SharpMap.Rendering;

namespace SharpMap.Layers
{
    /// <summary>
    /// 線の終点に矢印を付けて描くレイヤー（管きょの流れの向き）
    /// </summary>
    public class ArrowLineLayer : VectorLayer
    {
        public ArrowLineLayer(string layerName)
            : base(layerName)
        {
        }

        public override void Render(Graphics g, Map map)
        {
            if (DataSource == null)
                return;
            // The data source is open only while the geometries inside the current map envelope
            // are fetched, and it is closed before drawing.
            DataSource.Open();
            var geometries = DataSource.GetGeometriesInView(map.Envelope);
            DataSource.Close();
            g.SmoothingMode = SmoothingMode;
            // The style's pen is cloned, so the arrow cap goes on a copy disposed after drawing
            // rather than on the layer's shared Style.
            using (var pen = (Pen)Style.Line.Clone())
            {
                pen.CustomEndCap = new AdjustableArrowCap(4, 4);
                foreach (var line in Lines(geometries))
                {
                    VectorRenderer.DrawLineString(g, line, pen, map);
                }
            }
        }

        /// <summary>
        /// Walks geometry collections recursively and yields only LineString members; geometries of
        /// any other type are skipped and never drawn.
        /// </summary>
        private static IEnumerable<LineString> Lines(IEnumerable<Geometry> geometries)
        {
            foreach (var geometry in geometries)
            {
                if (geometry is LineString line)
                    yield return line;
                else if (geometry is GeometryCollection collection)
                    foreach (var member in Lines(collection.Collection))
                        yield return member;
            }
        }
    }
}
