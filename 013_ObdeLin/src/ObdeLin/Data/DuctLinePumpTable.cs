/*
 * Serializable holder for duct pump station records. The constructor creates an empty list so the
 * table is usable before any record is added.
 */
using System;
using System.Collections.Generic;

namespace ObdeLin.Data
{
    /// <summary>
    /// 管きょポンプ場
    /// </summary>
    [Serializable]
    public class DuctLinePumpTable : FileBase
    {
        public DuctLinePumpTable()
        {
            this.DuctLinePumpRecords = new List<DuctLinePumpRecord>();
        }

        /// <summary>レコード群</summary>
        public List<DuctLinePumpRecord> DuctLinePumpRecords { get; set; }
    }
}
