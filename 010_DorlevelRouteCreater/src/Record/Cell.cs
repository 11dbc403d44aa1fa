/*
 * Serializable record of one grid cell on a route. It holds the cell's grid index counted from the
 * top-left, its bounds, and the relay point the route passes through. It also holds the direction
 * of travel on each axis and which side of the cell the segment's end point lies on.
 */
using System;
using System.Drawing;

using RenvoZa.Drawing;

using Dorlevel.RouteCreater.Attr;

namespace Dorlevel.RouteCreater.Record
{
    /// <summary>
    ///     セル情報
    /// </summary>
    [Serializable]
    public class Cell
    {
        /// <summary>
        ///     初期化
        /// </summary>
        public Cell()
        {
            // Every direction and position starts at None, so an axis the engine never sets
            // reports None. RelayPoint is not assigned here and keeps PointD's default value.
            MeshPosition = Point.Empty;
            MeshRegion = RectangleD.Empty;
            HorizontalDirection = MoveDirectionAttr.None;
            VerticalDirection = MoveDirectionAttr.None;

            HorizontalPosition = HorizontalPositionAttr.None;
            VerticalPosition = VerticalPositionAttr.None;
        }


        /// <summary>
        ///     左上を原点とした差分格子位置
        /// </summary>
        public Point MeshPosition { get; set; }

        /// <summary>
        ///     メッシュ内の経由地点
        /// </summary>
        public PointD RelayPoint { get; set; }

        /// <summary>
        ///     メッシュの範囲
        /// </summary>
        public RectangleD MeshRegion { get; set; }

        /// <summary>
        ///     縦（高さ）方向の通過方向
        /// </summary>
        public MoveDirectionAttr VerticalDirection { get; set; }

        /// <summary>
        ///     横（幅）方向の通過方向
        /// </summary>
        public MoveDirectionAttr HorizontalDirection { get; set; }

        /// <summary>
        ///     縦（高さ）方向の通過位置
        /// </summary>
        public HorizontalPositionAttr HorizontalPosition { get; set; }

        /// <summary>
        ///     横（幅）方向の通過位置
        /// </summary>
        public VerticalPositionAttr VerticalPosition { get; set; }
    }
}
