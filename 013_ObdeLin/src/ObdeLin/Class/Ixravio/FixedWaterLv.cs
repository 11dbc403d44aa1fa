/*
 * Serializable list of mesh-number and water-level pairs. The constructor gives an empty list, but
 * Values is a public field and can be replaced or set to null.
 */
using System.Collections.Generic;

namespace ObdeLin.Class.Ixravio
{
    [System.Serializable()]
    public class FixedWaterLv
    {
        public FixedWaterLv()
        {
            Values = new List<FixedWaterLvRecord>();
        }

        public List<FixedWaterLvRecord> Values;

    }

    /// <summary>
    /// CALCの据置き水位データレコード
    /// </summary>
    [System.Serializable()]
    public class FixedWaterLvRecord
    {
        public FixedWaterLvRecord()
        {
        }

        /// <summary>
        /// メッシュ番号
        /// </summary>
        public int MeshNo { get; set; }

        /// <summary>
        /// 水位
        /// </summary>
        public double WaterLevel { get; set; }
    }

}
