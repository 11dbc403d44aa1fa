/*
 * Draws pump features through the base PumpLayer. For each pump row it then adds a blue arrow from
 * the centre of the pump's mesh cell to the centre of its drain mesh cell. Mesh records are looked
 * up by number in the mesh map data reached through the base layer's parent callback.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Rendering;
using SharpMap.Styles;
using ObdeLin.Class;
using ObdeLin.Data;
using RenvoZa;

namespace SharpMap.Layers
{
    /// <summary>
    /// 岡部用ポンプのレイヤです。
    /// </summary>
    public class IxravioPumpLayer : SharpMap.Layers.PumpLayer
    {
        /// <summary>
        /// The ArrowAnchor end cap puts the arrowhead at the second point passed to DrawLine, which
        /// is the drain mesh centre.
        /// </summary>
        private readonly Pen _drainLinePen = new Pen(Color.Blue) { EndCap = LineCap.ArrowAnchor };

        /// <summary>
        /// 初期化 
        /// </summary>
        /// <param name="layername">レイヤ名称</param>
        public IxravioPumpLayer(string layername, global::ObdeLin.frmMain frm)
            : base( layername, frm )
        {

        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="layername">レイヤ名称</param>
        /// <param name="datasource">データソース</param>
        public IxravioPumpLayer(string layername, IProvider dataSource, global::ObdeLin.frmMain frm)
            : base( layername, dataSource, frm )
        {
        }

        /// <summary>
        /// 行の描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        /// <param name="row"></param>
        /// <param name="style"></param>
        protected override void RenderFeatureRow(Graphics g, Map map, FeatureDataRow row, VectorStyle style)
        {
            // The base row is drawn first, so the drain arrow lies on top of it.
            base.RenderFeatureRow(g, map, row, style);

            // The as-cast yields null for rows whose DataValue is not a PumpDataRecord, and those
            // rows get no arrow.
            PumpDataRecord pumpRec = row["DataValue"] as PumpDataRecord;

            if( pumpRec == null)
                return;

            // A mesh number of -1 on either end means no arrow is drawn.
            if(pumpRec.IxravioDrainMeshNo == -1 || pumpRec.PumpPositionMesh == -1)
                return;

            // Either mesh number may resolve to no record, so each lookup is checked for null
            // before use.
            MeshDataTable meshFromTable = parentCallBack.EditManager.MeshMapData;
            MeshRecord pumpPositionMesh;
            meshFromTable.GetMeshRecord(pumpRec.PumpPositionMesh, out pumpPositionMesh);
            
            if (pumpPositionMesh == null)
                return;

            MeshRecord drainMesh;
            meshFromTable.GetMeshRecord(pumpRec.IxravioDrainMeshNo, out drainMesh);
            if (drainMesh == null)
                return;

            // Mesh centres are world coordinates; WorldToImage turns them into pixel positions for
            // the Graphics object.
            PointF pumpPositionPoint = map.WorldToImage(new Geometries.Point(pumpPositionMesh.MapWorldCenterLocation.X, pumpPositionMesh.MapWorldCenterLocation.Y));
            PointF drainPositionPoint = map.WorldToImage(new Geometries.Point(drainMesh.MapWorldCenterLocation.X, drainMesh.MapWorldCenterLocation.Y));
            //排水ラインを出力
            g.DrawLine( _drainLinePen, pumpPositionPoint, drainPositionPoint);

        }

    }
}
