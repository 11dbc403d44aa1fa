/*
 * Handles release of the left mouse button on the map view. It first stores the release point in
 * image and world coordinates on the form's shared PosTable, then acts by EditState. A
 * mesh-rectangle drag fixes the calculation mesh area, a zoom-box drag zooms the map, and
 * mesh-center mode moves the mesh center. In other modes, only the end position is stored.
 */
using System.Drawing;

using ObdeLin.Data;
using ObdeLin.Class;
using SharpMap.Layers;
using SharpMap.Forms;
using System.Windows.Forms;
using SharpMap.Geometries;
using Point = System.Drawing.Point;

namespace ObdeLin.Class.Events
{
    public class MapViewMouseLeftUpEvents : MapViewMouseEventsBase
    {
        public MapViewMouseLeftUpEvents(frmMain myInstance)
            : base(myInstance)
        {
        }

        public override void Execute(MouseEventArgs imagePos)
        {
            ExMapImage viewObj = MyInstance.MapViewObj;
            PosTable clickPos = MyInstance.ClickPosInfo;

            // Both end positions are set before the switch because the handlers below read them
            // from ClickPosInfo.
            clickPos.DragEndImagePos = new Point(imagePos.Location.X, imagePos.Location.Y);
            clickPos.DragEndWorldPos = viewObj.Map.ImageToWorld(imagePos.Location);

            switch (MyInstance.EditState)
            {
            case frmMain.EditMode.MeshRectangularDragMove:
            {
                MeshAreaFixed();
                break;
            }
            case frmMain.EditMode.BoundingBoxDragMove:
            {
                MapZoom();
                break;
            }
            case frmMain.EditMode.MeshCenter:
            {
                CheangeMeshCenter();
                break;
            }
            default:
            {
                break;
            }
            }
        }

        #region framMain instance method

        /// <summary>
        /// The mesh domain is decided from the two drag corners first, before the guide shapes and
        /// the guide rectangle are removed. The map is redrawn last.
        /// </summary>
        private void MeshAreaFixed()
        {
            LayerManager layerMgr = MyInstance.MapLayerManager;
            PosTable clickPos = MyInstance.ClickPosInfo;

            //計算メッシュ対象領域決定処理
            MyInstance.MeshDomainDecision(clickPos.DragStartWorldPos, clickPos.DragEndWorldPos);

            //マウスドラッグによる地図上に表示するガイド矩形（図形オブジェクト）を解除する
            MyInstance.MapLayerManager.ClearOnMapItems();

            //マップ編集ガイド線（矩形）を解除する
            MyInstance.ChangeDisplayGuide(DisplayGuideType.None);

            //描画更新（強制更新）
            layerMgr.ReDrawMap(false);
        }

        private void MapZoom()
        {
            ExMapImage viewObj = MyInstance.MapViewObj;
            PosTable clickPost = MyInstance.ClickPosInfo;

            //ドラッグ中の反転枠を消去
            if (!MyInstance.DrawedReversibleRect.IsEmpty)
            {
                // Drawing a reversible frame again over the same rectangle erases it. Clearing
                // DrawedReversibleRect afterwards stops a later call from drawing it back.
                System.Windows.Forms.ControlPaint.DrawReversibleFrame(MyInstance.DrawedReversibleRect, Color.Black, System.Windows.Forms.FrameStyle.Dashed);
                MyInstance.DrawedReversibleRect = Rectangle.Empty;
            }

            //ドラッグ処理し、クリックしたところにズームする処理
            BoundingBox bbox = new BoundingBox(clickPost.DragStartWorldPos, clickPost.DragEndWorldPos);

            // 最小幅未満の範囲の指定はズーム処理をおこなわない
            if (bbox.Width < 100d || bbox.Height < 100d)
            {
                // Boxes under 100 world units on either side do not zoom, for example a drag 80
                // wide and 300 high. Both this path and the zoom path return the mode to
                // BoundingBoxDragStart for the next drag.
                MyInstance.EditState = frmMain.EditMode.BoundingBoxDragStart;
                return;
            }

            viewObj.Map.ZoomToBox(bbox);
            viewObj.Refresh();

            MyInstance.EditState = frmMain.EditMode.BoundingBoxDragStart;
        }

        /// <summary>
        /// Uses the drag start position, not the end position that Execute has just stored.
        /// </summary>
        private void CheangeMeshCenter()
        {
            PosTable clickPos = MyInstance.ClickPosInfo;
            //メッシュ中心指定
            MyInstance.SetNewMeshCenterPosition(clickPos.DragStartWorldPos);
        }

        private void SetNewWeatherStationOnMap()
        {
            // 計算条件：観測所データの中心座標
            //クリックしたマウスのワールド座標をもとに、新たな位置に中心を持つ
            // メッシュ大きさのメッシュ長方形corlorエリアをDrawする。

            //メッシュ中心の描画
            PosTable clickPos = MyInstance.ClickPosInfo;
            MyInstance.SetNewWeatherStationInMap(clickPos.DragEndWorldPos);
        }

        #endregion //framMain instance method
    }
}
