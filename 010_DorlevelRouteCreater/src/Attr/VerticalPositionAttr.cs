/*
 * Defines where a route crosses a cell on the left/center/right axis, and converts that to a
 * display label or an integer code. As with the top/bottom position, None maps to an empty label
 * and to -1, which leaves 0 to 2 for Left, Center and Right.
 */
using System;

namespace Dorlevel.RouteCreater.Attr
{
    /// <summary>
    ///     縦方向位置の分類属性
    /// </summary>
    public enum VerticalPositionAttr
    {
        None,

        Left,

        Center,

        Right
    }

    /// <summary>
    ///     縦方向位置の分類属性クラス
    /// </summary>
    public static class VerticalPositionAttrClassification
    {
        /// <summary>
        ///     文字列表記へ変換
        /// </summary>
        /// <param name="value">変換対象値</param>
        /// <returns>変換結果文字列</returns>
        public static string ToStringValue( this VerticalPositionAttr value )
        {
            switch( value )
            {
                case VerticalPositionAttr.None:
                    // An unset position prints as an empty string.
                    return "";
                case VerticalPositionAttr.Left:
                    return "左";
                case VerticalPositionAttr.Center:
                    return "中央";
                case VerticalPositionAttr.Right:
                    return "右";
                default:
                    throw new ArgumentOutOfRangeException( "value" );
            }
        }

        /// <summary>
        ///     int の数値表現へ変換
        /// </summary>
        /// <param name="value">変換対象値</param>
        /// <returns>変換結果</returns>
        public static int ToIntValue( this VerticalPositionAttr value )
        {
            switch( value )
            {
                case VerticalPositionAttr.None:
                    // SetPosition in RouteCreaterIxravio fills in only Left or Right, and only for
                    // cells that have a vertical direction, so all other cells keep None and
                    // report -1 here.
                    return -1;
                case VerticalPositionAttr.Left:
                    return 0;
                case VerticalPositionAttr.Center:
                    return 1;
                case VerticalPositionAttr.Right:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException( "value" );
            }
        }
    }
}
