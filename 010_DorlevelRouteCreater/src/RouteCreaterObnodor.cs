using System;
using System.Collections.Generic;

using RenvoZa.Drawing;

namespace Dorlevel.RouteCreater
{
    /// <summary>
    ///     ルート導出クラス
    /// </summary>
    public class RouteCreaterObnodor : RouteCreaterBase
    {
        /// <summary>
        ///     初期化
        /// </summary>
        /// <param name="meshRegion">メッシュ範囲</param>
        /// <param name="meshSize">セルサイズ</param>
        public RouteCreaterObnodor(RectangleD meshRegion, SizeD meshSize) : base(meshRegion, meshSize)
        {
        }


        /// <summary>
        ///     ルート導出処理（メッシュ）
        /// </summary>
        /// <param name="positions">通過地点</param>
        public override void GetRoute( List<PointD> positions )
        {
            // This engine derives no route; Creater.GetRoute with Obnodor always throws here once
            // two or more positions are given.
            throw new NotSupportedException();
        }

        /// <summary>
        ///     ルート導出処理（エッジ、メッシュの線）
        /// </summary>
        /// <param name="positions">通過地点</param>
        public override void GetRouteAlongEdges( List<PointD> positions )
        {
            // Same as GetRoute: always throws for this engine.
            throw new NotSupportedException();
        }
    }
}
