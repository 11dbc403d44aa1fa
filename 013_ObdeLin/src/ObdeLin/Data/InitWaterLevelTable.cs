/*
 * Holds the initial water-level records as one list, created empty by the constructor so callers
 * can add to it without a null check.
 */
using System;
using System.Collections.Generic;

namespace ObdeLin.Data
{
    /// <summary>
    /// 水位の初期条件
    /// </summary>
    [Serializable]
    public class InitWaterLevelTable : FileBase
    {
        public InitWaterLevelTable()
        {
            this.InitWaterLevelRecords = new List<InitWaterLevelRecord>();
        }

        /// <summary>レコード群</summary>
        public List<InitWaterLevelRecord> InitWaterLevelRecords { get; set; }
    }
}
