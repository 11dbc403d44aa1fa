/*
 * Extension methods turn an IxravioRainFallInterval into its length in minutes and into a display
 * label. Both switch over the same two members, 60 and 10 minutes, and throw
 * ArgumentOutOfRangeException for anything else, so a new enum member needs a case in each method.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 降雨間隔の表示名のマッピング
    /// </summary>
    public static class IxravioRainFallIntervalClassification
    {
        /// <summary>
        /// IxravioRainFallInterval型を分数に変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int ToIntValue(this IxravioRainFallInterval value)
        {
            // The result is a step length in minutes, suited to DateTime.AddMinutes; for example,
            // Interval10M gives 10, so six steps cover one hour.
            switch (value)
            {
                case IxravioRainFallInterval.Interval60M:
                    return 60;
                case IxravioRainFallInterval.Interval10M:
                    return 10;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        public static string ToStringValue(this IxravioRainFallInterval value)
        {
            switch (value)
            {
                case IxravioRainFallInterval.Interval60M:
                    return "60分";
                case IxravioRainFallInterval.Interval10M:
                    return "10分";
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
