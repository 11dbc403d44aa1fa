using System;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// 線種用列挙体
    /// </summary>
    public enum Craft5LineStyle
    {
        /// <summary>
        /// 実線
        /// </summary>
        Solod,

        /// <summary>
        /// 破線
        /// </summary>
        Dash,

        /// <summary>
        /// 点線
        /// </summary>
        Dot,

        /// <summary>
        /// 一点鎖線
        /// </summary>
        DashDot,

        /// <summary>
        /// 二点鎖線
        /// </summary>
        DashDotDot
    }

    /// <summary>
    /// 線種用クラスの列挙体拡張クラスです。
    /// </summary>
    public static class Craft5LineStyleClassification
    {
        /// <summary>
        /// CADライブラリ用の設定値に変換します。
        /// </summary>
        /// <param name="value">線種</param>
        /// <returns>CADライブラリ用の設定値</returns>
        public static short ToShortValue(this Craft5LineStyle value)
        {
            // Codes 0 to 4 follow the enum order: solid, dash, dot, dash-dot and dash-dot-dot.
            switch (value)
            {
                case Craft5LineStyle.Solod:
                    return 0;

                case Craft5LineStyle.Dash:
                    return 1;

                case Craft5LineStyle.Dot:
                    return 2;

                case Craft5LineStyle.DashDot:
                    return 3;

                case Craft5LineStyle.DashDotDot:
                    return 4;

                // Reached only for undefined values, such as an int cast to Craft5LineStyle.
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
