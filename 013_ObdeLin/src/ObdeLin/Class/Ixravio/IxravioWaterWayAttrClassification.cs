/*
 * Extension methods convert an IxravioWaterWayAttr boundary condition into a number, a CSV field
 * and a Japanese display label, and also supply the labels as an array for selection lists. All
 * three switches cover the same five members and throw ArgumentOutOfRangeException for any other
 * value.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 排水区域境界属性の分類機能と表示名のマッピング
    /// </summary>
    [Serializable]
    public static class IxravioWaterWayAttrClassification
    {
        /// <summary>
        /// IxravioWaterWayAttr型を int に変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int ToIntValue(this IxravioWaterWayAttr value)
        {
            // Codes run from 0 to 4 in case order: Nothing is 0, WaterWayorSewageOnly is 1,
            // FlowDownInGroundSurface is 2, FlowDownInSewageOrWaterWay is 3 and FixedWaterLv is 4.
            switch (value)
            {
                //条件なし
                case IxravioWaterWayAttr.Nothing:
                    return 0;
                //排・下水路のみ=流出
                case IxravioWaterWayAttr.WaterWayorSewageOnly:
                    return 1;
                //地表面のみ流出
                case IxravioWaterWayAttr.FlowDownInGroundSurface:
                    return 2;
                //排・下水路に流出
                case IxravioWaterWayAttr.FlowDownInSewageOrWaterWay:
                    return 3;
                //水位固定
                case IxravioWaterWayAttr.FixedWaterLv:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// CSVファイル出力用
        /// </summary>
        public static string ToStringCsvValue(this IxravioWaterWayAttr value)
        {
            // These digits repeat ToIntValue's codes as string literals; changing a code in one
            // switch but not the other makes the CSV output and the numeric code disagree.
            switch (value)
            {
                case IxravioWaterWayAttr.Nothing:
                    return "0";
                case IxravioWaterWayAttr.WaterWayorSewageOnly:
                    return "1";
                case IxravioWaterWayAttr.FlowDownInGroundSurface:
                    return "2";
                case IxravioWaterWayAttr.FlowDownInSewageOrWaterWay:
                    return "3";
                case IxravioWaterWayAttr.FixedWaterLv:
                    return "4";
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// The array is written out by hand and not built from ToStringValue. Its index matches
        /// ToIntValue, so index 4 is the fixed-water-level label, and a list's selection index
        /// equals the code as long as both orders stay the same.
        /// </summary>
        public static string[] ToStringArray()
        {
            return new string[] { "無し", "排・下水路のみ", "地表面に流下", "排・下水路に流下", "水位を固定" };
        }

        /// <summary>
        /// Each label here must match the array entry at the same code, or a list built from
        /// ToStringArray will not show the text this method returns.
        /// </summary>
        public static string ToStringValue(this IxravioWaterWayAttr value)
        {
            switch (value)
            {
                //条件なし
                case IxravioWaterWayAttr.Nothing:
                    return "無し";
                //排・下水路のみ=流出
                case IxravioWaterWayAttr.WaterWayorSewageOnly:
                    return "排・下水路のみ";
                //地表面のみ流出
                case IxravioWaterWayAttr.FlowDownInGroundSurface:
                    return "地表面に流下";
                //排・下水路に流出
                case IxravioWaterWayAttr.FlowDownInSewageOrWaterWay:
                    return "排・下水路に流下";
                //水位固定
                case IxravioWaterWayAttr.FixedWaterLv:
                    return "水位を固定";
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
