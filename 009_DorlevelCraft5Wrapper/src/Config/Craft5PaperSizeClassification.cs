/*
 * Describes fourteen paper sizes, A0 to A4, JIS B1 to B4, ISO B1 to B4 and a catch-all Other. For
 * each one it gives a CAD library code, a display label, and the width and height of the sheet in
 * landscape. The four switches share the same member list, so a new size needs a case in every
 * method, or that method throws. Only landscape dimensions are provided here: for each size the
 * width is the longer side and the height is the shorter side.
 */
using System;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// 用紙サイズの列挙体
    /// </summary>
    public enum Craft5PaperSize
    {
        /// <summary>
        /// A0
        /// </summary>
        A0,

        /// <summary>
        /// A1
        /// </summary>
        A1,

        /// <summary>
        /// A2
        /// </summary>
        A2,

        /// <summary>
        /// A3
        /// </summary>
        A3,

        /// <summary>
        /// A4
        /// </summary>
        A4,

        /// <summary>
        /// JIS　B1
        /// </summary>
        JisB1,

        /// <summary>
        /// JIS　B2
        /// </summary>
        JisB2,

        /// <summary>
        /// JIS　B3
        /// </summary>
        JisB3,

        /// <summary>
        /// JIS　B4
        /// </summary>
        JisB4,

        /// <summary>
        /// ISO　B1
        /// </summary>
        Isob1,

        /// <summary>
        /// ISO　B2
        /// </summary>
        IsoB2,

        /// <summary>
        /// ISO　B3
        /// </summary>
        IsoB3,

        /// <summary>
        /// ISO　B4
        /// </summary>
        IsoB4,

        /// <summary>
        /// その他
        /// </summary>
        Other
    }

    /// <summary>
    /// 用紙サイズクラスの列挙体拡張クラスです。
    /// </summary>
    public static class Craft5PaperSizeClassification
    {
        /// <summary>
        /// CADライブラリ用の設定値に変換します。
        /// </summary>
        /// <param name="value">用紙サイズ</param>
        /// <returns>CADライブラリ用の設定値</returns>
        public static short ToShortValue(this Craft5PaperSize value)
        {
            // Codes run 0 to 13 in declaration order, so JisB1 gives 5, Isob1 gives 9 and Other
            // gives 13.
            switch (value)
            {
                case Craft5PaperSize.A0:
                    return 0;

                case Craft5PaperSize.A1:
                    return 1;

                case Craft5PaperSize.A2:
                    return 2;

                case Craft5PaperSize.A3:
                    return 3;

                case Craft5PaperSize.A4:
                    return 4;

                case Craft5PaperSize.JisB1:
                    return 5;

                case Craft5PaperSize.JisB2:
                    return 6;

                case Craft5PaperSize.JisB3:
                    return 7;

                case Craft5PaperSize.JisB4:
                    return 8;

                case Craft5PaperSize.Isob1:
                    return 9;

                case Craft5PaperSize.IsoB2:
                    return 10;

                case Craft5PaperSize.IsoB3:
                    return 11;

                case Craft5PaperSize.IsoB4:
                    return 12;

                case Craft5PaperSize.Other:
                    return 13;

                // Thrown only for a value cast from an integer outside the fourteen members.
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 文字列に変換する拡張メソッドです。
        /// </summary>
        /// <param name="value">引数</param>
        /// <returns>処理結果</returns>
        public static string ToStringValue(this Craft5PaperSize value)
        {
            // Returns labels for display. The JIS and ISO labels put a space before the size, as
            // in "JIS B2", while the A sizes have none, as in "A2".
            switch (value)
            {
                case Craft5PaperSize.A0:
                    return "A0";

                case Craft5PaperSize.A1:
                    return "A1";

                case Craft5PaperSize.A2:
                    return "A2";

                case Craft5PaperSize.A3:
                    return "A3";

                case Craft5PaperSize.A4:
                    return "A4";

                case Craft5PaperSize.JisB1:
                    return "JIS B1";

                case Craft5PaperSize.JisB2:
                    return "JIS B2";

                case Craft5PaperSize.JisB3:
                    return "JIS B3";

                case Craft5PaperSize.JisB4:
                    return "JIS B4";

                case Craft5PaperSize.Isob1:
                    return "ISO B1";

                case Craft5PaperSize.IsoB2:
                    return "ISO B2";

                case Craft5PaperSize.IsoB3:
                    return "ISO B3";

                case Craft5PaperSize.IsoB4:
                    return "ISO B4";

                // Other returns the Japanese word for "other" rather than a size name, so this
                // label cannot be parsed as a size.
                case Craft5PaperSize.Other:
                    return ("その他");

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 横長の幅を返す拡張メソッドです。
        /// </summary>
        /// <param name="value">引数</param>
        /// <returns>処理結果</returns>
        public static double ToHorizontalPaperWidth(this Craft5PaperSize value)
        {
            // Gives the landscape width, which is the long side in millimetres for the standard
            // sizes, for example A3 gives 420. Within each series a sheet's width equals the
            // height of the next larger size, so A1's width of 841 equals A0's height.
            switch (value)
            {
                case Craft5PaperSize.A0:
                    return 1189;

                case Craft5PaperSize.A1:
                    return 841;

                case Craft5PaperSize.A2:
                    return 594;

                case Craft5PaperSize.A3:
                    return 420;

                case Craft5PaperSize.A4:
                    return 297;

                case Craft5PaperSize.JisB1:
                    return 1030;

                case Craft5PaperSize.JisB2:
                    return 728;

                case Craft5PaperSize.JisB3:
                    return 515;

                case Craft5PaperSize.JisB4:
                    return 364;

                case Craft5PaperSize.Isob1:
                    return 1000;

                case Craft5PaperSize.IsoB2:
                    return 707;

                case Craft5PaperSize.IsoB3:
                    return 500;

                case Craft5PaperSize.IsoB4:
                    return 353;

                // Other gets a fixed 800 wide sheet, paired with a height of 600 below, and does
                // not take a size from the caller.
                case Craft5PaperSize.Other:
                    return 800;

                default:
                    // Thrown only for a value cast from an integer outside the fourteen members,
                    // the same as in the other three methods.
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        ///  横長の高さを返す拡張メソッドです
        /// </summary>
        /// <param name="value">引数</param>
        /// <returns>処理結果</returns>
        public static double ToHorizontalPaperHeight(this Craft5PaperSize value)
        {
            // Gives the landscape height, the short side. Within each series it equals the width
            // of the next smaller size, for example A2's height of 420 is A3's width and JisB3's
            // height of 364 is JisB4's width.
            switch (value)
            {
                case Craft5PaperSize.A0:
                    return 841;

                case Craft5PaperSize.A1:
                    return 594;

                case Craft5PaperSize.A2:
                    return 420;

                case Craft5PaperSize.A3:
                    return 297;

                case Craft5PaperSize.A4:
                    return 210;

                case Craft5PaperSize.JisB1:
                    return 728;

                case Craft5PaperSize.JisB2:
                    return 515;

                case Craft5PaperSize.JisB3:
                    return 364;

                case Craft5PaperSize.JisB4:
                    return 256;

                case Craft5PaperSize.Isob1:
                    return 707;

                case Craft5PaperSize.IsoB2:
                    return 500;

                case Craft5PaperSize.IsoB3:
                    return 353;

                case Craft5PaperSize.IsoB4:
                    return 250;

                case Craft5PaperSize.Other:
                    // The fallback height of 600 goes with the width of 800 in
                    // ToHorizontalPaperWidth, so Other is the only size not in a series.
                    return 600;

                default:
                    // Thrown only for a value cast from an integer outside the fourteen members.
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
