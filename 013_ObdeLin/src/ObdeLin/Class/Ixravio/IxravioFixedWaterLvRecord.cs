/*
 * Serializable record that pairs a mesh number with the water level held for that mesh; the
 * constructor starts MeshNumber at -1 and FixedWaterLevel at 0.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 水位固定アイテムクラス
    /// </summary>
    [Serializable]
    public class IxravioFixedWaterLvRecord
    {
        public IxravioFixedWaterLvRecord()
        {
            MeshNumber = -1;
            FixedWaterLevel = 0;
        }

        #region プロパティ

        public int MeshNumber { get; set; }
        public double FixedWaterLevel { get; set; }

        #endregion
    }
}
