using System.Collections.Generic;

using RenvoZa.Drawing;

using Dorlevel.RouteCreater.Record;

using GeoAABB = RenvoZa.Drawing.Geo.AABB;

namespace Dorlevel.RouteCreater
{
    /// <summary>
    ///     ルート導出基底クラス
    /// </summary>
    public abstract class RouteCreaterBase
    {
        /// <summary>
        ///     1メッシュ範囲
        /// </summary>
        protected GeoAABB CellBound;


        /// <summary>
        ///     初期化
        /// </summary>
        protected RouteCreaterBase()
        {
            Routes = new List<Cell>();

            // With this constructor CellBound stays unset, so anything relying on CellBound needs
            // the region and size overload.
            MeshRegion = RectangleD.Empty;
            MeshSize = SizeD.Empty;
        }

        /// <summary>
        ///     初期化
        /// </summary>
        /// <param name="meshRegion">メッシュ範囲</param>
        /// <param name="meshSize">セルサイズ</param>
        protected RouteCreaterBase(RectangleD meshRegion, SizeD meshSize)
        {
            Routes = new List<Cell>();

            MeshRegion = meshRegion;
            MeshSize = meshSize;
            // Half extents are widened by 0.0001 so a point lying exactly on a cell edge still
            // counts as inside; for a 10 by 10 cell the half extents are 5.0001.
            CellBound = new GeoAABB( new PointD( 0.0, 0.0 ),
                                     new SizeD( ( meshSize.Width / 2.0 ) + 0.0001, ( meshSize.Height / 2.0 ) + 0.0001 ) );
        }


        /// <summary>
        ///     メッシュ情報
        /// </summary>
        public List<Cell> Routes { get; set; }

        /// <summary>
        ///     メッシュ範囲
        /// </summary>
        public RectangleD MeshRegion { get; set; }

        /// <summary>
        ///     セルサイズ
        /// </summary>
        public SizeD MeshSize { get; set; }


        /// <summary>
        ///     ルート導出処理（メッシュ）
        /// </summary>
        /// <param name="positions">通過地点</param>
        public abstract void GetRoute( List<PointD> positions );

        /// <summary>
        ///     ルート導出処理（エッジ、メッシュの線）
        /// </summary>
        /// <param name="positions">通過地点</param>
        public abstract void GetRouteAlongEdges( List<PointD> positions );


        /// <summary>
        ///     ルート導出結果初期化
        /// </summary>
        public void InitializeRoutes()
        {
            // Clears in place, so any reference held to Routes sees the emptied list.
            Routes.Clear();
        }
    }
}
