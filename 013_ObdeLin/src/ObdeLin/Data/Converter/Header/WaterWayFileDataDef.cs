/*
 * Maps one fixed-width line of a waterway file: a mesh's waterway position, three downstream
 * waterway number and edge pairs, channel dimensions and dike heights, roughness and initial
 * depth, and pump-station and sluice settings.
 */
using System;
using FileHelpers;

namespace ObdeLin.Data.Converter.Header
{
    /// <summary>
    /// The file's first line is skipped. Each later line is cut into columns totalling 235
    /// characters, in declaration order.
    /// </summary>
    [FixedLengthRecord()]
    [IgnoreFirst(1)]
    public class WaterWayFileDataDef
    {
        /// <summary>
        /// Every field is a string, so the engine does no numeric conversion here. No FieldTrim
        /// attribute is given, so the engine's default trimming decides whether padding spaces stay
        /// in a value, and any later number parsing must accept them.
        /// </summary>
        [FieldFixedLength(10)]
        public string MeshNumber;                 // メッシュ番号
        [FieldFixedLength(5)]
        public string WaterWayPosition;           // 水路位置
        [FieldFixedLength(5)]
        public string DownConnectWaterWayCount;   // 下流接続水路数
        [FieldFixedLength(5)]
        public string DownStreamEdge;             // 下流端
        /// <summary>
        /// Three fixed slots for downstream connections follow, each a 5-character waterway number
        /// and then a 5-character edge. An unused slot still takes up its ten characters on the
        /// line.
        /// </summary>
        [FieldFixedLength(5)]
        public string WaterWayNumber01;           // 水路番号01
        [FieldFixedLength(5)]
        public string WaterWayEdge01;             // 水路辺01
        [FieldFixedLength(5)]
        public string WaterWayNumber02;           // 水路番号02
        [FieldFixedLength(5)]
        public string WaterWayEdge02;             // 水路辺02
        [FieldFixedLength(5)]
        public string WaterWayNumber03;           // 水路番号03
        [FieldFixedLength(5)]
        public string WaterWayEdge03;             // 水路辺03
        [FieldFixedLength(10)]
        public string WaterWayWidth;              // 水路幅
        [FieldFixedLength(10)]
        public string WaterWayLength;             // 水路長
        [FieldFixedLength(10)]
        public string DikeUpOrLeftHeight;          // 堤防上又は左堤防高
        [FieldFixedLength(10)]
        public string DikeRightOrDownHeight;      // 右堤防又は下堤防高
        [FieldFixedLength(10)]
        public string WaterWayIEdgeHeight;        // 水路I辺高
        [FieldFixedLength(10)]
        public string WaterWayJEdgeHeight;        // 水路J辺高
        [FieldFixedLength(10)]
        public string RoughDegreeCoefficient;     // 粗度係数
        [FieldFixedLength(10)]
        public string InitialDepth;               // 初期水深
        [FieldFixedLength(5)]
        public string InflowNumber;               // 流入箇所数
        [FieldFixedLength(5)]
        public string WaterWayIEdgeDivision;      // 水路I辺分割
        [FieldFixedLength(5)]
        public string WaterWayJEdgeDivision;      // 水路J辺分割
        /// <summary>
        /// Pump-station columns run from here through PumpBaseDisplacementOrderNumber, and sluice
        /// columns follow. Column positions are cumulative, so widening any one field shifts every
        /// column after it.
        /// </summary>
        [FieldFixedLength(5)]
        public string PumpBaseInstitutionPresence;// ポンプ場制度の有無
        [FieldFixedLength(5)]
        public string PumpBasePumpDrainageDivision;// ポンプ場制度の有無（ポンプ排水区分）
        [FieldFixedLength(5)]
        public string PumpBaseDrainageDivision;   // ポンプ排水区分
        [FieldFixedLength(5)]
        public string PumpBaseDrainageSplitNumber;// 排水分割数
        [FieldFixedLength(10)]
        public string PumpBasePumpDisplacement;   // ポンプ場ポンプ排水量
        [FieldFixedLength(5)]
        public string PumpBaseDisplacementOrderNumber;// ポンプ場排水量順番号
        [FieldFixedLength(5)]
        public string SluiceInstitutionPresence;  // 水門等ポンプ場仕様の有無
        [FieldFixedLength(5)]
        public string SluiceDrainageDivision;     // 水門等排水区分
        [FieldFixedLength(5)]
        public string SluiceDrainageSplitNumber;  // 水門等排水分割数
        [FieldFixedLength(10)]
        public string SluiceFloorHeight;          // 水門等ポンプ場床高
        [FieldFixedLength(10)]
        public string SluiceWidth;                // 水門等ポンプ場門幅
        [FieldFixedLength(10)]
        public string SluiceHeight;               // 水門等ポンプ場門上高
        [FieldFixedLength(5)]
        public string SluiceOutsideWaterLevelNumber;// 水門等ポンプ場外水位設置番号    
    }
}
