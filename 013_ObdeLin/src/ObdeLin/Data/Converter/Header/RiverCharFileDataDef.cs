/*
 * Maps one fixed-width line of a river cross-section characteristic table: for a given water
 * level, the section's width, area and depth, both overall and split into low-water channel and
 * high-water floodplain parts. All eight columns are 10 characters wide and parsed as doubles,
 * giving 80-character lines.
 */
using System;
using FileHelpers;

namespace ObdeLin.Data.Converter.Header
{
    [FixedLengthRecord()]
    public class RiverCharFileDataDef
    {
        [FieldFixedLength(10)]
        public double WaterLevel = 0.0;                        // 水位
        [FieldFixedLength(10)]
        public double CrossSectionWidth = 0.0;                 // 横断幅
        [FieldFixedLength(10)]
        public double CrossSectionArea = 0.0;                  // 横断面積
        [FieldFixedLength(10)]
        public double HydraulicMeanDepth = 0.0;                // 水深
        [FieldFixedLength(10)]
        public double LowWaterCrossSectionArea = 0.0;          // 低水路横断面積
        [FieldFixedLength(10)]
        public double LowWaterHydraulicMeanDepth = 0.0;        // 低水路水深
        [FieldFixedLength(10)]
        public double HighWaterCrossSectionArea = 0.0;         // 高水敷横断面積
        [FieldFixedLength(10)]
        public double HighWaterHydraulicMeanDepth = 0.0;       // 高水敷水深
    }
}
