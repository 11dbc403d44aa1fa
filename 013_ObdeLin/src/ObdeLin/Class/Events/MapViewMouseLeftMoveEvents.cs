/*
 * Handles mouse moves during left-button drags on the map view and picks what to draw from the
 * form's current EditState. Mesh-rectangle and zoom-box drags refresh the view and then redraw the
 * reversible frame. Duct-line selection redraws a line from the drag start to the cursor, and any
 * other mode does nothing.
 */
using System;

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
    public class MapViewMouseLeftMoveEvents : MapViewMouseEventsBase
    {
        public MapViewMouseLeftMoveEvents(frmMain myInstance)
            : base(myInstance)
        {
        }

        public override void Execute(MouseEventArgs imagePos)
        {
            ExMapImage viewObj = MyInstance.MapViewObj;
            PosTable clickPostInfo = MyInstance.ClickPosInfo;

            switch (MyInstance.EditState)
            {
            case frmMain.EditMode.MeshRectangularDragMove:
            case frmMain.EditMode.BoundingBoxDragMove:
            {
                // Refresh is marshalled through Invoke when the event arrives off the control's
                // thread.
                if (viewObj.InvokeRequired)
                {
                    viewObj.Invoke(new MethodInvoker(viewObj.Refresh));
                }
                else
                {
                    viewObj.Refresh();
                }
                // メッシュ長方形Drawの実行
                MyInstance.DrawReverseFrame(ref clickPostInfo);
                break;
            }
            // The drag start is kept in world coordinates, so it is converted to image pixels
            // here. Points beyond 1E7 pixels on either axis are skipped, which keeps the Int32
            // casts below in range.
            case frmMain.EditMode.DuctLineChoiceMove:
            {
                // SharpMapのワールド座標をメッシュ番号に変換する式がよくないため調整中
                // なんやかんだで画像座標に変更すれば正常
                PointF dragStartPositionFromImagePointF = viewObj.Map.WorldToImage(clickPostInfo.DragStartWorldPos);

                // 座標値の限界値
                if (Math.Abs(dragStartPositionFromImagePointF.X) < 1E7 && Math.Abs(dragStartPositionFromImagePointF.Y) < 1E7)
                {
                    //表示再描画
                    viewObj.Refresh();

                    // The previous DragMoveImagePos is passed before the next statement replaces
                    // it with the cursor position, so each call receives the point from the prior
                    // move.
                    MyInstance.DrawDuctLine(new Point((Int32)dragStartPositionFromImagePointF.X, (Int32)dragStartPositionFromImagePointF.Y), imagePos.Location, clickPostInfo.DragMoveImagePos);

                    //Dragのため、前のマウス位置情報を保持する。
                    clickPostInfo.DragMoveImagePos = imagePos.Location;
                }
                break;
            }
            default:
            {
                break;
            }
            }
        }
    }
}
