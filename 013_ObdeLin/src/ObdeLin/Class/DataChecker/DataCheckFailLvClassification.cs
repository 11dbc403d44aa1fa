using System;

namespace ObdeLin.Class.DataChecker
{
    /// <summary>
    /// DataCheckFailLv Classification class
    /// </summary>
    public static class DataCheckFailLvClassification
    {
        /// <summary>
        /// Convert DataCheckFailLv type into interger
        /// </summary>
        /// <param name="value">"value" of the DataCheckFailLv</param>
        /// <returns>"int" of the DataCheckFailLv</returns>
        public static int ToIntValue(this DataCheckFailLv value)
        {
            // The integer order runs from Notice 0 up to Danger 3. Code comparing severities
            // relies on this ascending order.
            switch (value)
            {
                case DataCheckFailLv.Notice:
                    return 0;

                case DataCheckFailLv.Caution:
                    return 1;

                case DataCheckFailLv.Warning:
                    return 2;

                case DataCheckFailLv.Danger:
                    return 3;

                default:
                    // Any level not listed here throws. A new enum member needs a case added to
                    // both methods.
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// Convert DataCheckFailLv type into Japanese string
        /// </summary>
        /// <param name="value">"value" of the DataCheckFailLv</param>
        /// <returns>"JapaneseString" of the DataCheckFailLv</returns>
        public static string ToStringValue(this DataCheckFailLv value)
        {
            switch (value)
            {
                case DataCheckFailLv.Notice:
                    return "通知";

                case DataCheckFailLv.Caution:
                    return "注意";

                case DataCheckFailLv.Warning:
                    return "警告";

                case DataCheckFailLv.Danger:
                    // Danger is the only level whose label says calculation is impossible. The
                    // other three are advisory.
                    return "計算不可";

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
