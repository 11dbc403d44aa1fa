/*
 * Maps one comma-separated line of a manhole file onto eighteen string fields in declaration
 * order: the manhole's own geometry, its catchment and runoff parameters, and its X/Y coordinates.
 */
using System;
using FileHelpers;

namespace ObdeLin.Data.Converter.Header
{
    /// <summary>
    /// All columns are kept as strings, so reading a line does no numeric conversion, and a
    /// non-numeric value is stored as text rather than failing the read.
    /// </summary>
    [DelimitedRecord(",")]
    public class ManHoleFileDataDef
    {
        public string ManHoleNumber;            // マンホール番号
        public string ManHoleCrossSection;      // マンホール横断面積
        public string ManHoleHigherGround;      // マンホール地盤高
        public string ManHoleMeshNumber;        // マンホールメッシュ番号
        public string ExitFlag;                 // 出口ノードフラグ
        public string DrainageWardNumber;       // 排水区番号
        public string CatchmentArea;            // 集水域面積
        public string NoPenetrationAreaRate;    // 不浸透域率
        public string EquivalentRoughDegree;    // 等価粗度
        public string SlopeIncline;             // 勾配
        public string RainDataNumber;           // 雨データ番号
        public string PoolFunctionBeta;         // プール関数β
        public string PoolFunctionAlpha;        // プール関数α
        public string BaseCutFlowQuantity;      // 基底カット流量
        public string LevelCutFlowQuantity;     // 水準カット流量
        public string RectangularDischarge;     // 矩形堰量
        public string ManHoleLocationX;         //   X 座標
        public string ManHoleLocationY;         //   Y 座標
    }
}
