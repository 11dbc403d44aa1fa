/*
 * Maps the four building-ratio bands to codes 1 to 4 and to display labels, and back from codes,
 * so that a band can be stored as a number and shown in a list.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    #region 列挙型

    /// <summary>
    /// 建物割合
    /// </summary>
    public static class IxravioBuildingRateClassification
    {
        /// <summary>
        /// 建物割合を数値型に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換されたint値</returns>
        public static int ToIntValue(this IxravioBuildingRate value)
        {
            // Codes start at 1, not 0. ToEnumValue below reverses this mapping, so ToIntValue
            // followed by ToEnumValue returns the same band.
            switch (value)
            { 
                case IxravioBuildingRate.Rate00To25:
                    return 1;
                case IxravioBuildingRate.Rate25To50:
                    return 2;
                case IxravioBuildingRate.Rate50To75:
                    return 3;
                case IxravioBuildingRate.Rate75Over:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 建物割合を文字列に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換された文字列</returns>
        public static string ToStringValue(this IxravioBuildingRate value)
        {
            switch (value)
            { 
                case IxravioBuildingRate.Rate00To25:
                    return "0->25%";
                case IxravioBuildingRate.Rate25To50:
                    return "25->50%";
                case IxravioBuildingRate.Rate50To75:
                    return "50->75%";
                case IxravioBuildingRate.Rate75Over:
                    return "75%以上";
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }


        /// <summary>
        /// 建物割合の文字列の配列
        /// </summary>
        public static string[] ToStringArray()
        {
            // Labels are in code order, so list index i holds the band with code i + 1; for
            // example, index 2 is 50->75%, which is code 3.
            return new[]{IxravioBuildingRate.Rate00To25.ToStringValue(),IxravioBuildingRate.Rate25To50.ToStringValue(),IxravioBuildingRate.Rate50To75.ToStringValue(),IxravioBuildingRate.Rate75Over.ToStringValue()};
        }

        /// <summary>
        /// int型をEnum型に変換する
        /// </summary>
        /// <param name="value">int型の値</param>
        /// <returns>変換された値</returns>
        public static IxravioBuildingRate ToEnumValue(this int value)
        {
            // Any int outside 1 to 4 throws ArgumentException, unlike the enum-side methods, which
            // throw ArgumentOutOfRangeException. MeshTypeClassification and
            // IxravioLandCategoryClassification in this namespace also declare ToEnumValue on int,
            // so the extension form on an int is ambiguous wherever the namespace is imported;
            // call it through the class name.
            switch (value)
            { 
                case 1:
                    return IxravioBuildingRate.Rate00To25;
                case 2:
                    return IxravioBuildingRate.Rate25To50;
                case 3:
                    return IxravioBuildingRate.Rate50To75;
                case 4:
                    return IxravioBuildingRate.Rate75Over;
                default:
                    throw new ArgumentException("未定義属性");
            }
        }

    }
    #endregion
}
