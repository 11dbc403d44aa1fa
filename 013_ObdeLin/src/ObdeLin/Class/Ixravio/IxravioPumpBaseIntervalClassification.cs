/*
 * Converts the pump calculation interval to a number and a display label. Both methods cover two
 * members and throw for any other.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 排水ポンプの計算時間間隔
    /// </summary>
    public static class IxravioPumpBaseIntervalClassification
    {
        /// <summary>
        /// 排水ポンプの計算時間間隔を数値型に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換されたint値</returns>
        public static int ToIntValue(this IxravioPumpBaseInterval value)
        {
            // Unlike IxravioOutFlowIntervalClassification.ToIntValue, which returns a code, this
            // returns the minutes themselves, 60 or 10.
            switch (value)
            { 
                case IxravioPumpBaseInterval.Interval60M:
                    return 60;
                case IxravioPumpBaseInterval.Interval10M:
                    return 10;
                
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 排水ポンプの計算時間間隔を文字列に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換された文字列</returns>
        public static string ToStringValue(this IxravioPumpBaseInterval value)
        {
            // The labels match the minute values that ToIntValue returns.
            switch (value)
            { 
                case IxravioPumpBaseInterval.Interval60M:
                    return "60分";
                case IxravioPumpBaseInterval.Interval10M:
                    return "10分";

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
