/*
 * Defines the direction in which a route passes through a cell, and converts it to an arrow label
 * or an integer code. RouteCreaterIxravio sets these values from the grid offset between
 * consecutive cells. None marks an axis along which the route never moved in that cell.
 */
using System;

namespace Dorlevel.RouteCreater.Attr
{
    /// <summary>
    ///     移動方向の分類属性
    /// </summary>
    public enum MoveDirectionAttr
    {
        None,

        TopToBottom,

        BottomToTop,

        LeftToRight,

        RightToLeft
    }

    /// <summary>
    ///     移動方向の分類属性クラス
    /// </summary>
    public static class MoveDirectionAttrClassification
    {
        /// <summary>
        ///     文字列表記へ変換
        /// </summary>
        /// <param name="value">変換対象値</param>
        /// <returns>変換結果文字列</returns>
        public static string ToStringValue( this MoveDirectionAttr value )
        {
            switch( value )
            {
                case MoveDirectionAttr.None:
                    // None is labeled with a word, unlike the two position enums, whose None label
                    // is an empty string.
                    return "なし";
                case MoveDirectionAttr.TopToBottom:
                    return "↓";
                case MoveDirectionAttr.BottomToTop:
                    return "↑";
                case MoveDirectionAttr.LeftToRight:
                    return "→";
                case MoveDirectionAttr.RightToLeft:
                    return "←";
                default:
                    throw new ArgumentOutOfRangeException( "value" );
            }
        }

        /// <summary>
        ///     int の数値表現へ変換
        /// </summary>
        /// <param name="value">変換対象値</param>
        /// <returns>変換結果</returns>
        public static int ToIntValue( this MoveDirectionAttr value )
        {
            // The codes do not follow declaration order: BottomToTop is declared before
            // LeftToRight but returns 3, while LeftToRight returns 2. A plain (int) cast therefore
            // disagrees with this method for those two members; for example, (int)BottomToTop is 2
            // but ToIntValue gives 3.
            switch( value )
            {
                case MoveDirectionAttr.None:
                    return 0;
                case MoveDirectionAttr.TopToBottom:
                    return 1;
                case MoveDirectionAttr.LeftToRight:
                    return 2;
                case MoveDirectionAttr.BottomToTop:
                    return 3;
                case MoveDirectionAttr.RightToLeft:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException( "value" );
            }
        }
    }
}
