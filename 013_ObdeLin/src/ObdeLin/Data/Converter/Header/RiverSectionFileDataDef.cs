/*
 * Maps one fixed-width line of a river cross-section file: the section's chainage and spacing,
 * low-water and floodplain roughness, and the heights of HWL, floodplains, levee crowns, landside
 * ground and the deepest bed.
 */
using System;
using FileHelpers;

namespace ObdeLin.Data.Converter.Header
{
    /// <summary>
    /// With ExactLength, each line must be exactly 120 characters, made of twelve 10-wide columns
    /// parsed as doubles. A shorter or longer line makes the engine report an error.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class RiverSectionFileDataDef
    {
        [FieldFixedLength(10)]
        public double Distance = 0.0;                    // 距離標
        [FieldFixedLength(10)]
        public double SectionDistance = 0.0;             // 断面間距離
        [FieldFixedLength(10)]
        public double LowWaterChannelRoughness = 0.0;    // 低水路粗度
        [FieldFixedLength(10)]
        public double HighWaterChannelRoughness = 0.0;   // 高水敷粗度
        [FieldFixedLength(10)]
        public double HWL = 0.0;                         // HWL（ダイク指定していない部分の高さとなる）
        [FieldFixedLength(10)]
        public double LeftHighWaterChannelHeight = 0.0;  // 左高水敷高さ（低水路最深河床高からの高さ）
        [FieldFixedLength(10)]
        public double RightHighWaterChannelHeight = 0.0; // 右高水敷高さ（低水路最深河床高からの高さ）
        [FieldFixedLength(10)]
        public double LeftLeveeCrownHeight = 0.0;        // 左堤防天端高さ（最深河床高からの高さ）
        [FieldFixedLength(10)]
        public double RightLeveeCrownHeight = 0.0;       // 右堤防天端高さ（最深河床高からの高さ）
        [FieldFixedLength(10)]
        public double LeftLandsideHeight = 0.0;          // 左堤内地盤高（最深河床高からの高さ）
        [FieldFixedLength(10)]
        public double RightLandsideHeight = 0.0;         // 右堤内地盤高（最深河床高からの高さ）
        /// <summary>
        /// As the last column, this reads characters 111 to 120; a column added or widened before
        /// it shifts this position.
        /// </summary>
        [FieldFixedLength(10)]
        public double DeepestChannelFloorHeight = 0.0;   // 最深河床高（TPからの高さ）
    }
}
