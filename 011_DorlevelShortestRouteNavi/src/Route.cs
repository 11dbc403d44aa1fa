using System;
using System.Collections.Generic;

namespace Dorlevel.ShortestRouteNavi
{
    /// <summary>
    /// 経路情報クラス
    /// </summary>
    [Serializable]
    public class
        Route
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public
            Route()
        {
            // Start with an empty list so callers can add cells without a null check.
            RouteCell = new List<Cell>();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="routeCell">ディープコピー対象</param>
        public
            Route(List<Cell> routeCell)
        {
            // 参照型の引用するクラスの類は
            // 全て別インスタンスにしたいので、ディープコピーする。
            RouteCell = routeCell.CloneDeep();
        }

        /// <summary>
        /// 経路情報
        /// </summary>
        public List<Cell> RouteCell { get; set;}

    }
}
