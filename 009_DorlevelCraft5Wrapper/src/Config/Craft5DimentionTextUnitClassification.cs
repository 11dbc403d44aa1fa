/*
 * Maps each dimension text unit (millimetre, centimetre, metre, kilometre) to the short code the
 * CAD library setting takes, through the ToShortValue extension method; the codes run 0 to 3 in
 * declaration order.
 */
using System;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// 単位テキスト列挙体クラスです。
    /// </summary>
    public enum Craft5DimensionTextUnit
    {
        /// <summary>
        /// ミリメートル
        /// </summary>
        Mm,

        /// <summary>
        /// センチメートル
        /// </summary>
        Cm,

        /// <summary>
        ///メートル
        /// </summary>
        M,

        /// <summary>
        /// キロメートル
        /// </summary>
        Km
    }

    /// <summary>
    /// 寸法線単位テキスト設定クラスの列挙体拡張クラスです。
    /// </summary>
    public static class Craft5DimensionTextUnitClassification
    {
        /// <summary>
        /// CADライブラリ用の設定値に変換します。
        /// </summary>
        /// <param name="value">単位テキスト</param>
        /// <returns>CADライブラリ用の設定値</returns>
        public static short ToShortValue(this Craft5DimensionTextUnit value)
        {
            // The code is the member's position in the enum, so Cm gives 1 and Km gives 3; a
            // member added to the enum needs its own case here.
            switch(value)
            {
                case Craft5DimensionTextUnit.Mm:
                    return 0;

                case Craft5DimensionTextUnit.Cm:
                    return 1;

                case Craft5DimensionTextUnit.M:
                    return 2;

                case Craft5DimensionTextUnit.Km:
                    return 3;

                // Reached only by a value cast from an integer outside the four members, for
                // example (Craft5DimensionTextUnit)7.
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
