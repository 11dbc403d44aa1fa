/*
 * Converts the building-occupancy-rate enum to and from a 1-based integer code and a percentage
 * label, and builds the full list of labels. ToIntValue and ToEnumValue are inverses over the
 * codes 1 to 4. ToStringArray walks the enum members and passes each one through ToStringValue.
 */
using System;
using System.Linq;

namespace Dorlevel.AreaCheckLib.DataClass
{
    /// <summary>
    /// 岡部の建物占有率分類方法クラス
    /// </summary>
    public static class IxravioBuildingRateClassification
    {
        /// <summary>
        /// 数値に変換
        /// </summary>
        /// <param name="value">岡部の建物占有率分類方法</param>
        /// <returns>数値</returns>
        public static int ToIntValue(this IxravioBuildingRate value)
        {
            // The code is the member's underlying value plus one. For example, Rate50To75 (2)
            // gives 3, so a plain int cast cannot stand in for this method.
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
            }
            // Only an integer cast to the enum outside 0 to 3 gets here.
            throw new ArgumentOutOfRangeException("value");
        }

        /// <summary>
        /// 文字列値に変換
        /// </summary>
        /// <param name="value">岡部の建物占有率分類方法</param>
        /// <returns>文字列値</returns>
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
            }
            throw new ArgumentOutOfRangeException("value");
        }

        /// <summary>
        /// 文字列配列を取得
        /// </summary>
        /// <returns>文字列配列</returns>
        public static string[] ToStringArray()
        {
            // Enum.GetValues orders members by underlying value, so a label's array index equals
            // that value. For example, index 3 holds the 75%-and-over label, and that index is one
            // less than its ToIntValue code.
            var dst = (from IxravioBuildingRate item in Enum.GetValues(typeof(IxravioBuildingRate))
                       select item.ToStringValue()).ToArray();
            return dst;
        }

        /// <summary>
        /// 数値から列挙型の値に変換
        /// </summary>
        /// <param name="value">数値</param>
        /// <returns>列挙型の値</returns>
        public static IxravioBuildingRate ToEnumValue(this Int32 value)
        {
            // Accepts only the codes that ToIntValue produces. Values such as 0 or 5 fall through
            // to an ArgumentException, not the ArgumentOutOfRangeException used by the other
            // conversions.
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
            }
            throw new ArgumentException("未定義属性");
        }
    }
}
