/*
 * Extension methods map WaterWayRecordAttr, which separates the Obnodor waterway from the Ixravio
 * drainage, sewer and combined channels, to an integer code and to a display label. Each switch
 * covers the four members and throws ArgumentOutOfRangeException for any other value.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    public static class WaterWayRecordClassification
    {
        #region 変換
        /// <summary>
        /// WaterWayRecordAttr型を int に変換
        /// </summary>
        public static int ToIntValue(this WaterWayRecordAttr value)
        {
            // Codes 0 to 3 follow case order. The combined channel's 3 equals waterway 1 OR sewer
            // 2 bit by bit, but it comes from its own case and is not built from flags.
            switch (value)
            {
                case WaterWayRecordAttr.ObnodorWaterWay:
                    return 0;
                case WaterWayRecordAttr.IxravioWaterWay:
                    return 1;
                case WaterWayRecordAttr.IxravioSewage:
                    return 2;
                case WaterWayRecordAttr.IxravioWaterWayAndSewage:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
        /// <summary>
        /// WaterWayRecordAttr型を文字列名に変換
        /// </summary>
        /// <param name="value">水路レコードの種類</param>
        /// <returns>文字列</returns>
        public static string ToStringValue(this WaterWayRecordAttr value)
        {
            // The labels follow the same case order as ToIntValue, and an unlisted member throws
            // here as well.
            switch (value)
            {
                case WaterWayRecordAttr.ObnodorWaterWay:
                    return "Obnodor 水路";
                case WaterWayRecordAttr.IxravioWaterWay:
                    return "山川 排水路";
                case WaterWayRecordAttr.IxravioSewage:
                    return "山川 下水路";
                case WaterWayRecordAttr.IxravioWaterWayAndSewage:
                    return "山川 排/下水路";
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
        #endregion
    }
}
