/*
 * Converts land-use categories to codes 0 to 5 and to display labels, and back from codes. The
 * label array is built so that a list index equals the category's code.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    #region 列挙型

    /// <summary>
    /// 土地利用の区分
    /// </summary>
    [Serializable()]
    public static class IxravioLandCategoryClassification
    {
        /// <summary>
        /// 土地利用の区分を数値型に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換されたint値</returns>
        public static int ToIntValue(this IxravioLandCategory value)
        {
            // Unestablished is code 0, so a stored zero reads back as that category; codes then
            // run from 1 to 5 in declaration order.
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

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 土地利用の区分を文字列に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換された文字列</returns>
        public static string ToStringValue(this IxravioLandCategory value)
        {
            switch (value)
            { 
                // Unestablished has an empty label, so it shows as a blank entry rather than as
                // text.
                case IxravioLandCategory.Unestablished:
                    return "";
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

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 土地利用の文字列の配列
        /// </summary>
        public static string[] ToStringArray()
        {
            // Index 0 is String.Empty, the same label that Unestablished returns, so index and
            // code line up: index 4 is 舗装面・整地, which is code 4, PavingOrLevelingGround.
            return new[]{ String.Empty, IxravioLandCategory.HouseOrBuilding.ToStringValue(), IxravioLandCategory.CultivatedLand.ToStringValue(), IxravioLandCategory.Wasteland.ToStringValue(), IxravioLandCategory.PavingOrLevelingGround.ToStringValue(), IxravioLandCategory.Riverbed.ToStringValue()};
        }

        /// <summary>
        /// int型をEnum型に変換する
        /// </summary>
        /// <param name="value">int型の値</param>
        /// <returns>変換された値</returns>
        public static IxravioLandCategory ToEnumValue(this int value)
        {
            // Reverses ToIntValue for 0 to 5; any other int throws ArgumentException. As with the
            // other ToEnumValue extensions on int in this namespace, call it through the class
            // name to avoid an ambiguous call.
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
                
                default:
                    throw new ArgumentException("未定義属性");
            }
        }

    }
    #endregion
}
