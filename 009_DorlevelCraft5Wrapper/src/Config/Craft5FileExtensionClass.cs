/*
 * Keeps five CAD file types in one fixed order, indices 0 to 4 for p21, sfc, dwg, dxf and cfv, and
 * converts between the enum, that index and the extension text, which has no leading dot.
 * ToIntValue and ConvertIntToEnumvalue are inverses of each other, and ConvertIntToString returns
 * the same text as ToStringValue does for the enum member at that index. The two array methods
 * list the extensions in the same order, so entry i matches index i. Every table in this class
 * must be updated together when a file type is added.
 */
using System;

namespace Dorlevel.Craft5.Wrapper.Config
{
    /// <summary>
    /// ファイルの拡張子の列挙体クラス
    /// </summary>
    public enum CadFileExtension
    {
        /// <summary>
        /// p21
        /// </summary>
        SxfP21,

        /// <summary>
        /// sfc
        /// </summary>
        SxfSfc,

        /// <summary>
        /// dwg
        /// </summary>
        AutoDeskDwg,

        /// <summary>
        /// dxf
        /// </summary>
        AutoDeskDxf,

        /// <summary>
        /// cfv
        /// </summary>
        Craft5
    }

    /// <summary>
    /// 拡張子の列挙体に拡張メソッドを集積したクラス
    /// </summary>
    public static class Craft5FileExtensionClass
    {
        /// <summary>
        ///列挙体のデータを数値に変換する拡張メソッドです。
        /// </summary>
        /// <param name="value">引数</param>
        /// <returns>変換された値</returns>
        public static int ToIntValue(this CadFileExtension value)
        {
            // The index is the declaration order, so AutoDeskDwg maps to 2.
            switch (value)
            {
                case CadFileExtension.SxfP21:
                    return 0;

                case CadFileExtension.SxfSfc:
                    return 1;

                case CadFileExtension.AutoDeskDwg:
                    return 2;

                case CadFileExtension.AutoDeskDxf:
                    return 3;

                case CadFileExtension.Craft5:
                    return 4;

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 列挙体のデータを文字列に変換する拡張メソッドです
        /// </summary>
        /// <param name="value">引数</param>
        /// <returns>変換された値</returns>
        public static string ToStringValue(this CadFileExtension value)
        {
            // Returns the bare lower-case extension with no dot; Craft5 maps to "cfv".
            switch (value)
            {
                case CadFileExtension.SxfP21:
                    return "p21";

                case CadFileExtension.SxfSfc:
                    return "sfc";

                case CadFileExtension.AutoDeskDwg:
                    return "dwg";

                case CadFileExtension.AutoDeskDxf:
                    return "dxf";

                case CadFileExtension.Craft5:
                    return "cfv";

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 整数値を拡張子の文字列にコンバートする拡張メソッドです。
        /// </summary>
        /// <param name="value">引数</param>
        /// <returns>処理結果</returns>
        public static string ConvertIntToString(this int value)
        {
            // Because this is an extension on int, it can be called on any integer, but only 0 to
            // 4 are accepted; for example, 5.ConvertIntToString() throws.
            switch (value)
            {
                case 0:
                    return ("p21");

                case 1:
                    return ("sfc");

                case 2:
                    return ("dwg");

                case 3:
                    return ("dxf");

                case 4:
                    return ("cfv");

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 数字の値を列挙体に変換する拡張メソッドです。
        /// </summary>
        /// <param name="value">引数</param>
        /// <returns>処理結果</returns>
        public static CadFileExtension ConvertIntToEnumvalue(this int value)
        {
            // This is the inverse of ToIntValue: 3 gives AutoDeskDxf, and AutoDeskDxf.ToIntValue()
            // gives 3 again.
            switch (value)
            {
                case 0:
                    return CadFileExtension.SxfP21;

                case 1:
                    return CadFileExtension.SxfSfc;

                case 2:
                    return CadFileExtension.AutoDeskDwg;

                case 3:
                    return CadFileExtension.AutoDeskDxf;

                case 4:
                    return CadFileExtension.Craft5;

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 拡張子を文字列配列で返すメソッドです
        /// </summary>
        /// <returns>処理結果</returns>
        public static string[] ToStringArrayValue()
        {
            // A new list and array are built on each call, so a caller can change the result
            // without affecting later calls.
            var list = new System.Collections.Generic.List<string>
            {
                "p21",
                "sfc",
                "dwg",
                "dxf",
                "cfv"
            };
            return list.ToArray();
        }

        /// <summary>
        ///  拡張子をオブジェクト配列で返すメソッドです。
        /// </summary>
        /// <returns>戻り値</returns>
        public static object[] ToObjectArrayValue()
        {
            // Returns the same five strings in the same order as ToStringArrayValue, but as object
            // elements; each call also returns a new array.
            var list = new System.Collections.Generic.List<object>
            {
                "p21",
                "sfc",
                "dwg",
                "dxf",
                "cfv"
            };
            return list.ToArray();
        }
    }
}
