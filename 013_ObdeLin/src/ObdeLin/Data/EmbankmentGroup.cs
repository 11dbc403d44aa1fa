/*
 * Groups the mesh edges one embankment runs along under a mesh number and a name. For the extended
 * mode it adds an embankment elevation and an inflow time series from outside facilities.
 * InitOutFlowRecord rebuilds that series as empty values at fixed minute steps across the analysis
 * period.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ObdeLin.Class.Ixravio;

namespace ObdeLin.Data
{
    /// <summary>
    /// 一本の盛土（一つのメッシュの辺に沿った盛土のまとまり）
    /// </summary>
    [Serializable]
    public class EmbankmentGroup
        : MeshBase
    {
        public EmbankmentGroup()
        {
            EmbankmentName = "";
            EmbankmentRecords = new List<EmbankmentRecord>();
            _ixravioOutFlood = new IxravioOutFloodRecord();
        }

        /// <summary>メッシュ番号</summary>
        public int MeshNumber { get; set; }

        /// <summary>盛土名称</summary>
        public string EmbankmentName { get; set; }

        /// <summary>盛土に沿ったメッシュ辺</summary>
        public List<EmbankmentRecord> EmbankmentRecords { get; set; }

        /// <summary>一本の盛土に沿ったメッシュ数</summary>
        public int MeshCount
        {
            // Counts the edge records, so it changes whenever EmbankmentRecords is edited or
            // replaced.
            get { return EmbankmentRecords.Count; }
        }

        #region 拡張モード用

        /// <summary>
        /// OptionalField lets data saved without these fields still deserialize. The constructor
        /// does not run in that case, so _ixravioOutFlood can be null, which InitOutFlowRecord
        /// allows for.
        /// </summary>
        [OptionalField]
        private double _ixravioBankHeight;
        [OptionalField]
        private IxravioOutFloodRecord _ixravioOutFlood;

        /// <summary>盛土の標高</summary>
        public double IxravioBankHeight
        {
            get { return _ixravioBankHeight; }
            set { _ixravioBankHeight = value; }
        }

        /// <summary>外部施設からの洪水流入</summary>
        public IxravioOutFloodRecord IxravioOutFlood
        {
            get { return _ixravioOutFlood; }
            set { _ixravioOutFlood = value; }
        }

        /// <summary>
        /// 洪水流入の時系列を、開始日時から解析期間の終わりまで interval 分ごとに作り直す。
        /// </summary>
        public void InitOutFlowRecord(DateTime startDate, int periodHourValue, int interval)
        {
            // A null or empty record is replaced with a new one before its values are rebuilt.
            if (_ixravioOutFlood == null || _ixravioOutFlood.IsEmpty)
            {
                _ixravioOutFlood = new IxravioOutFloodRecord();
            }
            var values = new List<OutFloodValueRecord>();
            var endTime = startDate.AddHours(periodHourValue);
            // Both ends are included. For example, a 00:00 start, a 1-hour period and a 10-minute
            // interval give 7 entries from 00:00 to 01:00.
            for (var time = startDate; time <= endTime; time = time.AddMinutes(interval))
            {
                values.Add(new OutFloodValueRecord() { ObservationDateTime = time });
            }
            // Any earlier values are discarded, and only the observation times are set on the new
            // entries.
            _ixravioOutFlood.Values = values;
        }

        #endregion
    }
}
