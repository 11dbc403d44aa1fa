/*
 * Groups the per-time records of one duct line and exposes the duct's fixed dimensions by scanning
 * those records through FromRecords. The dimension properties have no storage of their own and
 * reflect Records as it is at each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObdeLin.Data.Graph
{
    /// <summary>
    /// 一本の管路線の出力時刻ごとの結果。管の諸元（長さ、高さ）は各時刻の行に同じ値で
    /// 書かれるので、値の入った行から読む。
    /// </summary>
    [Serializable]
    public class DuctLineWaterLvTable
    {
        public DuctLineWaterLvTable()
        {
            // Records starts empty, so every dimension property reads 0 until records are added.
            Records = new List<DuctLineWaterLvRecord>();
        }

        /// <summary>管路線番号</summary>
        public int DuctNumber { get; set; }

        /// <summary>排水区番号</summary>
        public int DrainWardNumber { get; set; }

        /// <summary>排水区番号（ファイルの 2 つ目の欄）</summary>
        public int DrainWardNumber02 { get; set; }

        /// <summary>出力時刻ごとの結果</summary>
        public List<DuctLineWaterLvRecord> Records { get; set; }

        /// <summary>管長</summary>
        public double DuctLength
        {
            get { return FromRecords(r => r.DuctLength); }
        }

        /// <summary>上流マンホール地盤高</summary>
        public double UpperManHoleElevation
        {
            get { return FromRecords(r => r.UpperManHoleElevation); }
        }

        /// <summary>下流マンホール地盤高</summary>
        public double BottomManHoleElevation
        {
            get { return FromRecords(r => r.BottomManHoleElevation); }
        }

        /// <summary>上流管底高</summary>
        public double UpperDuctBottomElevation
        {
            get { return FromRecords(r => r.UpperDuctBottomElevation); }
        }

        /// <summary>下流管底高</summary>
        public double BottomDuctBottomElevation
        {
            get { return FromRecords(r => r.BottomDuctBottomElevation); }
        }

        /// <summary>上流管頂高</summary>
        public double UpperDuctPipeTopElevation
        {
            get { return FromRecords(r => r.UpperDuctPipeTopElevation); }
        }

        /// <summary>下流管頂高</summary>
        public double BottomDuctPipeTopElevation
        {
            get { return FromRecords(r => r.BottomDuctPipeTopElevation); }
        }

        private double FromRecords(Func<DuctLineWaterLvRecord, double> value)
        {
            // Returns the first nonzero value in record order, or 0 when Records is empty or every
            // value is zero. Example: lengths 0, 12.5, 12.5 give 12.5. A dimension that really is
            // 0 reads the same as a missing one.
            return Records.Select(value).FirstOrDefault(v => v != 0);
        }
    }
}
