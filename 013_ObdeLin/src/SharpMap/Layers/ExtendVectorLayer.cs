/*
 * Base for vector layers whose subclasses supply the drawing of a single geometry through the
 * abstract RenderGeometry. Both constructors point the GeometryRenderer delegate at
 * RenderGeometry, so the subclass override is used unless a caller assigns another delegate.
 * Render checks the zoom range and the setup, moves the map envelope into the layer's coordinate
 * system and briefly opens the data source to fetch features. It then transforms each geometry
 * back to map coordinates before drawing. With a Theme, each feature row gets its own style
 * through RenderFeatureRow; without one, only Polygon and Point geometries go to GeometryRenderer
 * with the layer's Style.
 */
using System.Drawing;

using SharpMap.CoordinateSystems;
using SharpMap.CoordinateSystems.Transformations;
using SharpMap.Data;
using SharpMap.Geometries;
using SharpMap.Rendering.Thematics;
using SharpMap.Utilities;
using SharpMap.Styles;
using System;

namespace SharpMap.Layers
{
    /// <summary>
    /// ポリゴン表示クラスと高速表示のポイント表示
    /// </summary>
    public abstract class ExtendVectorLayer : VectorLayer
    {
        public ExtendVectorLayer(string layername) : base(layername) { GeometryRenderer = RenderGeometry; }
        public ExtendVectorLayer(string layername, SharpMap.Data.Providers.IProvider dataSource) : base(layername, dataSource) { GeometryRenderer = RenderGeometry; }

        #region delegates

        /// <summary>
        /// 図形を表示するデリゲートを実装した場合に使用してください
        /// </summary>
        /// <param name="g">描写先</param>
        /// <param name="map">地図情報</param>
        /// <param name="geometry">表示対象図形</param>
        /// <param name="style">表示スタイル</param>
        public delegate void RenderGeometryDelegate(System.Drawing.Graphics g, Map map, SharpMap.Geometries.Geometry geometry, VectorStyle style);
        /// <summary>
        /// Called for each Polygon or Point in the unthemed path; if it is set to null, Render
        /// throws before reading any data.
        /// </summary>
        public RenderGeometryDelegate GeometryRenderer { get; set; }

        public delegate void RenderFeatureRowDelegate(System.Drawing.Graphics g, Map map, FeatureDataRow row, VectorStyle style);
        public RenderFeatureRowDelegate FeatureRowRenderer { get; set; }

        #endregion

        #region base implemention

        /// <summary>
        /// Renders the layer
        /// </summary>
        /// <param name="g">Graphics object reference</param>
        /// <param name="map">Map which is rendered</param>
        /// <exception cref="ApplicationException">Throws an exception of featuredataset target is not set</exception>
        public override void Render(Graphics g, Map map)
        {
            // The layer is drawn only while the map zoom lies within the style's MinVisible to
            // MaxVisible range, both ends included; outside it Render returns before any other
            // check or data access.
            if (map.Zoom < Style.MinVisible || Style.MaxVisible < map.Zoom)
                return;    
            if (GeometryRenderer == null)
                throw new ApplicationException("DrawPointデリゲートが設定されていません。");

            if (map.Center == null)
                throw new ApplicationException("Cannot render map. View center not specified");

            g.SmoothingMode = this.SmoothingMode;

            // The envelope is in map coordinates; with a transformation set, it is turned into the
            // layer's system through the inverse transform so that the data source is queried in
            // its own coordinates.
            BoundingBox envelope = map.Envelope;

            //Get the view coordinate system and transform the bounding box to the layer coordinate system
            if (CoordinateTransformation != null) envelope = SharpMap.CoordinateSystems.Transformations.GeometryTransform.TransformBox(envelope, CoordinateTransformation.MathTransform.Inverse());

            if (DataSource == null) throw new ApplicationException("DataSource property not set on layer '" + LayerName + "'");

            
            //Theme with datatable used 
            if (Theme != null)
            {
                

                // Themed path: the intersection query fills a feature data set whose first table
                // holds the matching rows with their attributes, which the theme needs to choose a
                // style for each row.
                FeatureDataSet ds = new FeatureDataSet();
                DataSource.Open();
                DataSource.ExecuteIntersectionQuery(envelope, ds);
                DataSource.Close();

                SharpMap.Data.FeatureDataTable features = ds.Tables[0];

                //Transform geometries to map-srs
                if (CoordinateTransformation != null)
                    for (int i = 0; i < features.Count; i++)
                        features[i].Geometry = GeometryTransform.TransformGeometry(features[i].Geometry, CoordinateTransformation.MathTransform);

                for (int i = 0; i < features.Count; i++)
                {
                    SharpMap.Data.FeatureDataRow feature = features[i];
                    // The cast yields null when the theme returns a style that is not a
                    // VectorStyle, and that null is passed on to RenderFeatureRow unchanged; rows
                    // without a geometry are skipped.
                    SharpMap.Styles.VectorStyle style = Theme.GetStyle(feature) as SharpMap.Styles.VectorStyle;
                    if (feature.Geometry != null)
                        RenderFeatureRow(g, map, feature, style);
                }
                return;
            }
            else
            {
                DataSource.Open();
                System.Collections.ObjectModel.Collection<SharpMap.Geometries.Geometry> features = DataSource.GetGeometriesInView(envelope);
                DataSource.Close();

                //Transform geometries to map-srs
                if (CoordinateTransformation != null)
                    for (int i = 0; i < features.Count; i++)
                        features[i] = GeometryTransform.TransformGeometry(features[i], CoordinateTransformation.MathTransform);

                foreach (Geometry geom in features)
                {
                    // Dispatch is on the exact runtime type name, so only objects whose class is
                    // named Polygon or Point are drawn; LineString, multi-part geometries and any
                    // subclass of these types fall through the switch and are not drawn.
                    switch (geom.GetType().Name)
                    {
                        case "Polygon":
                            if (geom != null)
                            {
                                GeometryRenderer(g, map, (Polygon)geom, Style);
                            }
                            break;
                        case "Point":
                            if (geom != null)
                            {
                                GeometryRenderer(g, map, (SharpMap.Geometries.Point)geom, Style);
                            }
                            break;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Default for themed rows: it calls RenderGeometry directly rather than through
        /// GeometryRenderer, so a delegate assigned from outside leaves the themed path unchanged
        /// unless a subclass overrides this method.
        /// </summary>
        protected virtual void RenderFeatureRow(System.Drawing.Graphics g, Map map, FeatureDataRow row, VectorStyle style)
        {
            RenderGeometry(g, map, row.Geometry, style);
        }

        /// <summary>
        /// 図形を表示するデリゲートを実装してください
        /// </summary>
        /// <param name="g">描写先</param>
        /// <param name="map">表示map</param>
        /// <param name="geometry">ポリゴンデータ</param>
        /// <param name="style">地図表示スタイル</param>
        protected abstract void RenderGeometry(System.Drawing.Graphics g, Map map, SharpMap.Geometries.Geometry geometry, VectorStyle style);
        #endregion
    }
}
