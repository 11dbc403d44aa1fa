/*
 * Serializable table of water levels at the downstream end of the ducts. It also defines whether
 * levels come from a time series or from the river channel, and the two grid column headers, where
 * the level header breaks onto a second line for its unit.
 */
using System;
using System.Collections.Generic;

namespace ObdeLin.Data
{
    /// <summary>
    /// 管きょ下流端（吐口）の水位データ
    /// </summary>
    [Serializable]
    public class DuctLineBottomDataTable : FileBase
    {
        /// <summary>
        /// 下流端水位の与え方
        /// </summary>
        public enum InputWaterLvClass
        {
            時系列水位,
            河道水位
        }

        /// <summary>グリッドの列見出し</summary>
        public static List<string> RowHeader1 = new List<string>() { "時刻", "水位" + Environment.NewLine + "(標高m)" };

        public DuctLineBottomDataTable()
        {
            // Starts empty so rows can be added without a null check.
            this.DuctLineBottomRecords = new List<DuctLineBottomDataRecord>();
        }

        /// <summary>レコード群</summary>
        public List<DuctLineBottomDataRecord> DuctLineBottomRecords { get; set; }
    }
}
