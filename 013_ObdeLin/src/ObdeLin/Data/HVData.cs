using System;
using System.Xml.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// H-V曲線を表す構造体です。
    /// </summary>
    [Serializable]
    public struct HVData
    {
        /// <summary>
        /// 水位 [ m ] を取得または設定します。
        /// </summary>
        public double WaterLevel { get; set; }

        /// <summary>
        /// 容量 [ m3 ] を取得または設定します。
        /// </summary>
        public double StorageVolume { get; set; }
    }
}
