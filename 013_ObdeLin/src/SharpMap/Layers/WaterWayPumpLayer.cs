/*
 * Draws pump and sluice gate markers for waterway records, each placed inside its mesh cell
 * according to the side the waterway runs on. A pump is a filled circle labelled P, and a gate is
 * a filled square labelled G. A red line with a white halo links each marker to the river section
 * it drains into. The owning main form supplies mesh records and river section lookups. The label
 * fonts are measured lazily and cached for one render pass, and Render drops them so their size
 * follows the current zoom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenvoZa;
using ObdeLin.Data;
using RenvoZa.Drawing;
using RenvoZa.Drawing.Geo;
using SharpMap.Data;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;

namespace SharpMap.Layers
{
    public class WaterWayPumpLayer : PointVectorLayer
    {

        /// <summary>
        /// Used both to resolve a row's mesh record and to find the outflow river section row.
        /// </summary>
        private ObdeLin.frmMain parentCallBack;
        private Font pumpFont;
        private Font gateFont;

        /// <summary>
        /// Shared by both labels; it is created whenever either font is built.
        /// </summary>
        private StringFormat stringFormat;

        Pen pumpToRiverSectionLinePen;
        Pen gateToRiverSectionLinePen;
        Pen toRiverSectionOutlinePen;

        private readonly Color pumpColor = Color.FromArgb(30, 84, 98);
        private readonly Color gateColor = Color.FromArgb(69, 54, 118);

        public WaterWayPumpLayer(string layername, ObdeLin.frmMain frm)
            : base(layername)
        {

            initClass();
            parentCallBack = frm;
        }

        public WaterWayPumpLayer(string layername, SharpMap.Data.Providers.IProvider dataSource, ObdeLin.frmMain frm)
            : base(layername, dataSource)
        {
            initClass();
            parentCallBack = frm;
        }

        /// <summary>
        /// クラスの初期化
        /// </summary>
        private void initClass()
        {
            // The 3 pixel white line is drawn under the 1 pixel red one, giving the link line a
            // light halo.
            toRiverSectionOutlinePen = new Pen(Color.White, 3);
            pumpToRiverSectionLinePen = new Pen(Color.Red, 1);
            gateToRiverSectionLinePen = new Pen(Color.Red, 1);

            // Every row gets the same red 2 pixel line style from the theme.
            Theme = new CustomTheme(row => new VectorStyle { Line = new Pen(Color.FromArgb(255, Color.Red), 2f) });
        }

        public override void Render(Graphics g, Map map)
        {
            // The fonts are discarded so the next pass measures them again against the current
            // on-screen mesh size.
            if (pumpFont != null)
            {
                pumpFont.Dispose();
                pumpFont = null;
            }
            if (gateFont != null)
            {
                gateFont.Dispose();
                gateFont = null;
            }
            base.Render(g, map);
        }

        protected override void RenderFeatureRow(Graphics g, Map map, FeatureDataRow row, VectorStyle style)
        {

            // Each row carries its record in DataValue and its mesh id and size in MeshId and
            // MeshSize.
            WaterWayDataRecord waterWay = (WaterWayDataRecord)row["DataValue"];

            int st_meshId = (int)row["MeshId"];
            SizeD st_meshSize = (SizeD)row["MeshSize"];
            MeshRecord meshRec;

            parentCallBack.EditManager.MeshMapData.GetMeshRecord(st_meshId, out meshRec);

            Vector mc = (Vector)map.WorldToImage(meshRec.MapWorldCenterLocation);
            PointF origin = map.WorldToImage(new SharpMap.Geometries.Point(0.0, 0.0));
            PointF world = map.WorldToImage(new SharpMap.Geometries.Point(st_meshSize.X, st_meshSize.Y));

            // This is the on-screen pixel size of one mesh cell, measured between projected
            // points. The Y term is origin minus world because screen Y grows downward.
            Vector unitLength = new Vector(world.X - origin.X, origin.Y - world.Y);
            //メッシュの表示サイズが小さい時は描画しない
            if (Math.Min(unitLength.X, unitLength.Y) < 30)
                return;

            // The sign mirrors the small sideways shift of both markers to the opposite side when
            // the downstream edge is not J端.
            int sign = waterWay.DownStreamEdge == MeshBase.WaterWatDirectioin.J端 ? 1 : -1;

            if (waterWay.PumpData.InstitutionPresence == MeshBase.BasePresence.あり)
            {
                double sx = 0.0;
                double sy = 0.0;
                switch (waterWay.WaterWayPosition)
                {
                    case MeshBase.MeshDirection.東側:
                        sx = 0.75;
                        sy = -0.08 * sign;
                        break;
                    case MeshBase.MeshDirection.西側:
                        sx = -0.75;
                        sy = -0.08 * sign;
                        break;
                    case MeshBase.MeshDirection.南側:
                        sy = 0.75;
                        sx = 0.08 * sign;
                        break;
                    case MeshBase.MeshDirection.北側:
                        sy = -0.75;
                        sx = 0.08 * sign;
                        break;
                }

                // The fractions are of half a cell. For an 80×80 pixel cell on the east side with
                // sign 1, the pump sits at mc + (0.75·80/2, −0.08·80/2) = mc + (30, −3.2). A
                // position that matches no case leaves the marker at the cell centre.
                Vector mc2 = new Vector(mc.X + ((sx * unitLength.X) / 2), mc.Y + ((sy * unitLength.Y) / 2));

                // The marker is an eighth of the cell, so an 80 pixel cell gives a 10×10 pixel
                // circle.
                SizeD mesh = new SizeD(unitLength.X / 8, unitLength.Y / 8);

                // The font is built on the first pump row of a pass and reused for the rest of it,
                // even if later rows have a different mesh size.
                if (pumpFont == null)
                {
                    int size = 0;
                    // The chosen size is the first one whose P is wider than the marker minus 2
                    // pixels. If size 6 is already too wide, or no size up to 299 is, no font is
                    // made and the label is omitted.
                    for (int i = 6; i < 300; i++)
                    {
                        Font f = new Font("ＭＳ Ｐゴシック", i);
                        SizeF s = g.MeasureString("P", f);
                        if (mesh.Width - 2 < s.Width)
                        {
                            if (i == 6)
                                break;
                            size = i;
                            break;
                        }
                    }
                    if (0 < size)
                    {
                        pumpFont = new Font("ＭＳ Ｐゴシック", size);
                        stringFormat = new StringFormat();
                        stringFormat.Alignment = StringAlignment.Center;
                        stringFormat.LineAlignment = StringAlignment.Center;
                    }
                }

                FeatureDataRow toriver = parentCallBack.SearchFeatureRow<RiverSection>(waterWay.PumpData.OutflowRiverSectionID);
                if (toriver != null)
                {
                    RiverSection rs = toriver["DataValue"] as RiverSection;
                    PointF ten = map.WorldToImage(new SharpMap.Geometries.Point(rs.Location.X, rs.Location.Y));
                    // The line is drawn before the marker, so the marker covers its start.
                    g.DrawLine(toRiverSectionOutlinePen, (PointF)mc2, ten);
                    g.DrawLine(pumpToRiverSectionLinePen, (PointF)mc2, ten);
                }

                g.FillEllipse(new SolidBrush(pumpColor), (float)(mc2.X - mesh.Width / 2), (float)(mc2.Y - mesh.Height / 2), (float)mesh.Width, (float)mesh.Height);
                g.DrawEllipse(System.Drawing.Pens.White, (float)(mc2.X - (mesh.Width / 2)), (float)(mc2.Y - (mesh.Height / 2)), (float)mesh.Width, (float)mesh.Height);
                if (pumpFont != null)
                {
                    // The label is nudged by an eighth of the font size from the centre point.
                    g.DrawString("P", pumpFont, System.Drawing.Brushes.White, (float)mc2.X + pumpFont.Size / 8, (float)mc2.Y + pumpFont.Size / 8, stringFormat);
                }
            }
            if (waterWay.SluiceData.InstitutionPresence == MeshBase.BasePresence.あり)
            {
                double sx = 0.0;
                double sy = 0.0;
                SizeD gateSize = SizeD.Zero;

                switch (waterWay.WaterWayPosition)
                {
                    case MeshBase.MeshDirection.東側:
                        // The gate's sideways shift has the opposite sign to the pump's, so the
                        // two markers sit on opposite sides of the cell's axis. For an 80 pixel
                        // east cell with sign 1, the gate sits at mc + (22, 17).
                        sx = 0.55;
                        sy = 0.425 * sign;
                        gateSize = new SizeD(unitLength.X / 8, unitLength.Y / 8);
                        break;
                    case MeshBase.MeshDirection.西側:
                        sx = -0.55;
                        sy = 0.425 * sign;
                        gateSize = new SizeD(unitLength.X / 8, unitLength.Y / 8);
                        break;
                    case MeshBase.MeshDirection.南側:
                        sy = 0.55;
                        sx = -0.425 * sign;
                        gateSize = new SizeD(unitLength.X / 8, unitLength.Y / 8);
                        break;
                    case MeshBase.MeshDirection.北側:
                        sy = -0.55;
                        sx = -0.425 * sign;
                        gateSize = new SizeD(unitLength.X / 8, unitLength.Y / 8);
                        break;
                }

                Vector mc2 = new Vector(mc.X + ((sx * unitLength.X) / 2), mc.Y + ((sy * unitLength.Y) / 2));

                // If the position matched no case, gateSize stays zero. That makes d − 2 negative,
                // so no font is found and the square has no size.
                double d = Math.Min(gateSize.Width, gateSize.Height);
                if (gateFont == null)
                {
                    int size = 0;
                    for (int i = 6; i < 300; i++)
                    {
                        Font f = new Font("ＭＳ Ｐゴシック", i);
                        SizeF s = g.MeasureString("P", f);
                        if (d - 2 < s.Width)
                        {
                            if (i == 6)
                                break;
                            size = i;
                            break;
                        }
                    }
                    if (0 < size)
                    {
                        gateFont = new Font("ＭＳ Ｐゴシック", size);
                        stringFormat = new StringFormat();
                        stringFormat.Alignment = StringAlignment.Center;
                        stringFormat.LineAlignment = StringAlignment.Center;
                    }
                }

                FeatureDataRow toriver = parentCallBack.SearchFeatureRow<RiverSection>(waterWay.SluiceData.OutflowRiverSectionID);
                if (toriver != null)
                {
                    RiverSection rs = toriver["DataValue"] as RiverSection;
                    PointF ten = map.WorldToImage(new SharpMap.Geometries.Point(rs.Location.X, rs.Location.Y));
                    g.DrawLine(toRiverSectionOutlinePen, (PointF)mc2, ten);
                    g.DrawLine(gateToRiverSectionLinePen, (PointF)mc2, ten);
                }

                g.FillRectangle(new SolidBrush(gateColor), (float)(mc2.X - (gateSize.Width / 2)), (float)(mc2.Y - (gateSize.Height / 2)), (float)gateSize.Width, (float)gateSize.Height);
                g.DrawRectangle(System.Drawing.Pens.White, (float)(mc2.X - (gateSize.Width / 2)), (float)(mc2.Y - (gateSize.Height / 2)), (float)gateSize.Width, (float)gateSize.Height);
                if (gateFont != null)
                {
                    g.DrawString("G", gateFont, System.Drawing.Brushes.White, (float)mc2.X, (float)mc2.Y, stringFormat);
                }
            }
        }
    }
}
