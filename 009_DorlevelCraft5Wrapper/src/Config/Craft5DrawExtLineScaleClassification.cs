/*
 * Converts a leader text scale mode to its short code for the CAD library, from 0 for None up to 4
 * for Angle in declaration order. Craft5ExtLineSizeInfo.ToShortValue calls this and writes the
 * result into the lowest three bits of its leader option, so a code above 7 would not fit there.
 */
using System;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// 引出線尺度の設定の列挙体
    /// </summary>
    public enum Craft5DrawExtLineScale
    {
        /// <summary>
        /// 尺度の影響をなくす
        /// </summary>
        None,

        /// <summary>
        /// 文字の尺度を固定
        /// </summary>
        Fixed,

        /// <summary>
        /// 現状
        /// </summary>
        Real,

        /// <summary>
        /// 影になる文字に文字の尺度の影響を与える
        /// </summary>
        Shadow,

        /// <summary>
        /// 文字列を左下を中心にして回転させる
        /// </summary>
        Angle
    }

    /// <summary>
    /// 引出線尺度設定クラスの列挙体拡張クラスです。
    /// </summary>
    public static class Craft5DrawExtLineScaleClassification
    {
        /// <summary>
        /// CADライブラリ用の設定値に変換します。
        /// </summary>
        /// <param name="value">引出線尺度</param>
        /// <returns>CADライブラリ用の設定値</returns>
        public static short ToShortValue(this Craft5DrawExtLineScale value)
        {
            // Each code is the member's position in the enum, so Real maps to 2, which is the
            // scale that the Craft5ExtLineSizeInfo constructor sets by default.
            switch (value)
            {
                case Craft5DrawExtLineScale.None:
                    return 0;

                case Craft5DrawExtLineScale.Fixed:
                    return 1;

                case Craft5DrawExtLineScale.Real:
                    return 2;

                case Craft5DrawExtLineScale.Shadow:
                    return 3;

                case Craft5DrawExtLineScale.Angle:
                    return 4;

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
