/*
 * Converts an inflow-condition value to a numeric code or a display label. Both switches cover the
 * same three members and throw for anything else.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    #region 列挙型

    /// <summary>
    /// 流出形態区分
    /// </summary>
    [Serializable()]
    public static class InflowConditionClassification
    {
        /// <summary>
        /// 流出形態区分を数値型に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換されたint値</returns>
        public static int ToIntValue(this InflowConditions value)
        {
            // Codes skip 0: None is -1, BreakDike is 1 and Overflow is 2, so code arithmetic
            // cannot assume a dense range.
            switch (value)
            { 
                case InflowConditions.None:
                    return -1;
                case InflowConditions.BreakDike:
                    return 1;
                case InflowConditions.Overflow:
                    return 2;

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 流出形態区分を文字列に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換された文字列</returns>
        public static string ToStringValue(this InflowConditions value)
        {
            // None has its own label instead of an empty string, so an unset value is still shown
            // as text.
            switch (value)
            { 
                case InflowConditions.None:
                    return "未設定";
                case InflowConditions.BreakDike:
                    return "破堤";
                case InflowConditions.Overflow:
                    return "溢水";

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
    #endregion
}
