/*
 * Converts mesh classes to codes 0 to 4, to display labels, to one-letter CSV marks, and back from
 * codes. The mappings do not all cover the same members, so a round trip through the label list or
 * the CSV mark can lose the class.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    #region 列挙型

    /// <summary>
    /// メッシュデータ種類
    /// </summary>
    [Serializable()]
    public static class MeshTypeClassification
    {
        /// <summary>
        /// メッシュデータ種類を数値型に変換する
        /// </summary>
        /// <param name="value">enum型の値</param>
        /// <returns>変換されたint値</returns>
        public static int ToIntValue(this IxravioMeshClass value)
        {
            // Codes follow declaration order, from 0 for UnCalculationMesh to 4 for OutFlowBOrder;
            // ToEnumValue reverses this mapping.
            switch (value)
            { 
                case IxravioMeshClass.UnCalculationMesh:
                    return 0;
                case IxravioMeshClass.CalculationMesh:
                    return 1;
                case IxravioMeshClass.SeaSide:
                    return 2;
                case IxravioMeshClass.RiverOrLake:
                    return 3;
                case IxravioMeshClass.OutFlowBOrder:
                    return 4;
                default:
                    throw new ArgumentException("未定義属性");
            }
        }

        public static string ToStringValue(this IxravioMeshClass value)
        {
            // An unknown value does not throw here but is shown with UnCalculationMesh's label.
            switch (value)
            {
                case IxravioMeshClass.UnCalculationMesh:
                    return "計算対象外";
                case IxravioMeshClass.CalculationMesh:
                    return "計算対象";
                case IxravioMeshClass.SeaSide:
                    return "海域接続";
                case IxravioMeshClass.RiverOrLake:
                    return "河川・湖沼";
                case IxravioMeshClass.OutFlowBOrder:
                    return "流出境界";

                default:
                    return "計算対象外";
            }
        }

        public static string ToStringCsvValue(this IxravioMeshClass value)
        {
            // UnCalculationMesh is M and SeaSide is S, while CalculationMesh, RiverOrLake and
            // OutFlowBOrder all write I, so those three cannot be told apart from the mark alone.
            switch(value)
            {
                case IxravioMeshClass.UnCalculationMesh:
                    return "M";
                case IxravioMeshClass.CalculationMesh:
                    return "I";
                case IxravioMeshClass.SeaSide:
                    return "S";
                case IxravioMeshClass.RiverOrLake:
                case IxravioMeshClass.OutFlowBOrder:
                    return "I";
                default:
                    throw new ArgumentException("未定義属性");
            }
        }

        public static string[]ToStringArray()
        {
            // Four labels in code order, so index equals code for 0 to 3; OutFlowBOrder, which is
            // code 4, has no entry.
            return new[]{ IxravioMeshClass.UnCalculationMesh.ToStringValue(), IxravioMeshClass.CalculationMesh.ToStringValue(), IxravioMeshClass.SeaSide.ToStringValue(), IxravioMeshClass.RiverOrLake.ToStringValue()};
        }

        public static IxravioMeshClass ToEnumValue(this int value)
        {
            // Any int outside 0 to 4 throws ArgumentException. Call this through the class name,
            // because other classes in this namespace also declare ToEnumValue on int.
            switch (value)
            {
                case 0:
                    return IxravioMeshClass.UnCalculationMesh;
                case 1:
                    return IxravioMeshClass.CalculationMesh;
                case 2:
                    return IxravioMeshClass.SeaSide;
                case 3:
                    return IxravioMeshClass.RiverOrLake;
                case 4:
                    return IxravioMeshClass.OutFlowBOrder;
                default:
                    throw new ArgumentException("未定義属性");
            }
        }
    }
    #endregion
}
