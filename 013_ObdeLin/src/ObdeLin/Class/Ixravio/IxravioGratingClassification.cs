/*
 * Maps each grating type to a fixed coefficient and a display label, and lists the labels in
 * declaration order for a selection list.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    #region 列挙型
    ///<summary>
    /// グレーチング種類
    ///</summary>
    [Serializable]
    public static class IxravioGratingClassification
    {
        /// <summary>
        /// 値をdoubleにキャストする
        /// </summary>
        public static double ToDoubleValue(this IxravioGrating value)
        {
            // SideFlowOfGrating gives 1.0, UShapedGutter 0.1 and Culvert 0.02. Free gives
            // double.MinValue instead of a coefficient, so a caller can tell it apart from the
            // three fixed values.
            switch (value)
            { 
                case IxravioGrating.SideFlowOfGrating:
                    return 1.0;
                case IxravioGrating.UShapedGutter:
                    return 0.1;
                case IxravioGrating.Culvert:
                    return 0.02;
                case IxravioGrating.Free:
                    return double.MinValue;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 文字列の配列を作る
        /// </summary>
        public static string[] ToStringArray()
        {
            // The order SideFlowOfGrating, UShapedGutter, Culvert, Free fixes which list index
            // stands for which type: index 2 is Culvert.
            return new[] { IxravioGrating.SideFlowOfGrating.ToStringValue(), IxravioGrating.UShapedGutter.ToStringValue(), IxravioGrating.Culvert.ToStringValue(), IxravioGrating.Free.ToStringValue() };
        }

        /// <summary>
        /// グレーチング種類を文字列に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換された文字列</returns>
        public static string ToStringValue(this IxravioGrating value)
        {
            switch (value)
            { 
                case IxravioGrating.SideFlowOfGrating:
                    return "グレーチング";
                case IxravioGrating.UShapedGutter:
                    return "Ｕ形側溝蓋";
                case IxravioGrating.Culvert:
                    return "暗渠";
                case IxravioGrating.Free:
                    return "自由入力";
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
    #endregion
}
