using System;

namespace ObdeLin.Data.Graph
{
    /// <summary>
    /// マンホール水位表出力ファイルの一行（一つの出力時刻の一つのマンホール）
    /// </summary>
    [Serializable]
    public class ManHoleWaterLvRecord
    {
        /// <summary>出力時刻</summary>
        public DateTime OututTime { get; set; }

        /// <summary>出力時刻（計算開始からの秒）</summary>
        public int OututTimeSecond { get; set; }

        /// <summary>排水区番号</summary>
        public int DrainWardNumber { get; set; }

        /// <summary>マンホール番号</summary>
        public int ManHoleNumber { get; set; }

        /// <summary>マンホール地盤高</summary>
        public float ManHoleElevationt { get; set; }

        /// <summary>マンホール水位</summary>
        public float ManHoleWaterLevel { get; set; }

        /// <summary>マンホール流量</summary>
        public float ManHoleFlowQuantity { get; set; }

        /// <summary>マンホール溢水量</summary>
        public float ManHoleOverflowWater { get; set; }

        /// <summary>雨水溢水量</summary>
        public float RainSpillage { get; set; }

        /// <summary>地表への雨水溢水量</summary>
        public float RainSurfaceSpillage { get; set; }
    }
}
