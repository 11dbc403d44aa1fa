/*
 * Extension methods map an IxravioSeaTideInterval to minutes, to a small numeric code and to a
 * display label. All three switch over the same two members and throw ArgumentOutOfRangeException
 * for any other value, so a new member needs a case in each method.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 潮位間隔の表示名のマッピング
    /// </summary>
    public static class IxravioSeaTideIntervalClassification
    {
        /// <summary>
        /// IxravioSeaTideInterval型を分数に変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int ToMinutuValue(this IxravioSeaTideInterval value)
        {
            // This gives the step length: Interval60M gives 60 and Interval10M gives 10, so one
            // hour holds six 10-minute steps.
            switch (value)
            {
                case IxravioSeaTideInterval.Interval60M:
                    return 60;
                case IxravioSeaTideInterval.Interval10M:
                    return 10;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// Unlike ToMinutuValue, this returns an ordinal code, 1 for 60 minutes and 2 for 10
        /// minutes, and not a duration; using it where minutes are expected would give steps of 1
        /// or 2 minutes.
        /// </summary>
        public static int ToIntValue(this IxravioSeaTideInterval value)
        {
            switch (value)
            {
                case IxravioSeaTideInterval.Interval60M:
                    return 1;
                case IxravioSeaTideInterval.Interval10M:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        public static string ToStringValue(this IxravioSeaTideInterval value)
        {
            switch (value)
            {
                case IxravioSeaTideInterval.Interval60M:
                    return "60分";
                case IxravioSeaTideInterval.Interval10M:
                    return "10分";
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
