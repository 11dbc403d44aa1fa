/*
 * Serializable observation record carrying one rainfall value on top of ObservationRecordBase; the
 * value starts at 0 until it is set.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 降雨レコードクラス
    /// </summary>
    [Serializable]
    public class IxravioRainFallRecord : ObservationRecordBase
    {
        public IxravioRainFallRecord()
        {
            RainFallValue = 0;
        }

        #region プロパティ
        public double RainFallValue { get; set; }

        #endregion
    }
}
