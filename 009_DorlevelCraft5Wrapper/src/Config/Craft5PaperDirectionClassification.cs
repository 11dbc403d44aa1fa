/*
 * Converts a paper orientation to the int code the CAD library setting takes: Vertical gives 0 and
 * Horizontal gives 1.
 */
using System;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// 用紙の向き用の列挙体
    /// </summary>
    public enum Craft5PaperDirection
    {
        /// <summary>
        /// 縦長
        /// </summary>
        Vertical,

        /// <summary>
        /// 横長
        /// </summary>
        Horizontal
    }

    /// <summary>
    /// 用紙の向きクラスの列挙体拡張クラスです。
    /// </summary>
    public static class Craft5PaperDirectionClassification
    {
        /// <summary>
        /// CADライブラリ用の設定値に変換します。
        /// </summary>
        /// <param name="value">用紙の向き</param>
        /// <returns>CADライブラリ用の設定値</returns>
        public static int ToIntValue(this Craft5PaperDirection value)
        {
            // This returns int, as CadFileExtension.ToIntValue does, rather than the short that
            // most other converters here return.
            switch (value)
            {
                case Craft5PaperDirection.Vertical:
                    return 0;

                case Craft5PaperDirection.Horizontal:
                    return 1;

                default:
                    // Thrown for any value outside the two members, for example one cast from the
                    // integer 2.
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
