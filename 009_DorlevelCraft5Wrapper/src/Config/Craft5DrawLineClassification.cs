/*
 * Turns one of nine predefined line colour, pattern and width combinations into the short code the
 * CAD library expects. The codes run 0 to 8 in declaration order, so the enum members and the
 * switch cases must stay in the same order.
 */
using System;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// 線色及び線幅の設定用の列挙体クラスです。
    /// </summary>
    public enum Craft5DrawLine
    {
        /// <summary>
        /// 緑色の実線で線幅3
        /// </summary>
        SolidGreenWidth3,

        /// <summary>
        /// 鈍色の実線で線幅2
        /// </summary>
        SolidBlackWidth2,

        /// <summary>
        /// 白色の実線で線幅1
        /// </summary>
        SolidBlueWidth1,

        /// <summary>
        /// ピンク色の実線で線幅1
        /// </summary>
        SolidPinkWidth1,

        /// <summary>
        /// 白色の点線で線幅1
        /// </summary>
        DotBlueWidth1,

        /// <summary>
        /// 白色の破線線幅1
        /// </summary>
        DashBlueWidth1,

        /// <summary>
        /// 白色の一点鎖線で線幅1
        /// </summary>
        DashDotBlueWidth1,

        /// <summary>
        /// 白色の二点鎖線で線幅1
        /// </summary>
        DashDotDotBlueWidth1,

        /// <summary>
        /// 鈍色の実線で線幅１
        /// </summary>
        SolidBlackWidth1,
    }

    /// <summary>
    /// 線色及び線幅の設定クラスの列挙体拡張クラスです。
    /// </summary>
    public static class Craft5DrawLineClassification
    {
        /// <summary>
        /// CADライブラリ用の設定値に変換します。
        /// </summary>
        /// <param name="value">線色及び線幅</param>
        /// <returns>CADライブラリ用の設定値</returns>
        public static short ToShortValue(this Craft5DrawLine value)
        {
            // A member added to the enum without a matching case here falls to the default branch
            // and throws, so every new member needs an explicit code.
            switch (value)
            {
                case Craft5DrawLine.SolidGreenWidth3:
                    return 0;

                case Craft5DrawLine.SolidBlackWidth2:
                    return 1;

                case Craft5DrawLine.SolidBlueWidth1:
                    return 2;

                case Craft5DrawLine.SolidPinkWidth1:
                    return 3;

                case Craft5DrawLine.DotBlueWidth1:
                    return 4;

                case Craft5DrawLine.DashBlueWidth1:
                    return 5;

                case Craft5DrawLine.DashDotBlueWidth1:
                    return 6;

                case Craft5DrawLine.DashDotDotBlueWidth1:
                    return 7;

                case Craft5DrawLine.SolidBlackWidth1:
                    // SolidBlackWidth1 is declared last and gets the last code, 8, while
                    // SolidBlackWidth2 has code 1.
                    return 8;

                default:
                    // Thrown only for values cast from integers outside the nine members, for
                    // example (Craft5DrawLine)9.
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
