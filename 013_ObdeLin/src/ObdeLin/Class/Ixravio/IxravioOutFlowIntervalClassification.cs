/*
 * Gives three views of the outflow calculation interval: its length in minutes, a numeric code and
 * a display label.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    #region 列挙型

    /// <summary>
    /// 外水氾濫解析モデルの流出解析計算時間間隔(分)
    /// </summary>
    public static class IxravioOutFlowIntervalClassification
    {
        /// <summary>
        /// 外水氾濫解析モデルの流出解析計算時間間隔(分)をIntに変換する
        /// </summary>
        public static int ToMinutuValue(this IxravioOutFlowInterval value)
        {
            // Returns the actual minutes, 60, 10 or 1, unlike ToIntValue, which returns a code.
            switch (value)
            { 
                case IxravioOutFlowInterval.Interval60M:
                    return 60;
                case IxravioOutFlowInterval.Interval10M:
                    return 10;
                case IxravioOutFlowInterval.Interval01M:
                    return 1;
                
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 外水氾濫解析モデルの流出解析計算時間間隔を数値型に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換されたint値</returns>
        public static int ToIntValue(this IxravioOutFlowInterval value)
        {
            // Returns a code from 1 to 3, ordered from the longest interval to the shortest:
            // Interval10M gives code 2 here but 10 from ToMinutuValue.
            switch (value)
            { 
                case IxravioOutFlowInterval.Interval60M:
                    return 1;
                case IxravioOutFlowInterval.Interval10M:
                    return 2;
                case IxravioOutFlowInterval.Interval01M:
                    return 3;

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 外水氾濫解析モデルの流出解析計算時間間隔を文字列に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換された文字列</returns>
        public static string ToStringValue(this IxravioOutFlowInterval value)
        {
            // Each label repeats the minute count with a unit, so 1分 goes with Interval01M. Like
            // the other two methods, this throws for any other value.
            switch (value)
            { 
                case IxravioOutFlowInterval.Interval60M:
                    return "60分";
                case IxravioOutFlowInterval.Interval10M:
                    return "10分";
                case IxravioOutFlowInterval.Interval01M:
                    return "1分";

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
    #endregion
}
