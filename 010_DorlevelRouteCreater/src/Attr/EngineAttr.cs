/*
 * Lists the two route-derivation engines and maps each to a fixed integer code: 0 for Obnodor and
 * 1 for Ixravio. Creater switches on this value to decide which engine class it builds.
 */
using System;

namespace Dorlevel.RouteCreater.Attr
{
    /// <summary>
    ///     処理エンジンの分類属性
    /// </summary>
    public enum EngineAttr
    {
        Obnodor,

        Ixravio
    }

    /// <summary>
    ///     処理エンジンの分類属性クラス
    /// </summary>
    public static class EngineAttrClassification
    {
        /// <summary>
        ///     int の数値表現へ変換
        /// </summary>
        /// <param name="value">変換対象値</param>
        /// <returns>変換結果</returns>
        public static int ToIntValue( this EngineAttr value )
        {
            // Any value outside the two members, such as an integer cast to the enum, reaches the
            // default branch and throws.
            switch( value )
            {
                case EngineAttr.Obnodor:
                    return 0;
                case EngineAttr.Ixravio:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException( "value" );
            }
        }
    }
}
