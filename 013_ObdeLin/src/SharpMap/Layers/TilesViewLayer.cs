/*
 * Draws every feature in the map extents as a filled polygon tile coloured by its record. The data
 * source is queried into a FeatureDataSet, and each row's LineString is closed into a ring and
 * filled with the Color held in the row's first column. The outline uses a faint translucent grey
 * pen.
 */
using System;
using System.Collections.Generic;
using SharpMap.Geometries;
using System.Drawing;
using SharpMap.Rendering;
using SharpMap.Styles;
using System.Data;
using SharpMap.Data;

namespace SharpMap.Layers
{
    public class TilesViewLayer : VectorLayer, IDisposable
    {
        public TilesViewLayer(string layername)
            : base(layername)
        {
        }

        public override void Render(Graphics g, Map map)
        {
            if (map.Center == null)
                throw new ApplicationException("中央の座標が設定されてないので、描画できません");

            if (DataSource == null)
                throw new ApplicationException("レイヤのDataSourceが未設定です。 '" + LayerName + "'");

            // The query fills tileDataSet while the source is open; only the first table of the
            // result is drawn.
            DataSource.Open();
            BoundingBox bbox = map.GetExtents();
            FeatureDataSet tileDataSet = new FeatureDataSet();
            DataSource.ExecuteIntersectionQuery(bbox, tileDataSet);

            DataSource.Close();

            VectorStyle style = Style;

            //タイル描画これでいい
            foreach ( DataRow tileDataRow in ((List<FeatureDataTable>)tileDataSet.Tables)[0].Rows)
            {

                style.Fill = new SolidBrush(System.Drawing.Color.PowderBlue);
                style.EnableOutline = true;
                style.Outline = new Pen(Color.FromArgb(96, 180, 180, 180));
                FeatureDataRow dataRow = (FeatureDataRow)tileDataRow;
                // The first column of each row must hold a boxed Color, or the cast throws.
                Color tileColor = (Color)dataRow.ItemArray[0];
                LineString ls = dataRow.Geometry as LineString;
                // A row without a LineString ends the whole render here, so no later rows are
                // drawn.
                if (ls == null)
                    return;
                // The line's vertices become a ring so the shape can be filled as a polygon.
                LinearRing lr = new LinearRing(ls.Vertices);
                Polygon p = new Polygon(lr);
                style.Fill = new SolidBrush(tileColor);
                style.EnableOutline = true;

                //ポリゴン描画
                VectorRenderer.DrawPolygon(g, p, style.Fill, style.Outline, base.ClippingEnabled, map);
            }
        }
    }
}
