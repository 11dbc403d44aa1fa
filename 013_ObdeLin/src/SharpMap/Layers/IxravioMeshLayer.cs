/*
 * Draws the cells of a mesh layer. Render queries the data source for the geometries in view. It
 * moves the view envelope into source coordinates for the query and moves the results back into
 * map coordinates. It then sorts each cell into one group by its flags and draws the groups in a
 * fixed order, so later groups paint over earlier ones. RenderGeometry picks the look of one cell,
 * passes selected cells to SelectedLayer and calls the hatch or outline helpers. It changes the
 * style object it is given in place, so Fill and Outline carry over between cells and between
 * renders. A frame from TopLeft to BottomRight is drawn last.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using SharpMap.Rendering;
using SharpMap.Geometries;
using SharpMap.Styles;
using SharpMap.Data;
using ObdeLin.Data;
using Point = SharpMap.Geometries.Point;


namespace SharpMap.Layers
{
    /// <summary>
    /// Mesh Layer including Information of Mesh.
    /// </summary>
    public class IxravioMeshLayer : MeshLayer
    {
        /// <summary>
        /// Creates a new layer
        /// </summary>
        /// <param name="layername">Name of layer</param>
        public IxravioMeshLayer(string layername) : base (layername) { }

        /// <summary>
        /// Creates a new layer and sets the datasource
        /// </summary>
        /// <param name="layername">Name of layer</param>
        /// <param name="dataSource">Datasource</param>
        public IxravioMeshLayer(string layername, SharpMap.Data.Providers.IProvider dataSource) : base(layername, dataSource) { }

        /// <summary>
        /// Queries, sorts and draws the cells in view. It throws ApplicationException when the map
        /// has no center or the layer has no data source.
        /// </summary>
        public override void Render(System.Drawing.Graphics g, Map map)
        {
            
            if (map.Center == null)
                throw (new ApplicationException("中央の座標が設定されてないので、描画できません"));

            // The layer's smoothing setting is applied to the Graphics before any drawing and
            // stays set on it afterwards.
            g.SmoothingMode = this.SmoothingMode;

            BoundingBox box = map.Envelope;

            // The view envelope is in map coordinates. The inverse transform brings it into the
            // data source's coordinates so the query selects the right features; the features are
            // moved forward again further down.
            if (CoordinateTransformation != null)
                box = SharpMap.CoordinateSystems.Transformations.GeometryTransform.TransformBox(box,
                                                                   CoordinateTransformation.MathTransform.Inverse());

            if (DataSource == null)
                throw (new ApplicationException("レイヤのDataSourceが未設定です。 '" + LayerName + "'"));
            // The source is closed right after the query, and only the returned geometries are
            // used from here on.
            DataSource.Open();
            Collection<Geometry> features = DataSource.GetGeometriesInView(box);

            DataSource.Close();

            // One list per drawing group. The if/else chain below puts each cell into exactly one
            // of the sea side, river or lake, selected, uncalculated or land lists, and a cell may
            // also go into the in-flow list.
            Collection<Geometry> renderUnCalculationMeshes = new Collection<Geometry>();
            Collection<Geometry> renderLandMeshes = new Collection<Geometry>();
            Collection<Geometry> renderSelectedMeshes = new Collection<Geometry>();
            Collection<Geometry> renderSeaSideMeshes = new Collection<Geometry>();
            Collection<Geometry> renderRiverOrLakeMeshes = new Collection<Geometry>();
            Collection<Geometry> renderFixedWaterLvMeshes = new Collection<Geometry>();
            Collection<Geometry> renderInFlowMeshes = new Collection<Geometry>();

            VectorStyle unuseStyle;

            // Each feature is replaced by the result of the forward transform, so sorting and
            // drawing work in the map's coordinate system.
            if (CoordinateTransformation != null)
            {
                for (int i = 0; i < features.Count; i++)
                    features[i] = SharpMap.CoordinateSystems.Transformations.GeometryTransform.TransformGeometry(features[i],
                                                                          CoordinateTransformation.MathTransform);
            }
            
            foreach (Geometry feature in features)
            {
                if (feature != null)
                {
                    // A feature that is not a ObnodorMesh ends the whole render at once. Cells
                    // already sorted and the window frame are then not drawn.
                    ObnodorMesh mesh;
                    try
                    {
                        mesh = (ObnodorMesh)feature;
                    }
                    catch
                    {
                        return;
                    }
                    // The checks run in this order, so a cell that is both sea side and selected
                    // goes only to the sea side list. A cell flagged as both river or lake and
                    // uncalculated goes only to the river or lake list.
                    if (mesh.IsSeaSideMesh)
                    {
                        renderSeaSideMeshes.Add(feature);
                    }
                    else if (mesh.IsRiverOrLakeMesh)
                    {
                        renderRiverOrLakeMeshes.Add(feature);
                    }
                    else if (mesh.IsSelected)
                    {
                        renderSelectedMeshes.Add(feature);
                    }
                    else if(mesh.IsUnCalculationMesh)
                    {
                        renderUnCalculationMeshes.Add(feature);
                    }
                    else if (!mesh.IsUnCalculationMesh)
                    {
                        renderLandMeshes.Add(feature);
                    }

                    // This check is separate from the chain above. An in-flow cell is therefore
                    // drawn a second time, with the layer style, after every other group.
                    if (InFlowMeshList.ContainsKey(mesh.MeshNumber))
                    {
                        renderInFlowMeshes.Add(feature);
                    }
                }
            }

            // Style for water cells. RenderGeometry replaces its Fill with a transparent brush, so
            // only the Outline pen shows around the hatch.
            VectorStyle drawStyle = new VectorStyle();
            drawStyle.Enabled = true;
            drawStyle.Line = new Pen(Color.FromArgb(96, Color.Blue));
            drawStyle.Fill = new SolidBrush(Color.FromArgb(96, Color.Aqua));
            drawStyle.EnableOutline = true;
            drawStyle.Outline = new Pen(Color.FromArgb(96, Color.Blue));
            unuseStyle = drawStyle;

            // Drawing order decides what lies on top: water cells first, then uncalculated, land
            // and selected cells, with in-flow cells last.
            foreach (Geometry geo in renderSeaSideMeshes)
            {
                RenderGeometry(g, map, geo, unuseStyle);
            }

            foreach (Geometry geo in renderRiverOrLakeMeshes)
            {
                RenderGeometry(g, map, geo, unuseStyle);
            }

            foreach (Geometry geo in renderFixedWaterLvMeshes)
            {
                RenderGeometry(g, map, geo, unuseStyle);
            }

            // These groups use base.Style, which RenderGeometry and DrawCrossLineMesh change in
            // place.
            foreach (Geometry geo in renderUnCalculationMeshes)
            {
                RenderGeometry(g, map, geo, base.Style);
            }

            foreach (Geometry geo in renderLandMeshes)
            {
                RenderGeometry(g, map, geo, base.Style);
            }

            foreach (Geometry geo in renderSelectedMeshes)
            {
                RenderGeometry(g, map, geo, base.Style);
            }

            foreach (Geometry geo in renderInFlowMeshes)
            {
                RenderGeometry(g, map, geo, base.Style);
            }

            //Render a frames of window.
            if (TopLeft != null)
            {
                // BottomRight is read whenever TopLeft is set. The corners run top-left,
                // bottom-left, bottom-right, top-right and back to the first point to close the
                // ring. For example, TopLeft (0,10) and BottomRight (5,0) give (0,10), (0,0),
                // (5,0), (5,10), (0,10).
                Point p1 = TopLeft;
                Point p2 = new Point(TopLeft.X, BottomRight.Y);
                Point p3 = BottomRight;
                Point p4 = new Point(BottomRight.X, TopLeft.Y);
                
                List<Point> points = new List<Point>() { p1, p2, p3, p4, p1 };
                // The frame is drawn as a line string with a new MidnightBlue pen, so it has no
                // fill and sits over every cell.
                VectorRenderer.DrawLineString(g, new LinearRing(points), new Pen(Color.MidnightBlue), map);

            }
        }

        
        /// <summary>
        /// Only the exact ObnodorMesh type is drawn. A subclass has a different full name and is
        /// skipped.
        /// </summary>
        private void RenderGeometry(System.Drawing.Graphics g, Map map, Geometry feature, VectorStyle drawStyle)
        {

            if (feature.GetType().FullName == typeof(SharpMap.Geometries.ObnodorMesh).FullName)
            {
                
                ObnodorMesh drawData = (ObnodorMesh)feature;
                
                // These writes change the caller's style object. For the layer style, the
                // transparent fill and any outline set here stay in base.Style for the next cell
                // and the next render.
                drawStyle.Fill = Brushes.Transparent;
                drawStyle.EnableOutline = true;

                // Each selected cell is wrapped in a new FeatureDataRow and handed to
                // SelectedLayer, whichever group it was sorted into.
                if (drawData.IsSelected)
                {
                    //描画確認のために選択しているマスを選別する
                    FeatureDataTable fdt = new FeatureDataTable();
                    FeatureDataRow selectedMesh = fdt.NewRow();
                    selectedMesh.Geometry = drawData;
                    SelectedLayer.AddGeometry(new RenderingGeometry(this, selectedMesh));
                }
                // A water cell is outlined with the transparent fill first. A hatch is then laid
                // over its image bounding box.
                if (drawData.IsSeaSideMesh)
                {
                    VectorRenderer.DrawPolygon(g, (Polygon)feature, drawStyle.Fill, drawStyle.Outline, base.ClippingEnabled, map);
                    DrawSeaSideMesh(g, map, feature, drawStyle);
                }
                else if (drawData.IsRiverOrLakeMesh)
                {
                    VectorRenderer.DrawPolygon(g, (Polygon)feature, drawStyle.Fill, drawStyle.Outline, base.ClippingEnabled, map);
                   
                    DrawOverFlowWaterMesh(g, map, feature, drawStyle);
                }
                else if (drawData.IsUnCalculationMesh && UnCalculationMeshVisible)
                {
                    DrawCrossLineMesh(g, map, drawData, drawStyle);
                }
                else
                {
                    // A new pen from LineMesh replaces the style's outline on each call. That
                    // outline then stays on the style for the next cell drawn with it.
                    drawStyle.Outline = new Pen(LineMesh);
                    VectorRenderer.DrawPolygon(g, (Polygon)feature, drawStyle.Fill, drawStyle.Outline, base.ClippingEnabled, map);
                }
            }
        }
        /// <summary>
        /// 常時エリアの描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        /// <param name="geo"></param>
        /// <param name="style"></param>
        private void DrawSeaSideMesh(System.Drawing.Graphics g, Map map, Geometry geo, VectorStyle style)
        {
            Point cPoint = geo.GetBoundingBox().GetCentroid();
            BoundingBox box = geo.GetBoundingBox();
            // The rectangle starts at the image position of the box's top-left corner. Its size is
            // the absolute pixel distance between the images of Min and Max, which stays positive
            // even though image Y grows downward. For example, a cell from (0,0) to (10,10) at 2
            // pixels per unit gives a 20 by 20 rectangle.
            PointF topLeftPoint = box.TopLeft.TransformToImage(map);
            PointF minPoint = box.Min.TransformToImage(map);
            PointF maxPoint = box.Max.TransformToImage(map);
            float width = Math.Abs(maxPoint.X - minPoint.X);
            float height = Math.Abs(maxPoint.Y - minPoint.Y);
            RectangleF rect = new RectangleF(topLeftPoint.X, topLeftPoint.Y, width, height);
            // A blue-on-aqua wave hatch fills the rectangle, with a new brush made for each cell.
            HatchBrush hb = new HatchBrush(HatchStyle.Wave, Color.Blue, Color.Aqua);
            g.FillRectangle(hb, rect);
        }

        /// <summary>
        /// Builds the same rectangle as DrawSeaSideMesh and fills it with a deep sky blue on
        /// aquamarine zigzag hatch for river or lake cells.
        /// </summary>
        private void DrawOverFlowWaterMesh(System.Drawing.Graphics g, Map map, Geometry geo, VectorStyle style)
        {
            Point cPoint = geo.GetBoundingBox().GetCentroid();
            BoundingBox box = geo.GetBoundingBox();
            PointF topLeftPoint = box.TopLeft.TransformToImage(map);
            PointF minPoint = box.Min.TransformToImage(map);
            PointF maxPoint = box.Max.TransformToImage(map);
            float width = Math.Abs(maxPoint.X - minPoint.X);
            float height = Math.Abs(maxPoint.Y - minPoint.Y);
            RectangleF rect = new RectangleF(topLeftPoint.X, topLeftPoint.Y, width, height);
            HatchBrush hb = new HatchBrush(HatchStyle.ZigZag, Color.DeepSkyBlue, Color.Aquamarine);
            g.FillRectangle(hb, rect);
        }
        private void DrawFixedWaterLvMesh(System.Drawing.Graphics g, Map map, Geometry geo, VectorStyle style)
        {
            Point cPoint = geo.GetBoundingBox().GetCentroid();
            BoundingBox box = geo.GetBoundingBox();
            PointF topLeftPoint = box.TopLeft.TransformToImage(map);
            PointF minPoint = box.Min.TransformToImage(map);
            PointF maxPoint = box.Max.TransformToImage(map);
            float width = Math.Abs(maxPoint.X - minPoint.X);
            float height = Math.Abs(maxPoint.Y - minPoint.Y);
            RectangleF rect = new RectangleF(topLeftPoint.X, topLeftPoint.Y, width, height);
            HatchBrush hb = new HatchBrush(HatchStyle.DashedHorizontal, Color.CornflowerBlue, Color.Aqua);
            g.FillRectangle(hb, rect);
        }
        /// <summary>
        /// Needs at least four SidePoint entries. The first point is repeated at the end so both
        /// the outline and the polygon ring close.
        /// </summary>
        private void DrawCrossLineMesh(Graphics g, Map map, ObnodorMesh drawData, VectorStyle style)
        {
            List<Point> points = new List<Point>();
            LineString lineMesh = new LineString();
            points.Add(drawData.SidePoint[0]);
            points.Add(drawData.SidePoint[1]);
            points.Add(drawData.SidePoint[2]);
            points.Add(drawData.SidePoint[3]);
            points.Add(drawData.SidePoint[0]);

            lineMesh = new LineString(points);

            // The wider pen is stored on style and read back through Style.Outline. These are one
            // object when the caller passes base.Style, as Render does for uncalculated cells.
            style.Outline = new System.Drawing.Pen(this.LineUnCalculationMesh) { Width = 1.5f };
            VectorRenderer.DrawLineString(g, lineMesh, Style.Outline, map);

            // A dim gray fill at alpha 50, with no outline pen, shades the cell over the outline
            // just drawn.
            var p = new Polygon(new LinearRing(points));
            VectorRenderer.DrawPolygon(g, p, new SolidBrush(Color.FromArgb(50, Color.DimGray)), null, base.ClippingEnabled, map);
        }
    }
}
