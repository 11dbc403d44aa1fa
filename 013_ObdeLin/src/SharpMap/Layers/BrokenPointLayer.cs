/*
 * Draws each broken-point feature as a cross marker on the map, with an optional selection halo
 * and a line to the centre of its inflow mesh. The two constructors store the main form, and the
 * drawing code reads the form's edit manager and selected row on every render. RenderFeatureRow
 * reads the row's "Offset", "Selected" and "DataValue" columns and builds one drawing action from
 * them. Selected rows hand that action to DelayedDrawLayer.AddAction, and DelayedDrawLayer.Render
 * runs queued actions later. Other rows are drawn at once.
 */
using System;
using System.Drawing;
using System.Data;
using RenvoZa.Drawing.Geo;
using ObdeLin;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Geometries;
using Point = SharpMap.Geometries.Point;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;


namespace SharpMap.Layers
{
    public class BrokenPointLayer : PointVectorLayer
    {
        public FeatureDataRow SelectedItem { get; set; }

        /// <summary>
        /// Half the width and height of the cross, in pixels, so each stroke spans 10 by 10 pixels
        /// around the marker point.
        /// </summary>
        private readonly Size gridHalfSize = new Size(5, 5);

        /// <summary>
        /// The main form; the drawing action reads its EditManager and SelectedFeatureDataRow.
        /// </summary>
        private ObdeLin.frmMain parentCallBack;

        public BrokenPointLayer(string layername, ObdeLin.frmMain frm)
            : base(layername)
        {
            initClass();
            parentCallBack = frm;
        }

        public BrokenPointLayer(string layername, SharpMap.Data.Providers.IProvider dataSource, ObdeLin.frmMain frm)
            : base(layername, dataSource)
        {
            initClass();
            parentCallBack = frm;
        }

        private void initClass()
        {
            // Every row gets the same style: a fully opaque red pen, 2 pixels wide.
            Theme = new CustomTheme(row =>
            {
                return new VectorStyle
                {
                    Line = new Pen(Color.FromArgb(255, Color.Red), 2)
                };
            });
        }

        /// <summary>
        /// Overridden to draw nothing, so the base class's per-geometry drawing produces no output
        /// for this layer.
        /// </summary>
        protected override void RenderGeometry(System.Drawing.Graphics g, Map map, Geometry geometry, VectorStyle style)
        {
        }

        protected override void RenderFeatureRow(System.Drawing.Graphics g, Map map, FeatureDataRow row, VectorStyle style)
        {
            // The offset is captured by the action below and can be scaled inside it before it is
            // applied.
            var offset = (Vector)row["Offset"];
            var isSelected = (bool)row["Selected"];
            Action<Graphics, Map> drawAct = (g2, map2) =>
            {
                var bp = (BrokenPoint)row["DataValue"];
                var p = map2.WorldToImage((Point)row.Geometry);

                string blockID;
                var fr = parentCallBack.EditManager.RiverChannelTbl.GetRiverSecFromBrokenPoint(bp, out blockID);
                // The main form's selected row is compared only when it is set and not detached
                // from its table.
                if (parentCallBack.SelectedFeatureDataRow != null && parentCallBack.SelectedFeatureDataRow.RowState != DataRowState.Detached && parentCallBack.SelectedFeatureDataRow["DataValue"] == fr.Value)
                {
                    // The marker is pushed further from its point, for example an offset of (10,
                    // 4) becomes (19, 7.6).
                    offset *= 1.9;
                }

                // X moves left and Y moves down in image space: p = (100, 50) with offset (10, 4)
                // gives (90, 54).
                p = new PointF(p.X - (float)offset.X, p.Y + (float)offset.Y);
                
                if (isSelected)
                {
                    // The white ellipse is 24 by 26 pixels around p and sits under a 20 by 20 red
                    // ring drawn next.
                    g2.FillEllipse(Brushes.White, p.X - gridHalfSize.Width - 7, p.Y - gridHalfSize.Height - 8, gridHalfSize.Width * 2 + 14, gridHalfSize.Height * 2 + 16);
                    g2.DrawEllipse(new Pen(Color.Red, 2), p.X - gridHalfSize.Width - 5, p.Y - gridHalfSize.Height - 5, gridHalfSize.Width * 2 + 10, gridHalfSize.Height * 2 + 10);
                }

                if(bp.InflowMeshID != 0)
                {
                    ObdeLin.Data.MeshRecord m;
                    parentCallBack.EditManager.MeshMapData.GetMeshRecord(bp.InflowMeshID, out m);
                    if (m != null)
                    {
                        var p2 = map2.WorldToImage(m.MapWorldCenterLocation);

                        // The wider white line is drawn first, so the 1-pixel red line drawn over
                        // it shows a white edge.
                        var pen1 = new Pen(Color.White, 3f) { EndCap = System.Drawing.Drawing2D.LineCap.SquareAnchor };
                        var pen2 = new Pen(Color.Red, 1f) { EndCap = System.Drawing.Drawing2D.LineCap.SquareAnchor };

                        var offsetV = Vector.Normalize((Vector)p2 - (Vector)p) * 0;

                        g2.DrawLine(pen1, p.X, p.Y, p2.X - (float)offsetV.X, p2.Y - (float)offsetV.Y);
                        g2.DrawLine(pen2, p, p2);
                    }
                }

                var penWhite = new Pen(Color.White, 4);
                // A white X, 4 pixels wide and 1 pixel larger at each end, is drawn first as a
                // backing for the cross in the style's line pen.
                g2.DrawLine(penWhite, p.X - gridHalfSize.Width - 1, p.Y - gridHalfSize.Height - 1, p.X + gridHalfSize.Width + 1, p.Y + gridHalfSize.Height + 1);
                g2.DrawLine(penWhite, p.X - gridHalfSize.Width - 1, p.Y + gridHalfSize.Height + 1, p.X + gridHalfSize.Width + 1, p.Y - gridHalfSize.Height - 1);

                g2.DrawLine(style.Line, p.X - gridHalfSize.Width, p.Y - gridHalfSize.Height, p.X + gridHalfSize.Width, p.Y + gridHalfSize.Height);
                g2.DrawLine(style.Line, p.X - gridHalfSize.Width, p.Y + gridHalfSize.Height, p.X + gridHalfSize.Width, p.Y - gridHalfSize.Height);
            };
            // The action is queued only for selected rows, so they draw when the delayed layer
            // renders rather than with this layer.
            if ((bool)row["Selected"])
                DelayedDrawLayer.AddAction(drawAct);
            else
                drawAct(g, map);
        }
    }
}
