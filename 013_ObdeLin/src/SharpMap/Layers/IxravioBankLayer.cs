/*
 * Renders mesh polygons whose fill is chosen by a per-row text column, and rings selected polygons
 * with concentric ellipses. Render hands off to RenderSelected, which queries the data source for
 * features in the current view and reprojects them. It keeps only plain Polygon rows, picks a
 * style for each row through GetStyle and draws it with RenderGeometry. Both constructors build
 * the three hatch styles once through InitStyle, and every render shares them. GetStyle falls back
 * to the layer's own Style when the row lacks the IxravioBank column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using RenvoZa;
using SharpMap.Data;
using SharpMap.CoordinateSystems.Transformations;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Rendering;
using SharpMap.Styles;

namespace SharpMap.Layers
{
    /// <summary>
    /// 岡部堤外堤内メッシュレイヤー
    /// </summary>
    public class IxravioBankLayer : VectorLayer
    {

        #region 定数

        /// <summary>
        /// Column name that GetStyle looks up, and also the cell value in that column that selects
        /// the confetti-hatched bank style.
        /// </summary>
        public const string ColTypeOfBank = "IxravioBank";

        /// <summary>
        /// Cell value of the IxravioBank column that selects the zigzag-hatched style.
        /// </summary>
        public const string ColTypeOfBankWithOutFlow = "IxravioBankWithOutFlow";

        /// <summary>
        /// Any IxravioBank value other than the two above gets the translucent background style,
        /// whatever its text.
        /// </summary>
        public const string ColTypeOfBackGround = "IxravioBankBG";

        public const string ColTypeOfMeshCenterPos = "MeshCenterPos";

        /// <summary>
        /// 選択時
        /// </summary>
        public const string TypeSelected = "Selected";

        #endregion

        #region フィールド

        /// <summary>
        /// Built by InitStyle and handed out by GetStyle; every row and every render share these
        /// objects, so changing a brush here changes all rows of that kind.
        /// </summary>
        VectorStyle _drawVectorStylesOfFillBg;
        VectorStyle _drawVectorStylesOfBank;
        VectorStyle _drawVectorStylesOfBankWithOutFlow;
        #endregion

        #region プロパティ

        #endregion

        #region メソッド

        /// <summary>
        /// Initializes a new layer
        /// </summary>
        /// <param name="layername">Name of layer</param>
        public IxravioBankLayer(string layername)
            : base(layername)
        {
            // Styles must exist before the first Render, since GetStyle returns these fields
            // unchecked for rows that carry the bank column.
            InitStyle();
        }

        /// <summary>
        /// Initializes a new layer
        /// </summary>
        /// <param name="layername">Name of layer</param>
        /// <param name="dataSource">Datasource</param>
        public IxravioBankLayer(string layername, SharpMap.Data.Providers.IProvider dataSource)
            : base(layername, dataSource)
        {
            InitStyle();
        }

        private void InitStyle()
        {
            // Blue outline with a red-on-orange confetti hatch, for rows whose bank value equals
            // the column name itself.
            _drawVectorStylesOfBank = new VectorStyle()
            {
                Outline = new Pen(Brushes.Blue),
                Fill = new HatchBrush(HatchStyle.LargeConfetti, Color.DarkRed, Color.OrangeRed),
                EnableOutline = true,
            };

            _drawVectorStylesOfBankWithOutFlow = new VectorStyle()
            {
                Outline = new Pen(Brushes.Blue),
                Fill = new HatchBrush(HatchStyle.ZigZag, Color.Black, Color.LightSkyBlue),
                EnableOutline = true,
            };

            // Alpha 90 of 255 on both hatch colours keeps this fill translucent, so the map
            // underneath shows through background cells.
            _drawVectorStylesOfFillBg = new VectorStyle()
            {
                Outline = new Pen(Brushes.Blue),
                Fill = new HatchBrush(HatchStyle.Divot,
                Color.FromArgb(90, Color.Wheat.R, Color.Wheat.G, Color.Wheat.B),
                Color.FromArgb(90, Color.LightCyan.R, Color.LightCyan.G, Color.LightCyan.B)),
                EnableOutline = true,
            };
        }

        /// <summary>
        /// Renders the layer
        /// </summary>
        /// <param name="g">Graphics object reference</param>
        /// <param name="map">Map which is rendered</param>
        /// <exception cref="ApplicationException">Throws an applicationexception if datasource hasn't been set.</exception> 
        public override void Render(Graphics g, Map map)
        {
            // All drawing goes through RenderSelected, so the base VectorLayer rendering and its
            // theming are not used by this layer.
            RenderSelected(g, map);
        }

        /// <summary>
        /// 選択された属性のみ描画する。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        private void RenderSelected(Graphics g, Map map)
        {
            // The center check comes before the data source check, so a map without a center fails
            // regardless of layer setup.
            if (map.Center == null)
                throw (new ApplicationException("Cannot render map. View center not specified"));

            g.SmoothingMode = this.SmoothingMode;

            // The view envelope is in map coordinates; with a transformation it is mapped back
            // through the inverse so the query runs in the data source's own coordinates.
            BoundingBox envelope = map.Envelope;
            if (CoordinateTransformation != null)
                envelope = GeometryTransform.TransformBox(envelope,
                    this.CoordinateTransformation.MathTransform.Inverse());

            if (DataSource == null)
                throw (new ApplicationException("DataSource property not set on layer '" + LayerName + "'"));

            FeatureDataSet ds = new FeatureDataSet();

            // The source is opened only for the intersection query and closed right after; the
            // rows are then held in ds.
            DataSource.Open();
            DataSource.ExecuteIntersectionQuery(envelope, ds);
            DataSource.Close();

            // Only the first table of the result set is read.
            FeatureDataTable features = ds.Tables[0];

            // After the query, geometries are reprojected forward into map coordinates,
            // overwriting each row's Geometry in place.
            if (CoordinateTransformation != null)
            {
                for (int i = 0; i < features.Count; i++)
                    features[i].Geometry = GeometryTransform.TransformGeometry(
                        features[i].Geometry,
                        this.CoordinateTransformation.MathTransform); 

            }

            // Exact type-name match: MultiPolygon and other rows are left out, so RenderGeometry
            // only receives Polygon here although it has cases for other types.
            var polyRows = from row in features.Cast<FeatureDataRow>()
                           where row.Geometry.GetType().FullName == "SharpMap.Geometries.Polygon"
                           select row;

            // Sets the line pen of the layer's own Style, which GetStyle returns for rows lacking
            // the bank column; a new Pen is created on every render.
            Style.Line = new Pen(Color.Red, 2f);

            foreach (FeatureDataRow feature in polyRows)
            {
                // Fill and outline are drawn first, so the selection ellipses below land on top.
                RenderGeometry(g, map, feature.Geometry, GetStyle(feature));

                Polygon polygon = feature.Geometry as Polygon;
                // Selection is read from the row's first column by position, not by name, so
                // column order in the source table matters.
                string strSelect = Convert.ToString(feature[0]);

                //選択されている場合に外側に円を付ける
                if (feature.Table.Columns.IndexOf(ColTypeOfBank) != -1 &&
                    strSelect == TypeSelected)
                {
                    // Every exterior-ring vertex is converted to image pixels to get the polygon's
                    // on-screen bounds.
                    PointF[] pol = new PointF[polygon.ExteriorRing.Vertices.Count];
                    for (int i = 0; i < polygon.ExteriorRing.Vertices.Count; i++ )
                    {
                        pol[i] = new PointF((float)polygon.ExteriorRing.Vertices[i].TransformToImage(map).X
                                           , (float)polygon.ExteriorRing.Vertices[i].TransformToImage(map).Y );
                    }

                    GraphicsPath gp = new GraphicsPath();
                    gp.AddPolygon(pol);
                    RectangleF recf = gp.GetBounds();
                    // Worked sizes: pixel bounds at (10,10) 20x20 grow by 3 to (7,7) 26x26 for the
                    // red ring; the white outer ring is then (6,6) 28x28 and the white inner ring
                    // (9,9) 22x22.
                    recf.Inflate(3.0f, 3.0f);
                    RectangleF outline = recf;
                    outline.Inflate(1.0f, 1.0f);
                    RectangleF inline = recf;
                    inline.Inflate(-2.0f, -2.0f);

                    // The red ring is drawn first, then white rings one pixel outside and two
                    // pixels inside it to set it off from the map.
                    g.DrawEllipse(new Pen(Color.Red, 2.0f), recf);
                    g.DrawEllipse(new Pen(Color.White, 1.0f), outline);
                    g.DrawEllipse(new Pen(Color.White, 1.0f), inline);
                }
            }
        }
        /// <summary>
        /// 行からメッシュカラムを検索し、スタイルをマッチングして結果を返す。
        /// </summary>
        /// <param name="row">行</param>
        /// <returns>スタイル</returns>
        private VectorStyle GetStyle(FeatureDataRow row)
        {
            // IndexOf returns -1 when the column is missing, which falls back to the layer's
            // default Style.
            if (row.Table.Columns.IndexOf(ColTypeOfBank) < 0)
            {
                return this.Style;
            }

            // The direct string cast throws InvalidCastException if the cell holds DBNull or a
            // non-string value.
            string value = (string)row[ColTypeOfBank];
            if (value == ColTypeOfBank)
            {
                return _drawVectorStylesOfBank;
            }
            if (value == ColTypeOfBankWithOutFlow)
            {
                return _drawVectorStylesOfBankWithOutFlow;
            }
            
            // Any other value, including an empty string, gets the translucent background style.
            return _drawVectorStylesOfFillBg;
        }

        /// <summary>
        /// テンプレート
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        /// <param name="feature"></param>
        private void RenderGeometry(Graphics g, Map map, Geometry feature, VectorStyle style)
        {
            // Dispatch is on the exact runtime type name, so a geometry whose type name matches no
            // case falls to default and draws nothing.
            string fullname = feature.GetType().FullName;

            switch(fullname)
            {
                case "SharpMap.Geometries.Polygon":
                    // With EnableOutline false, the outline pen is passed as null, so only the
                    // fill is drawn.
                    if (style.EnableOutline)
                    {
                        VectorRenderer.DrawPolygon(g, (Polygon)feature, style.Fill, style.Outline, ClippingEnabled, map);
                    }
                    else
                    {
                        VectorRenderer.DrawPolygon(g, (Polygon)feature, style.Fill, null, ClippingEnabled, map);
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
                    VectorRenderer.DrawLineString(g, (LineString)feature, style.Line, map);
                    break;
                case "SharpMap.Geometries.MultiLineString":
                    VectorRenderer.DrawMultiLineString(g, (MultiLineString)feature, style.Line, map);
                    break;
                case "SharpMap.Geometries.Point":
                    // Points and multipoints draw the style's symbol with its scale, offset and
                    // rotation instead of fill or outline.
                    VectorRenderer.DrawPoint(g, (Geometries.Point)feature, style.Symbol, style.SymbolScale, style.SymbolOffset, style.SymbolRotation, map);
                    break;
                case "SharpMap.Geometries.MultiPoint":
                    VectorRenderer.DrawMultiPoint(g, (MultiPoint)feature, style.Symbol, style.SymbolScale, style.SymbolOffset, style.SymbolRotation, map);
                    break;
                case "SharpMap.Geometries.GeometryCollection":
                    // Collections recurse with the same style, so nested members are drawn by
                    // these same cases.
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
