/*
 * Holds one row of a river section's H-A-R table: for one water level, the area, width and
 * hydraulic mean depth of the whole section, plus area and mean depth split between high-water bed
 * and low-water channel. Empty is one shared instance.
 */
using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河道断面の水位ごとの断面特性（H-A-R表の一行）を表すクラスです。
    /// </summary>
    [Serializable]
    public class RiverSectionCharacter
    {
        /// <summary>
        /// 空の情報を表すインスタンスを取得します。
        /// </summary>
        public static readonly RiverSectionCharacter Empty = new RiverSectionCharacter();

        /// <summary>
        /// このインスタンスが空の情報を表すかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            // Compares references, so only the shared Empty instance is empty; a fresh instance
            // whose fields are all zero still reports false.
            get { return (this == RiverSectionCharacter.Empty); }
        }

        /// <summary>断面内の行番号（0 から）</summary>
        public int Index { get; set; }

        /// <summary>水位(標高m)</summary>
        public double WaterLevel { get; set; }

        /// <summary>断面積</summary>
        public double CrossSectionArea { get; set; }

        /// <summary>川幅</summary>
        public double CrossSectionWidth { get; set; }

        /// <summary>径深</summary>
        public double HydraulicMeanDepth { get; set; }

        /// <summary>高水敷の断面積</summary>
        public double HighWaterCrossSectionArea { get; set; }

        /// <summary>高水敷の径深</summary>
        public double HighWaterHydraulicMeanDepth { get; set; }

        /// <summary>低水路の断面積</summary>
        public double LowWaterCrossSectionArea { get; set; }

        /// <summary>低水路の径深</summary>
        public double LowWaterHydraulicMeanDepth { get; set; }
    }
}
