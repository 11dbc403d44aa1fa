/*
 * Draws polygon features coloured by an ARGB integer stored in each row. It looks the integer up
 * in a fixed table of styles that the constructor builds, and rings selected polygons with
 * concentric ellipses. Render hands off to RenderSelected, which queries the data source in the
 * view envelope, reprojects the result and keeps plain Polygon rows. RenderGeometry then draws
 * each row whose colour is a table key. Selection is read by name from the base layer's type
 * column.
 */
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using SharpMap.Data;
using System;
using System.Linq;
using System.Drawing.Drawing2D;
using RenvoZa;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Rendering;

namespace SharpMap.Layers
{
    /// <summary>
    /// 岡部用航路毎の描画レイヤー
    /// </summary>
    public class IxravioWaterWayLayer : WaterWayLayer
    {
        #region 定数

        #endregion

        #region フィールド

        /// <summary>
        /// サポート描画色
        /// </summary>
        private readonly Dictionary<int, VectorStyle> _drawStyleDict;

        #endregion

        #region プロパティ

        #endregion

        #region メソッド

        /// <summary>
        /// Initializes a new layer
        /// </summary>
        /// <param name="layername">Name of layer</param>
        public IxravioWaterWayLayer(string layername)
            : base(layername)
        {
            // Styles are keyed by the ARGB fill colour stored in each row's
            // IxravioWtrWayDrawColor; a row whose colour has no entry is not drawn at all.
            _drawStyleDict = new Dictionary<int, VectorStyle>();

            // This entry is keyed by Color.LightBlue rather than by the fill returned for the
            // not-entered waterway state, so rows match it only if they store LightBlue's ARGB
            // value.
            VectorStyle style = new VectorStyle();
            style.Outline = new Pen(ObdeLin.Class.LayerMaker.IxravioWaterWayColorClassification.ToOutLineColorValue(ObdeLin.Class.LayerMaker.IxravioWaterWayInputStateColor.NotEntered));
            style.Fill = new SolidBrush(ObdeLin.Class.LayerMaker.IxravioWaterWayColorClassification.ToFillColorValue(ObdeLin.Class.LayerMaker.IxravioWaterWayInputStateColor.NotEntered));
            style.EnableOutline = true;
            // Dictionary.Add throws ArgumentException on a duplicate key, so the constructor fails
            // if any two entries here produce the same ARGB value.
            _drawStyleDict.Add(Color.LightBlue.ToArgb(), style);

            style = new VectorStyle();
            style.Outline = new Pen(ObdeLin.Class.LayerMaker.IxravioWaterWayColorClassification.ToOutLineColorValue(ObdeLin.Class.LayerMaker.IxravioWaterWayInputStateColor.AlreadyEntered));
            style.Fill = new SolidBrush(ObdeLin.Class.LayerMaker.IxravioWaterWayColorClassification.ToFillColorValue(ObdeLin.Class.LayerMaker.IxravioWaterWayInputStateColor.AlreadyEntered));
            style.EnableOutline = true;
            // From here on, each key is the same fill colour that its style paints, so a row
            // stores the colour it will be filled with.
            _drawStyleDict.Add(ObdeLin.Class.LayerMaker.IxravioWaterWayColorClassification.ToFillColorValue(ObdeLin.Class.LayerMaker.IxravioWaterWayInputStateColor.AlreadyEntered).ToArgb(), style);

            // Sewage input states share the table with waterway states, so one layer draws both
            // kinds of row, told apart only by stored colour.
            style = new VectorStyle();
            style.Outline = new Pen(ObdeLin.Class.LayerMaker.IxravioSewageColorClassification.ToOutLineColorValue(ObdeLin.Class.LayerMaker.IxravioSewageInputStateColor.NotEntered));
            style.Fill = new SolidBrush(ObdeLin.Class.LayerMaker.IxravioSewageColorClassification.ToFillColorValue(ObdeLin.Class.LayerMaker.IxravioSewageInputStateColor.NotEntered));
            style.EnableOutline = true;
            _drawStyleDict.Add(ObdeLin.Class.LayerMaker.IxravioSewageColorClassification.ToFillColorValue(ObdeLin.Class.LayerMaker.IxravioSewageInputStateColor.NotEntered).ToArgb(), style);

            style = new VectorStyle();
            style.Outline = new Pen(ObdeLin.Class.LayerMaker.IxravioSewageColorClassification.ToOutLineColorValue(ObdeLin.Class.LayerMaker.IxravioSewageInputStateColor.AlreadyEntered));
            style.Fill = new SolidBrush(ObdeLin.Class.LayerMaker.IxravioSewageColorClassification.ToFillColorValue(ObdeLin.Class.LayerMaker.IxravioSewageInputStateColor.AlreadyEntered));
            style.EnableOutline = true;
            _drawStyleDict.Add(ObdeLin.Class.LayerMaker.IxravioSewageColorClassification.ToFillColorValue(ObdeLin.Class.LayerMaker.IxravioSewageInputStateColor.AlreadyEntered).ToArgb(), style);

            style = new VectorStyle();
            style.Outline = new Pen(ObdeLin.Class.LayerMaker.IxravioSewageColorClassification.ToOutLineColorValue(ObdeLin.Class.LayerMaker.IxravioSewageInputStateColor.NotLiked));
            style.Fill = new SolidBrush(ObdeLin.Class.LayerMaker.IxravioSewageColorClassification.ToFillColorValue(ObdeLin.Class.LayerMaker.IxravioSewageInputStateColor.NotLiked));
            style.EnableOutline = true;
            _drawStyleDict.Add(ObdeLin.Class.LayerMaker.IxravioSewageColorClassification.ToFillColorValue(ObdeLin.Class.LayerMaker.IxravioSewageInputStateColor.NotLiked).ToArgb(), style);

            // The fixed-colour entries have no input-state classification behind them; rows match
            // them by storing the ARGB of Color.Coral or Color.Crimson.
            style = new VectorStyle();
            style.Outline = new Pen(Color.BurlyWood);
            style.Fill = new SolidBrush(Color.Coral);
            style.EnableOutline = true;
            _drawStyleDict.Add(Color.Coral.ToArgb(), style);

            style = new VectorStyle();
            style.Outline = new Pen(Color.PaleVioletRed);
            style.Fill = new SolidBrush(Color.Crimson);
            style.EnableOutline = true;
            _drawStyleDict.Add(Color.Crimson.ToArgb(), style);
        }

        /// <summary>
        /// Renders the layer
        /// </summary>
        /// <param name="g">Graphics object reference</param>
        /// <param name="map">Map which is rendered</param>
        /// <exception cref="ApplicationException">Throws an applicationexception if datasource hasn't been set.</exception> 
        public override void Render(Graphics g, Map map)
        {
            // Bypasses the base WaterWayLayer rendering; everything this layer draws comes from
            // RenderSelected.
            RenderSelected(g, map);
        }

        /// <summary>
        /// 選択された属性のみ描画する。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        private void RenderSelected(Graphics g, Map map)
        {
            // Throws before any drawing if the map has no center, and again below if no data
            // source is set.
            if (map.Center == null)
                throw (new ApplicationException("Cannot render map. View center not specified"));

            g.SmoothingMode = this.SmoothingMode;

            // The query envelope is mapped back into source coordinates through the inverse
            // transform, while the fetched geometries are mapped forward afterwards.
            BoundingBox envelope = map.Envelope;
            if (CoordinateTransformation != null)
                envelope = SharpMap.CoordinateSystems.Transformations.GeometryTransform.TransformBox(envelope,
                    this.CoordinateTransformation.MathTransform.Inverse());

            if (DataSource == null)
                throw (new ApplicationException("DataSource property not set on layer '" + LayerName + "'"));

            FeatureDataSet ds = new FeatureDataSet();

            // The source stays open only for the intersection query; all later work uses the rows
            // copied into ds.
            DataSource.Open();
            DataSource.ExecuteIntersectionQuery(envelope, ds);
            DataSource.Close();

            // Only the first table of the result set is drawn.
            FeatureDataTable features = ds.Tables[0];

            if (CoordinateTransformation != null)
            {
                for (int i = 0; i < features.Count; i++)
                    features[i].Geometry = SharpMap.CoordinateSystems.Transformations.GeometryTransform.TransformGeometry(
                        features[i].Geometry,
                        this.CoordinateTransformation.MathTransform);

            }

            // Exact type-name filter: MultiPolygon and other geometry rows are never drawn by this
            // layer, even though RenderGeometry has cases for them.
            var polyRows = from row in features.Cast<FeatureDataRow>()
                           where row.Geometry.GetType().FullName == "SharpMap.Geometries.Polygon"
                           select row;

            // Replaces the line pen on the layer's own Style each render; the dictionary styles
            // drawn below are separate objects and keep their own pens.
            Style.Line = new Pen(Color.Red, 2f);

            foreach (FeatureDataRow feature in polyRows)
            {
                // The cell is converted to int and must equal Color.ToArgb() exactly; opaque
                // colours have alpha 255, so Crimson's key, for example, is a negative int. A
                // missing column makes the DataRow indexer throw.
                int color = Convert.ToInt32(((DataRow)feature)["IxravioWtrWayDrawColor"]);

                if (_drawStyleDict.ContainsKey(color))
                {
                    // Fill and outline are drawn before the selection rings, so the rings stay
                    // visible on top.
                    RenderGeometry(g, map, feature.Geometry, _drawStyleDict[color]);

                    //選択されている場合に外側に円を付ける
                    if (feature.Table.Columns.IndexOf(Col_Type) != -1 &&
                        (string)feature[Col_Type] == Type_Selected)
                    {
                        // The return here ends the whole render rather than skipping one row;
                        // since polyRows holds only Polygon rows, the cast does not give null
                        // here.
                        Polygon polygon = feature.Geometry as Polygon;
                        if (polygon == null)
                            return;

                        // Each exterior vertex is converted to pixels, and the bounding box of
                        // those pixels sizes the rings.
                        PointF[] pol = new PointF[polygon.ExteriorRing.Vertices.Count];
                        for (int i = 0; i < polygon.ExteriorRing.Vertices.Count; i++)
                        {
                            pol[i] = new PointF((float)polygon.ExteriorRing.Vertices[i].TransformToImage(map).X
                                               , (float)polygon.ExteriorRing.Vertices[i].TransformToImage(map).Y);
                        }

                        GraphicsPath gp = new GraphicsPath();
                        gp.AddPolygon(pol);
                        RectangleF recf = gp.GetBounds();
                        // Worked sizes: pixel bounds at (50,40) 30x10 grow by 3 to (47,37) 36x16
                        // for the red ring; the white outer ring is (46,36) 38x18 and the inner
                        // one (49,39) 32x12.
                        recf.Inflate(3.0f, 3.0f);
                        RectangleF outline = recf;
                        outline.Inflate(1.0f, 1.0f);
                        RectangleF inline = recf;
                        inline.Inflate(-2.0f, -2.0f);

                        // The red ring is drawn first, then white rings one pixel outside and two
                        // pixels inside it.
                        g.DrawEllipse(new Pen(Color.Red, 2.0f), recf);
                        g.DrawEllipse(new Pen(Color.White, 1.0f), outline);
                        g.DrawEllipse(new Pen(Color.White, 1.0f), inline);
                    }
                }
            }
        }

        /// <summary>
        /// テンプレート
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        /// <param name="feature"></param>
        private void RenderGeometry(Graphics g, Map map, Geometry feature, VectorStyle style)
        {
            // Dispatches on the exact runtime type name; unmatched types fall to default and draw
            // nothing.
            switch (feature.GetType().FullName)
            {
                case "SharpMap.Geometries.Polygon":
                    // A null outline pen makes DrawPolygon draw only the fill.
                    if (style.EnableOutline)
                    {
                        SharpMap.Rendering.VectorRenderer.DrawPolygon(g, (Polygon)feature, style.Fill, style.Outline, ClippingEnabled, map);
                    }
                    else
                    {
                        SharpMap.Rendering.VectorRenderer.DrawPolygon(g, (Polygon)feature, style.Fill, null, ClippingEnabled, map);
                    }
                    break;
                case "SharpMap.Geometries.MultiPolygon":
                    if (style.EnableOutline)
                    {
                        VectorRenderer.DrawMultiPolygon(g, (MultiPolygon)feature, style.Fill, style.Outline, ClippingEnabled, map);
                    }
                    else
                    {
                        VectorRenderer.DrawMultiPolygon(g, (MultiPolygon)feature, style.Fill, null, ClippingEnabled, map);
                    }
                    break;
                case "SharpMap.Geometries.LineString":
                    // Line geometries ignore Fill and Outline and use the style's Line pen
                    // instead.
                    VectorRenderer.DrawLineString(g, (LineString)feature, style.Line, map);
                    break;
                case "SharpMap.Geometries.MultiLineString":
                    VectorRenderer.DrawMultiLineString(g, (MultiLineString)feature, style.Line, map);
                    break;
                case "SharpMap.Geometries.Point":
                    VectorRenderer.DrawPoint(g, (Geometries.Point)feature, style.Symbol, style.SymbolScale, style.SymbolOffset, style.SymbolRotation, map);
                    break;
                case "SharpMap.Geometries.MultiPoint":
                    VectorRenderer.DrawMultiPoint(g, (MultiPoint)feature, style.Symbol, style.SymbolScale, style.SymbolOffset, style.SymbolRotation, map);
                    break;
                case "SharpMap.Geometries.GeometryCollection":
                    // Collections recurse with the same style, drawing each member through these
                    // same cases.
                    foreach (Geometry geom in (GeometryCollection)feature)
                    {
                        RenderGeometry(g, map, geom, style);
                    }
                    break;
                default:
                    break;
            }
        }


        #endregion
    }
}
