/*
 * Maps each checked object kind to a fixed integer and to a Japanese label. The checkers use that
 * label as TargetClassName on the fail records they create. Both methods are extension methods on
 * the enum and cover the same seven kinds.
 */
using System;

namespace ObdeLin.Class.DataChecker
{
    /// <summary>
    /// DataCheckObecjt Classification class
    /// </summary>
    public static class DataCheckObjectClassification
    {
        /// <summary>
        /// Convert DataCheckObecjt type into interger
        /// </summary>
        /// <param name="value">"value" of the DataCheckObecjt</param>
        /// <returns>"int" of the DataCheckObecjt</returns>
        public static int ToIntValue(this DataCheckObecjt value)
        {
            // The numbers run from 0 to 6 in the order the cases are listed, so Embank gives 3.
            // They are written out here as literals and are not read from the enum's own
            // underlying values.
            switch (value)
            {
                case DataCheckObecjt.WaterWay:
                    return 0;

                case DataCheckObecjt.Sewage:
                    return 1;

                case DataCheckObecjt.MeshLandCategory:
                    return 2;

                case DataCheckObecjt.Embank:
                    return 3;

                case DataCheckObecjt.PumpBaseWaterWay:
                    return 4;

                case DataCheckObecjt.PumpBaseSewage:
                    return 5;

                case DataCheckObecjt.ManHole:
                    return 6;

                // Any value without a case, such as an integer cast to the enum, throws
                // ArgumentOutOfRangeException naming the parameter "value".
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// Convert DataCheckObecjt type into Japanese string
        /// </summary>
        /// <param name="value">"value" of the DataCheckObecjt</param>
        /// <returns>"JapaneseString" of the DataCheckObecjt</returns>
        public static string ToStringValue(this DataCheckObecjt value)
        {
            // The returned label is what users see in the 種別 column, so Embank gives 盛土. A value
            // without a case throws, just as ToIntValue does.
            switch (value)
            {
                case DataCheckObecjt.WaterWay:
                    return "排水路";

                case DataCheckObecjt.Sewage:
                    return "下水路";

                case DataCheckObecjt.MeshLandCategory:
                    return "地目";

                case DataCheckObecjt.Embank:
                    return "盛土";

                case DataCheckObecjt.PumpBaseWaterWay:
                    return "排水路 排水機場";

                case DataCheckObecjt.PumpBaseSewage:
                    return "下水路 排水機場 ";

                case DataCheckObecjt.ManHole:
                    return "人孔 ";

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
