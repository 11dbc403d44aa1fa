/*
 * Draws a north-arrow symbol as black outlines near the upper-left corner of the map view. Render
 * compares the view envelope's width and height with the stored extent fields and, when either
 * differs, rebuilds the symbol through CreateDataSource. It then fetches the geometry from
 * DataSource and draws each member of every GeometryCollection as a line string. All points are
 * fractions of the envelope size, measured from its top-left corner.
 */
using System;
using System.Collections.Generic;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Rendering;
using System.Drawing;
using Point = SharpMap.Geometries.Point;

namespace SharpMap.Layers
{
    /// <summary>
    /// 方位
    /// </summary>
    public class NorthArrowLayer : VectorLayer
    {
        /// <summary>
        /// Extent that Render compares against the view; Init sets both values to double.MinValue,
        /// so the first Render always finds a difference and builds the geometry.
        /// </summary>
        private double _extentWidth;
        private double _extentHeight;

        private readonly Pen _drawPen = new Pen(Brushes.Black);

        public NorthArrowLayer(string layername)
            : base(layername)
        {
            Init();
        }

        public NorthArrowLayer(string layername, IProvider dataSource)
            : base(layername, dataSource)
        {
            Init();
        }

        private void Init()
        {
            this._extentWidth = double.MinValue;
            this._extentHeight = double.MinValue;
        }


        public override void Render(Graphics graphics, Map mapBox)
        {
            if (Enabled)
            {

                BoundingBox envelope = mapBox.Envelope;


                // Only the envelope's size is compared, within double.Epsilon; its position is not
                // compared.
                if (Math.Abs(envelope.Width - this._extentWidth) > double.Epsilon ||
                    Math.Abs(envelope.Height - this._extentHeight) > double.Epsilon)
                {
                    this.CreateDataSource(envelope);
                }

                DataSource.Open();
                System.Collections.ObjectModel.Collection<Geometry> features = DataSource.GetGeometriesInView(envelope);
                DataSource.Close();

                foreach (Geometry feature in features)
                {
                    GeometryCollection geomCollection = feature as GeometryCollection;

                    if (geomCollection != null)
                    {
                        foreach (Geometry geometry in geomCollection)
                        {
                            LinearRing ring = geometry as LinearRing;

                            // Drawn as lines with the shared black pen, with no fill and without
                            // using the layer's Style.
                            VectorRenderer.DrawLineString(graphics, ring, this._drawPen, mapBox);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Map Y grows upward, so subtracting fractions of the height moves down from the top edge.
        /// Example: an envelope with top-left (0, 500), width 1000 and height 500 puts the first
        /// point at (25, 490) and the shaft's bottom at (30, 400).
        /// </summary>
        private void CreateDataSource(BoundingBox bb)
        {
            // First piece: four points zigzag between x 2.5% and 3.5% of the width across the top
            // 2% of the height, tracing an N.
            List<Point> pointList = new List<Point>();
            pointList.Add(new Point(bb.TopLeft.X + (bb.Width * 0.025), bb.TopLeft.Y - (bb.Height * 0.02)));
            pointList.Add(new Point(bb.TopLeft.X + (bb.Width * 0.025), bb.TopLeft.Y));
            pointList.Add(new Point(bb.TopLeft.X + (bb.Width * 0.035), bb.TopLeft.Y - (bb.Height * 0.02)));
            pointList.Add(new Point(bb.TopLeft.X + (bb.Width * 0.035), bb.TopLeft.Y));

            LinearRing ring = new LinearRing(pointList);

            GeometryCollection geomCollection = new GeometryCollection();
            geomCollection.Collection.Add(ring);
            pointList = new List<Point>();
            // Second piece: the shaft runs from 20% to 2% below the top at x 3%, then out to 9%
            // down at x 1% and across to x 5%.
            pointList.Add(new Point(bb.TopLeft.X + (bb.Width * 0.03), bb.TopLeft.Y - (bb.Height * 0.2)));
            pointList.Add(new Point(bb.TopLeft.X + (bb.Width * 0.03), bb.TopLeft.Y - (bb.Height * 0.02)));
            pointList.Add(new Point(bb.TopLeft.X + (bb.Width * 0.01), bb.TopLeft.Y - (bb.Height * 0.09)));
            pointList.Add(new Point(bb.TopLeft.X + (bb.Width * 0.05), bb.TopLeft.Y - (bb.Height * 0.09)));
            ring = new LinearRing(pointList);


            geomCollection.Collection.Add(ring);

            pointList = new List<Point>();
            // Third piece: a crossbar 14% below the top, from x 2% to x 4%.
            pointList.Add(new Point(bb.TopLeft.X + (bb.Width * 0.02), bb.TopLeft.Y - (bb.Height * 0.14)));
            pointList.Add(new Point(bb.TopLeft.X + (bb.Width * 0.04), bb.TopLeft.Y - (bb.Height * 0.14)));
            ring = new LinearRing(pointList);

            geomCollection.Collection.Add(ring);

            this.DataSource = new GeometryProvider(geomCollection);
        }
    }
}
