/*
 * Draws pumps as icons with a line to the river section they pump out to. The theme gives every
 * row a 1-pixel red Line and a 3-pixel white Outline. RenderFeatureRow draws the wide white line
 * under the thin red one, so the link has a white edge. The river section is found through the
 * main form passed to the constructor. The pump whose PumpPositionMesh equals
 * SelectedPumpMeshNumber gets a white and red ring.
 */
using System.Drawing;
using SharpMap.Rendering;
using SharpMap.Rendering.Thematics;
using SharpMap.Geometries;
using SharpMap.Styles;
using SharpMap.Data;
using Point = SharpMap.Geometries.Point;

namespace SharpMap.Layers
{
    public class PumpLayer : PointVectorLayer
    {
        /// <summary>
        /// Creates a new layer
        /// </summary>
        /// <param name="layername">Name of layer</param>
        public PumpLayer(string layername, ObdeLin.frmMain frm) : base(layername) { initClass(); parentCallBack = frm; }

        /// <summary>
        /// Creates a new layer and sets the datasource
        /// </summary>
        /// <param name="layername">Name of layer</param>
        /// <param name="dataSource">Datasource</param>
        public PumpLayer(string layername, SharpMap.Data.Providers.IProvider dataSource, ObdeLin.frmMain frm) : base(layername) { base.DataSource = dataSource; initClass(); parentCallBack = frm; }

        /// <summary>
        /// クラスを初期化する
        /// </summary>
        private void initClass()
        {
            // Every row gets the same style, whatever its data.
            base.Theme = new CustomTheme(row =>
            {
                return new VectorStyle()
                {
                    Line = new Pen(Color.FromArgb(255, Color.Red), 1),
                    Outline = new Pen(Color.FromArgb(220, Color.White), 3)
                };

            });
        }

        /// <summary>
        /// 行を地図上に描画する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        /// <param name="row"></param>
        /// <param name="style"></param>
        protected override void RenderFeatureRow(Graphics g, Map map, FeatureDataRow row, VectorStyle style)
        {
            // Antialiasing is set on the shared Graphics and stays set for later drawing with it.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            PointF pPump = map.WorldToImage((Point)row.Geometry);

            // The DataValue column must hold a PumpDataRecord; otherwise pdr is null and the next
            // line throws.
            ObdeLin.Data.PumpDataRecord pdr = row["DataValue"] as ObdeLin.Data.PumpDataRecord;

            //出口断面までの線
            FeatureDataRow fRow = parentCallBack.SearchFeatureRow<ObdeLin.Data.RiverSection>(pdr.OutflowRiverSectionID);
            // No line is drawn when the outflow section is not found.
            if (fRow != null)
            {
                ObdeLin.Data.RiverSection outRiver = fRow["DataValue"] as ObdeLin.Data.RiverSection;
                PointF pOutRiver = map.WorldToImage(new Point(outRiver.Location.X, outRiver.Location.Y));
                g.DrawLine(style.Outline, pPump, pOutRiver);
                g.DrawLine(style.Line, pPump, pOutRiver);
            }

            // The icon's corner is placed 5 pixels left of and 7 pixels above the pump point.
            g.DrawImage(ObdeLin.Properties.Resources.Pump, pPump.X - 5f, pPump.Y - 7f);

            if (pdr.PumpPositionMesh == SelectedPumpMeshNumber)
            {
                Size gridSize = ObdeLin.Properties.Resources.Pump.Size;
                // The ring is 8 pixels larger than the icon in each direction and is centered one
                // pixel right of and below the point. For example, a 10 by 14 icon gives an 18 by
                // 22 ellipse starting at (X-8, Y-10).
                gridSize = new Size(gridSize.Width + 8, gridSize.Height + 8);

                // The wide white ellipse goes first, so the thinner red one drawn on top of it
                // shows a white border.
                g.DrawEllipse(new Pen(Color.White,4f), new RectangleF(pPump.X - gridSize.Width / 2f + 1f, pPump.Y - gridSize.Height / 2f + 1f, gridSize.Width, gridSize.Height));
                g.DrawEllipse(new Pen(Color.Red,2f), new RectangleF(pPump.X - gridSize.Width / 2f + 1f, pPump.Y - gridSize.Height / 2f + 1f, gridSize.Width, gridSize.Height));
            }
        }

        /// <summary>
        /// 選択中のポンプを取得/設定する
        /// </summary>
        public int SelectedPumpMeshNumber { get; set; }
        /// <summary>
        /// Main form used to look up river section rows. Both constructors set it after the theme
        /// is built.
        /// </summary>
        public ObdeLin.frmMain parentCallBack;
    }
}
