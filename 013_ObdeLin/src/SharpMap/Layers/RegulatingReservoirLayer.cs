/*
 * Draws regulating reservoirs as icons placed away from their connection point. RenderGeometry is
 * left empty, so only RenderFeatureRow draws, using the row's Selected, DataValue, Offset and
 * HasOverlapped columns. The offset grows when the main form's selected row holds the river
 * section linked to this reservoir. The drawing itself is a delegate. Unselected rows run it at
 * once, while selected rows hand it to DelayedDrawLayer, which runs it later with the Graphics and
 * Map it passes then.
 */
using System;
using System.Drawing;
using SharpMap.Rendering;
using SharpMap.Rendering.Thematics;
using SharpMap.Geometries;
using SharpMap.Styles;
using SharpMap.Data;
using RenvoZa.Drawing.Geo;
using RenvoZa;
using Point = SharpMap.Geometries.Point;

namespace SharpMap.Layers
{
    public class RegulatingReservoirLayer : PointVectorLayer
    {
        /// <summary>
        /// Creates a new layer
        /// </summary>
        /// <param name="layername">Name of layer</param>
        public RegulatingReservoirLayer(string layername, ObdeLin.frmMain frm) : base(layername) { initClass(); parentCallBack = frm; }

        /// <summary>
        /// Creates a new layer and sets the datasource
        /// </summary>
        /// <param name="layername">Name of layer</param>
        /// <param name="dataSource">Datasource</param>
        public RegulatingReservoirLayer(string layername, SharpMap.Data.Providers.IProvider dataSource, ObdeLin.frmMain frm) : base(layername, dataSource) { initClass(); parentCallBack = frm; }

        private void initClass()
        {
            // Every row gets a 4-pixel powder blue Line.
            base.Theme = new CustomTheme(row =>
            {
                return new VectorStyle()
                {
                    Line = new Pen(Color.FromArgb(220, Color.PowderBlue), 4)
                };

            });
        }

        /// <summary>
        /// Left empty so the base geometry drawing adds nothing; the reservoir is drawn only from
        /// RenderFeatureRow.
        /// </summary>
        protected override void RenderGeometry(Graphics g, Map map, Geometry geometry, VectorStyle style)
        {
        
        }

        #region ローカル変数

        /// <summary>
        /// Main form that supplies the edit tables and the selected row. Both constructors set it.
        /// </summary>
        private ObdeLin.frmMain parentCallBack;

        //表示する遊水池のグリッドの半分のサイズ
        private readonly Size gridHalfSize = new Size(8, 7);

        #endregion

        protected override void RenderFeatureRow(Graphics g, Map map, FeatureDataRow row, VectorStyle style)
        {

            //選択されてるかどうか
            bool isSelected = (bool)row["Selected"];
            // The DataValue and Offset columns must hold a RegulatingReservoir and a Vector, or
            // these casts throw.
            ObdeLin.Data.RegulatingReservoir rsvDr = (ObdeLin.Data.RegulatingReservoir)row["DataValue"];
            Vector offset = (Vector)row["Offset"];
            string message;
            var conn = parentCallBack.EditManager.RiverChannelTbl.GetRiverSecFromRegulatingReservoir(rsvDr, out message);
            // A detached selected row is ignored. The comparison is between object references, so
            // the offset grows only when the selected row holds the same object as conn.Value. For
            // example, an offset of (20,10) becomes (35,17.5).
            if (parentCallBack.SelectedFeatureDataRow != null && parentCallBack.SelectedFeatureDataRow.RowState != System.Data.DataRowState.Detached)
            {
                if (parentCallBack.SelectedFeatureDataRow["DataValue"] == conn.Value)
                {
                    offset *= 1.75;
                }
            }

            //測量位置計算用。順番に注意
            Action<Graphics, Map> act = (g2, map2) =>
            {
                // Rows that overlap others have their icon pushed 1.3 times further out.
                float overlappedZoom = (bool)row["HasOverlapped"] ? 1.3f : 1f;
                PointF connectPoint = map2.WorldToImage((Point)row.Geometry);
                PointF a1 = (PointF)((Vector)connectPoint - Vector.Normalize(new Vector(offset.X, -offset.Y) * (-1)));
                // a2 is where the icon goes: the offset's X is subtracted and its Y added in image
                // space. For example, with connectPoint (100,100) and offset (20,10), a2 is
                // (80,110), or (74,113) when the row overlaps.
                PointF a2 = new PointF(connectPoint.X - (float)offset.X * overlappedZoom, connectPoint.Y + (float)offset.Y * overlappedZoom);
                //width
                Vector distanceOfArow = (((Vector)a2 - (Vector)a1) / 2);
                //distance
                Vector betweenOfArows = Vector.PolarTo(distanceOfArow.Magnitude * 1, distanceOfArow.Angle + RenvoZa.MathLib.MathTools.ToRad(90));
                PointF middlePoint = new PointF(a1.X + (float)distanceOfArow.X + (float)betweenOfArows.X, a1.Y + (float)distanceOfArow.Y + (float)betweenOfArows.Y);
                Vector angle = Vector.Middle((Vector)a1, distanceOfArow + (Vector)a1);

                PointF b1 = (PointF)((Vector)a1 - Vector.Normalize(new Vector(offset.X, -offset.Y) * (-1)));
                PointF b2 = (PointF)((Vector)a2 + Vector.Normalize(new Vector(offset.X, -offset.Y) * (-1)));
                PointF[] pointsOnImage = { a1, middlePoint, a2 };
                PointF[] points2OnImage = { b1, middlePoint, b2 };

                // The white fill and red ring are sized from gridHalfSize (8,7). The fill is 31 by
                // 33 starting at (a2.X-16, a2.Y-18), and the ring is 27 by 27 starting at
                // (a2.X-14, a2.Y-15).
                if (isSelected)
                {
                    g2.FillEllipse(Brushes.White, a2.X - gridHalfSize.Width - 8, a2.Y - gridHalfSize.Height - 11, gridHalfSize.Width * 2 + 15, gridHalfSize.Height * 2 + 19);
                    g2.DrawEllipse(new Pen(Color.Red, 2), a2.X - gridHalfSize.Width - 6, a2.Y - gridHalfSize.Height - 8, gridHalfSize.Width * 2 + 11, gridHalfSize.Height * 2 + 13);
                }
                // The icon is shifted by its size divided by 2.2. For example, a 22-pixel-wide
                // icon starts 10 pixels left of a2, so its center sits slightly right of and below
                // a2.
                g2.DrawImage(ObdeLin.Properties.Resources.Reservoir, a2.X - ObdeLin.Properties.Resources.Reservoir.Width / 2.2f, a2.Y - ObdeLin.Properties.Resources.Reservoir.Height / 2.2f);

                return;
            };

            // Selected reservoirs are queued on DelayedDrawLayer, which must be set. The delegate
            // keeps row, offset and isSelected and draws with whatever Graphics and Map it is
            // later called with.
            if (isSelected)
            {
                this.DelayedDrawLayer.AddAction(act);
            }
            else
            {
                act(g, map);
            }
        }
    }
}
