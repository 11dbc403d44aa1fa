/*
 * Fills each mesh polygon in view with the colour that the mesh itself carries, drawing no
 * outline. The display-state, depth and volume properties are only stored on the layer.
 */
using System.Collections.Generic;
using System.Drawing;
using SharpMap.Geometries;
using SharpMap.Rendering;

namespace SharpMap.Layers
{
    /// <summary>
    /// 一つの時刻（または最大）の湛水深図。各メッシュを浸水深の色で塗る。
    /// </summary>
    public class DepthPonding : VectorLayer
    {
        public DepthPonding(string layerName)
            : base(layerName)
        {
        }

        /// <summary>表示中の湛水深の種類</summary>
        public DepthPandingDisplayState DisplayState { get; set; }

        /// <summary>最大湛水深(m)</summary>
        public double MaxPondWater { get; set; }

        /// <summary>メッシュの最大湛水量(m3)</summary>
        public double MaxFloodingVolume { get; set; }

        /// <summary>総湛水量(m3)</summary>
        public double TotalFloodingVolume { get; set; }

        public override void Render(Graphics g, Map map)
        {
            if (DataSource == null)
                return;
            // Geometries inside the map envelope are read while the data source is open, and it is
            // closed before any drawing.
            DataSource.Open();
            var geometries = DataSource.GetGeometriesInView(map.Envelope);
            DataSource.Close();
            g.SmoothingMode = SmoothingMode;
            foreach (var mesh in Meshes(geometries))
            {
                // Each mesh has its own colour, so a brush is made and disposed per mesh. The null
                // pen leaves mesh edges undrawn.
                using (var brush = new SolidBrush(mesh.FillColor))
                {
                    VectorRenderer.DrawPolygon(g, mesh, brush, null, ClippingEnabled, map);
                }
            }
        }

        /// <summary>
        /// Walks collections recursively and yields only DepthPondMesh geometries; anything else in
        /// the view is not drawn.
        /// </summary>
        private static IEnumerable<DepthPondMesh> Meshes(IEnumerable<Geometry> geometries)
        {
            foreach (var geometry in geometries)
            {
                if (geometry is DepthPondMesh mesh)
                    yield return mesh;
                else if (geometry is GeometryCollection collection)
                    foreach (var member in Meshes(collection.Collection))
                        yield return member;
            }
        }
    }
}
