/*
 * Keeps a file's river split and merge records in a list; the constructor creates it empty, so a
 * new table starts without null.
 */
using System;
using System.Collections.Generic;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河道分合
    /// </summary>
    [Serializable]
    public class RiverSplitTable : FileBase
    {
        public RiverSplitTable()
        {
            this.RiverSplitRecords = new List<RiverSplitRecord>();
        }

        /// <summary>レコード群</summary>
        public List<RiverSplitRecord> RiverSplitRecords { get; set; }
    }
}
