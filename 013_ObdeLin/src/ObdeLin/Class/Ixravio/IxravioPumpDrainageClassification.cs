/*
 * Extension methods map an IxravioPumpDrainage value to a signed number and to a Japanese display
 * label. Water receiving gives -1 and drainage gives +1, so the two cases differ only in sign. Any
 * other value throws ArgumentOutOfRangeException in both methods.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    [Serializable]
    public static class IxravioPumpDrainageClassification
    {
        public static int ToIntValue(this IxravioPumpDrainage value)
        {
            switch (value)
            {
                case IxravioPumpDrainage.WaterReceiving:
                    return -1;
                case IxravioPumpDrainage.Drainage:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// The array takes its labels from ToStringValue, so they match the per-value mapping
        /// exactly; index 0 is water receiving and index 1 is drainage.
        /// </summary>
        public static string[] ToStringArray()
        {
            return new string[] { IxravioPumpDrainage.WaterReceiving.ToStringValue(), IxravioPumpDrainage.Drainage.ToStringValue() };
        }

        public static string ToStringValue(this IxravioPumpDrainage value)
        {
            switch (value)
            {
                case IxravioPumpDrainage.WaterReceiving:
                    return "受水";
                case IxravioPumpDrainage.Drainage:
                    return "排水";
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
