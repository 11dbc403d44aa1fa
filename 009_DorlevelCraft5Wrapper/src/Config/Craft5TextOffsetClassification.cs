/*
 * Converts a text anchoring choice into the short code the CAD library takes, with separate
 * members for horizontal and vertical text. Only in this converter do several members share a
 * code, so a code cannot be mapped back to one member. The horizontal and vertical sets also reuse
 * codes under different names: 8 is Bottom for horizontal text but Left for vertical text.
 */
using System;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// 文字オフセット用列挙体
    /// </summary>
    public enum Craft5TextOffset
    {
        /// <summary>
        /// 横文字の基準点を更新しない
        /// </summary>
        HorizonralTextAlignmentOfNoUpdatecp,

        /// <summary>
        /// 横文字の基準点を更新する
        /// </summary>
        HorizonralTextAlignmentOfUpdatecp,

        /// <summary>
        /// テキストの左端
        /// </summary>
        HorizonralTextAlignmentOfLeft,

        /// <summary>
        /// テキストの右端
        /// </summary>
        HorizonralTextAlignmentOfRight,

        /// <summary>
        /// テキストの中心線
        /// </summary>
        HorizonralTextAlignmentOfCenter,

        /// <summary>
        /// テキストの上端
        /// </summary>
        HorizonralTextAlignmentOfTop,

        /// <summary>
        /// テキストの下端
        /// </summary>
        HorizonralTextAlignmentOfBottom,

        /// <summary>
        /// テキストのベースライン
        /// </summary>
        HorizonralTextAlignmentOfBaseline,

        /// <summary>
        /// RTL読み取り順
        /// </summary>
        HorizonralTextAlignmentOfRtlreading,

        /// <summary>
        /// 横文字詳細位置指定マスク
        /// </summary>
        HorizonralTextAlignmentOfMask,

        /// <summary>
        /// テキストのベースライン
        /// </summary>
        VerticalTextAlignmentOfBaseline,

        /// <summary>
        /// テキストの左端
        /// </summary>
        VerticalTextAlignmentOfLeft,

        /// <summary>
        /// テキストの右端
        /// </summary>
        VerticalTextAlignmentOfRight,

        /// <summary>
        /// テキストの中心線
        /// </summary>
        VerticalTextAlignmentOfCenter,

        /// <summary>
        /// テキストの下端
        /// </summary>
        VerticalTextAlignmentOfBottom,

        /// <summary>
        /// テキストの上端
        /// </summary>
        VerticalTextAlignmentOfTop
    }

    /// <summary>
    /// 文字オフセットクラスの列挙体拡張クラスです。
    /// </summary>
    public static class Craft5TextOffsetClassification
    {
        /// <summary>
        ///CADライブラリ用の設定値に変換します。
        /// </summary>
        /// <param name="value">文字オフセット</param>
        /// <returns>CADライブラリ用の設定値</returns>
        public static short ToShortValue(this Craft5TextOffset value)
        {
            // Five members return 0: horizontal NoUpdatecp, Left and Top, and vertical Right and
            // Top. A caller therefore cannot tell them apart by their code.
            switch (value)
            {
                case Craft5TextOffset.HorizonralTextAlignmentOfNoUpdatecp:
                    return 0;

                case Craft5TextOffset.HorizonralTextAlignmentOfUpdatecp:
                    return 1;

                case Craft5TextOffset.HorizonralTextAlignmentOfLeft:
                    return 0;

                case Craft5TextOffset.HorizonralTextAlignmentOfRight:
                    return 2;

                case Craft5TextOffset.HorizonralTextAlignmentOfCenter:
                    // The Center code 6 is 4 + 2, so it shares bit 1 with Right's code 2.
                    return 6;

                case Craft5TextOffset.HorizonralTextAlignmentOfTop:
                    return 0;

                case Craft5TextOffset.HorizonralTextAlignmentOfBottom:
                    return 8;

                case Craft5TextOffset.HorizonralTextAlignmentOfBaseline:
                    // The Baseline code 24 is 16 + 8, so it contains Bottom's bit 8.
                    return 24;

                case Craft5TextOffset.HorizonralTextAlignmentOfRtlreading:
                    return 256;

                case Craft5TextOffset.HorizonralTextAlignmentOfMask:
                    // 287 is 256 + 31: the reading-order bit plus the low five bits that hold
                    // every other horizontal code (1, 2, 6, 8, 24). ANDing a code with it
                    // therefore keeps exactly those fields.
                    return 287;
                
                // The vertical set reuses the horizontal codes under other names: Left gets 8,
                // which is horizontal Bottom's code, and Bottom gets 2, which is horizontal
                // Right's code. Baseline and Center keep 24 and 6.
                case Craft5TextOffset.VerticalTextAlignmentOfBaseline:
                    return 24;

                case Craft5TextOffset.VerticalTextAlignmentOfLeft:
                    return 8;

                case Craft5TextOffset.VerticalTextAlignmentOfRight:
                    return 0;

                case Craft5TextOffset.VerticalTextAlignmentOfCenter:
                    return 6;

                case Craft5TextOffset.VerticalTextAlignmentOfBottom:
                    return 2;

                case Craft5TextOffset.VerticalTextAlignmentOfTop:
                    return 0;

                default:
                    // Thrown only for a value cast from an integer outside the sixteen members.
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
