/*
 * Converts the scale unit choice to the boolean flag used for the scale denominator setting: Meter
 * gives true and MilliMeter gives false.
 */
using System;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// 尺度単位設定用の列挙体
    /// </summary>
    public enum Craft5ScaleUnit
    {
        /// <summary>
        /// メートル
        /// </summary>
        Meter,

        /// <summary>
        /// ミリメートル
        /// </summary>
        MilliMeter
    }

    /// <summary>
    /// 尺度単位設定用クラスの列挙体拡張クラスです。
    /// </summary>
    public static class Craft5ScaleUnitClassification
    {
        /// <summary>
        /// 尺度分母を設定するプロパティに渡すboolean型に変換します。
        /// </summary>
        /// <param name="value">尺度単位</param>
        /// <returns>boolean</returns>
        public static bool ToBoolValue(this Craft5ScaleUnit value)
        {
            switch (value)
            {
                case Craft5ScaleUnit.Meter:
                    return true;

                case Craft5ScaleUnit.MilliMeter:
                    return false;

                default:
                    // Any other value, such as one cast from 2, throws here instead of falling
                    // back to either unit.
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
