/*
 * Defines where a route crosses a cell on the top/center/bottom axis, and converts that to a
 * display label or an integer code. None stands for no position: it maps to an empty label and to
 * -1, so real positions take codes 0 to 2. SetPosition in RouteCreaterIxravio assigns only Top or
 * Bottom.
 */
using System;

namespace Dorlevel.RouteCreater.Attr
{
    /// <summary>
    ///     横方向位置の分類属性
    /// </summary>
    public enum HorizontalPositionAttr
    {
        None,

        Top,

        Center,

        Bottom
    }

    /// <summary>
    ///     横方向位置の分類属性クラス
    /// </summary>
    public static class HorizontalPositionAttrClassification
    {
        /// <summary>
        ///     文字列表記へ変換
        /// </summary>
        /// <param name="value">変換対象値</param>
        /// <returns>変換結果文字列</returns>
        public static string ToStringValue( this HorizontalPositionAttr value )
        {
            switch( value )
            {
                case HorizontalPositionAttr.None:
                    // None yields an empty string rather than a word, so an unset position prints
                    // as nothing.
                    return "";
                case HorizontalPositionAttr.Top:
                    return "上";
                case HorizontalPositionAttr.Center:
                    return "中央";
                case HorizontalPositionAttr.Bottom:
                    return "下";
                default:
                    throw new ArgumentOutOfRangeException( "value" );
            }
        }

        /// <summary>
        ///     int の数値表現へ変換
        /// </summary>
        /// <param name="value">変換対象値</param>
        /// <returns>変換結果</returns>
        public static int ToIntValue( this HorizontalPositionAttr value )
        {
            switch( value )
            {
                case HorizontalPositionAttr.None:
                    // -1 keeps None apart from Top, which takes code 0.
                    return -1;
                case HorizontalPositionAttr.Top:
                    return 0;
                case HorizontalPositionAttr.Center:
                    return 1;
                case HorizontalPositionAttr.Bottom:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException( "value" );
            }
        }
    }
}
