/*
 * Serializable container for adjustment pond records. The constructor starts an empty list so
 * records can be added without a null check.
 */
using System;
using System.Collections.Generic;

namespace ObdeLin.Data
{
    /// <summary>
    /// 調整池諸量
    /// </summary>
    [Serializable]
    public class AdjustmentPondTable : FileBase
    {
        public AdjustmentPondTable()
        {
            this.AdjustmentPondRecords = new List<AdjustmentPondRecord>();
        }

        /// <summary>レコード群</summary>
        public List<AdjustmentPondRecord> AdjustmentPondRecords { get; set; }
    }
}
