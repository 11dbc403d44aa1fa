/*
 * Defines the four cell kinds and their CSV text: a binary digit for road or wall, and a letter
 * suffix for start or goal.
 */
using System;

namespace Dorlevel.ShortestRouteNavi
{
    /// <summary>
    /// セルの属性
    /// </summary>
    public enum CellAttr
    {
        Road = 0,
        Wall = 1,
        Start = 2,
        End = 3
    }

    /// <summary>
    /// セルの属性分類
    /// </summary>
    public static class CellAttrClassification
    {
        /// <summary>
        /// 文字列表現を得る
        /// </summary>
        /// <param name="value">分類を得る列挙</param>
        /// <returns>文字列表現</returns>
        public static string
            ToStringValue( this CellAttr value )
        {
            // Road and Wall map to the digits "1" and "0", which SplitMoveDirection strips to
            // isolate the letters; Start and End map to the letters Cell checks with EndsWith. Any
            // other value throws.
            switch (value)
            {
                case CellAttr.Road:
                    return "1";
                case CellAttr.Wall:
                    return "0";
                case CellAttr.Start:
                    return "S";
                case CellAttr.End:
                    return "E";
                default:
                    throw new ArgumentOutOfRangeException( "value" );
            }
        }
    }
}
