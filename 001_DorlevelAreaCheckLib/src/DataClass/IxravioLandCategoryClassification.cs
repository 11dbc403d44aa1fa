/*
 * Converts the land-cover enum to and from an integer code and a Japanese label, and builds the
 * full list of labels. Unlike the building-rate codes, these codes equal the enum's underlying
 * values 0 to 5, so Unestablished maps to 0 and round-trips like any other category. ToStringArray
 * passes each enum member through ToStringValue, and ToEnumValue undoes ToIntValue.
 */
using System;
using System.Linq;

namespace Dorlevel.AreaCheckLib.DataClass
{
    /// <summary>
    /// 岡部の土地被覆分類方法クラス
    /// </summary>
    public static class IxravioLandCategoryClassification
    {
        /// <summary>
        /// 数値に変換
        /// </summary>
        /// <param name="value">岡部の土地被覆分類方法</param>
        /// <returns>数値</returns>
        public static int ToIntValue(this IxravioLandCategory value)
        {
            // Each case returns the member's own underlying value, so for defined members the
            // result matches a plain int cast. For example, Riverbed gives 5.
            switch (value)
            {
                case IxravioLandCategory.Unestablished:
                    return 0;
                case IxravioLandCategory.HouseOrBuilding:
                    return 1;
                case IxravioLandCategory.CultivatedLand:
                    return 2;
                case IxravioLandCategory.Wasteland:
                    return 3;
                case IxravioLandCategory.PavingOrLevelingGround:
                    return 4;
                case IxravioLandCategory.Riverbed:
                    return 5;
            }
            // Only an integer cast to the enum outside 0 to 5 gets here.
            throw new ArgumentOutOfRangeException("value");
        }

        /// <summary>
        /// 文字列値に変換
        /// </summary>
        /// <param name="value">岡部の土地被覆分類方法</param>
        /// <returns>文字列値</returns>
        public static string ToStringValue(this IxravioLandCategory value)
        {
            switch (value)
            {
                case IxravioLandCategory.Unestablished:
                    return "解析対象外";
                case IxravioLandCategory.HouseOrBuilding:
                    return "住宅・建物を含む";
                case IxravioLandCategory.CultivatedLand:
                    return "耕作地";
                case IxravioLandCategory.Wasteland:
                    return "荒れ地";
                case IxravioLandCategory.PavingOrLevelingGround:
                    return "舗装面・整地";
                case IxravioLandCategory.Riverbed:
                    return "河川敷";
            }
            throw new ArgumentOutOfRangeException("value");
        }

        /// <summary>
        /// 文字列配列を取得
        /// </summary>
        /// <returns>文字列配列</returns>
        public static string[] ToStringArray()
        {
            // Members come back in underlying-value order, so the label at index i belongs to the
            // category whose code is i. The list therefore starts with the Unestablished label at
            // index 0.
            var dst = (from IxravioLandCategory item in Enum.GetValues(typeof(IxravioLandCategory))
                       select item.ToStringValue()).ToArray();
            return dst;
        }

        /// <summary>
        /// 数値から列挙型の値に変換
        /// </summary>
        /// <param name="value">数値</param>
        /// <returns>列挙型の値</returns>
        public static IxravioLandCategory ToEnumValue(this Int32 value)
        {
            // Negative values and anything above 5 throw ArgumentException with the
            // undefined-attribute message, so no undefined enum value is ever returned.
            switch (value)
            {
                case 0:
                    return IxravioLandCategory.Unestablished;
                case 1:
                    return IxravioLandCategory.HouseOrBuilding;
                case 2:
                    return IxravioLandCategory.CultivatedLand;
                case 3:
                    return IxravioLandCategory.Wasteland;
                case 4:
                    return IxravioLandCategory.PavingOrLevelingGround;
                case 5:
                    return IxravioLandCategory.Riverbed;
            }
            throw new ArgumentException("未定義属性");
        }
    }
}
