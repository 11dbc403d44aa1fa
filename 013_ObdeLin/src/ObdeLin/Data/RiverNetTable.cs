/*
 * Holds the river-net records as a single list, created empty by the constructor so callers can
 * append at once.
 */
using System;
using System.Collections.Generic;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河川網
    /// </summary>
    [Serializable]
    public class RiverNetTable : FileBase
    {
        public RiverNetTable()
        {
            this.RiverNetRecords = new List<RiverNetRecord>();
        }

        /// <summary>レコード群</summary>
        public List<RiverNetRecord> RiverNetRecords { get; set; }
    }
}
