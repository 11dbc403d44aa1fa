/*
 * Fills each polygon that the data source returns for the current view with a colour stored in the
 * row itself, giving a colour map of current velocity. Render only calls RenderSelected. That
 * method turns the view envelope into the data's coordinate system and runs an intersection query.
 * It converts the result geometries back to map coordinates, keeps only Polygon rows and then
 * draws each one through the private RenderGeometry. The layer's single Style object is changed
 * before each polygon is drawn, so its fill always holds the colour of the last row drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharpMap.Rendering;
using SharpMap.Styles;
using SharpMap.CoordinateSystems.Transformations;
using SharpMap.Geometries;
using Point = SharpMap.Geometries.Point;
using System.Drawing;
using System.Drawing.Drawing2D;
using SharpMap.Data;

namespace SharpMap.Layers
{
    public class CurrentVelocityLayer :VectorLayer
    {
        /// <summary>
        /// Initializes a new Vector layer
        /// </summary>
        /// <param name="layername">Name of layer</param> 
        public CurrentVelocityLayer(string layername)
            : base(layername)
        { 
        }

        #region IVectorLayer Members

        /// <summary>
        /// Renders the layer
        /// </summary>
        /// <param name="g">Graphics object reference</param>
        /// <param name="map">Map which is rendered</param>
        public override void Render(Graphics g, Map map)
        {
            // No other drawing step runs; this layer's whole output is the coloured polygons.
            RenderSelected(g, map);            
        }


        private void RenderSelected(Graphics g, Map map)
        {
            // Without a view centre no image coordinates can be computed, so rendering stops with
            // an exception.
            if (map.Center == null)
                throw new ApplicationException("Cannot render map. View center not specified");

            g.SmoothingMode = SmoothingMode;

            // The map envelope is in map coordinates. When a transformation is set, the inverse
            // maps it back into the provider's coordinates before the query.
            BoundingBox envelope = map.Envelope;
            if (CoordinateTransformation != null)
                envelope = GeometryTransform.TransformBox(envelope, CoordinateTransformation.MathTransform.Inverse());

            if (DataSource == null)
                throw (new ApplicationException("DataSource property not set on layer '" + LayerName + "'"));

            FeatureDataSet ds = new FeatureDataSet();
            // The provider is opened only for the query and closed right after, because the
            // results are already copied into the FeatureDataSet.
            DataSource.Open();
            DataSource.ExecuteIntersectionQuery(envelope, ds);
            DataSource.Close();

            // Only the first table of the result set is used.
            var datatable = ds.Tables[0];

            // Transform datafeature
            if (CoordinateTransformation != null)
                for (int i = 0; i < datatable.Count; i++)
                    datatable[i].Geometry = GeometryTransform.TransformGeometry(datatable[i].Geometry, CoordinateTransformation.MathTransform);

            // Draw geometry
            List<FeatureDataRow> polygons = datatable.Cast<FeatureDataRow>().Where(row => row.Geometry.GetType().FullName == "SharpMap.Geometries.Polygon").ToList();
            // Black 2-pixel line pen set once for the whole pass; only the fill changes per row.
            Style.Line = new Pen(Color.Black, 2);
            polygons.ForEach(t =>
            {
                // The column holds a packed ARGB integer, for example -16776961 (0xFF0000FF) gives
                // opaque blue.
                Color colorDraw = Color.FromArgb((int)t["CurrentDirectionDrawColor"]);
                // This overwrites the shared style's fill, so each polygon must be drawn before
                // the next row changes it.
                Style.Fill = new SolidBrush(colorDraw);

                RenderGeometry(g, map, t.Geometry, Style);
            });
        }



        /// <summary>
        /// Dispatches on the exact runtime type name, so a geometry whose type name is not one of
        /// these strings is silently skipped.
        /// </summary>
        private void RenderGeometry(Graphics g, Map map, Geometry feature, VectorStyle style)
        {
            switch (feature.GetType().FullName)
            {
                case "SharpMap.Geometries.Polygon":
                    // When outlines are enabled, the style's outline pen is passed; otherwise null
                    // is passed, so only the fill is painted.
                    if (style.EnableOutline)
                    {
                        VectorRenderer.DrawPolygon(g, (feature as Polygon), style.Fill, style.Outline,
                                                   ClippingEnabled, map);
                    }
                    else
                    {
                        VectorRenderer.DrawPolygon(g, (feature as Polygon), style.Fill, null,
                                                   ClippingEnabled, map);
                    }
                    break;
                case "SharpMap.Geometries.MultiPolygon":
                    if (style.EnableOutline)
                    {
                        VectorRenderer.DrawMultiPolygon(g, (feature as MultiPolygon), style.Fill, style.Outline,
                                                        ClippingEnabled, map);
                    }
                    else
                    {
                        VectorRenderer.DrawMultiPolygon(g, (feature as MultiPolygon), style.Fill, null,
                                                        ClippingEnabled, map);
                    }
                    break;
                case "SharpMap.Geometries.LineString":
                    VectorRenderer.DrawLineString(g, (feature as LineString), style.Line, map);
                    break;
                case "SharpMap.Geometries.MultiLineString":
                    VectorRenderer.DrawMultiLineString(g, (feature as MultiLineString), style.Line, map);
                    break;
                case "SharpMap.Geometries.Point":
                    VectorRenderer.DrawPoint(g, (feature as Point), style.Symbol,
                                             style.SymbolScale, style.SymbolOffset, style.SymbolRotation, map);
                    break;
                case "SharpMap.Geometries.MultiPoint":
                    VectorRenderer.DrawMultiPoint(g, (feature as MultiPoint), style.Symbol, style.SymbolScale,
                                                  style.SymbolOffset, style.SymbolRotation, map);
                    break;
                // A collection is drawn by recursing into each member with the same style, which
                // may itself be a nested collection.
                case "SharpMap.Geometries.GeometryCollection":
                    foreach (Geometry geom in (GeometryCollection)feature)
                        RenderGeometry(g, map, geom, style);
                    break;
            }
        }

        #endregion
    }
}
