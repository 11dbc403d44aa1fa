/*
 * Groups every waterway and sewer record on one mesh, keyed by MeshNumber, together with the
 * extended mode settings for that cell: cut directions, sluice gate, catchment inflow, initial
 * depths, section widths and inlet type. InitIxravioSuilceTable fills the sluice gate's operation
 * series with one non-operating entry per time step over the analysis period.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ObdeLin.Class.Ixravio;

namespace ObdeLin.Data
{
    /// <summary>
    /// 一つのメッシュにある水路（下水路）のまとまり
    /// </summary>
    [Serializable]
    public class WaterWayDataGroup
        : RecordBase
    {
        /// <summary>
        /// Creating the collections and the sluice record here lets callers add records and cut
        /// directions to a new group without null checks.
        /// </summary>
        public WaterWayDataGroup()
        {
            WaterWayRecords = new List<WaterWayDataRecord>();
            IxravioCutDirectionOfWaterWay = new Dictionary<int, MeshBase.MeshDirection>();
            IxravioCutDirectionOfSewage = new Dictionary<int, MeshBase.MeshDirection>();
            IxravioSulice = new IxravioSuliceRecord();
        }

        /// <summary>メッシュ番号</summary>
        public int MeshNumber { get; set; }

        /// <summary>メッシュ辺ごとの水路</summary>
        public List<WaterWayDataRecord> WaterWayRecords { get; set; }

        #region 拡張モード用

        /// <summary>水路の通水断面（切断）方向</summary>
        public Dictionary<int, MeshBase.MeshDirection> IxravioCutDirectionOfWaterWay { get; set; }

        /// <summary>下水路の通水断面（切断）方向</summary>
        public Dictionary<int, MeshBase.MeshDirection> IxravioCutDirectionOfSewage { get; set; }

        /// <summary>樋門</summary>
        public IxravioSuliceRecord IxravioSulice { get; set; }

        /// <summary>樋門があるか（通水開始セル）</summary>
        public bool IxravioIsSulice { get; set; }

        /// <summary>流入（集水）があるか</summary>
        public bool IxravioIsFlow { get; set; }

        /// <summary>集水面積</summary>
        public double IxravioFlowCatchArea { get; set; }

        /// <summary>水路の初期水深</summary>
        public double IxravioInitDepthWaterWay { get; set; }

        /// <summary>下水路の初期水深</summary>
        public double IxravioInitDepthSewage { get; set; }

        /// <summary>下水路が交差しているか</summary>
        public bool IxravioIsSewageCross { get; set; }

        /// <summary>下水路の断面幅 X</summary>
        public double IxravioSewageWidthX { get; set; }

        /// <summary>下水路の断面幅 Y</summary>
        public double IxravioSewageWidthY { get; set; }

        /// <summary>水路の断面幅 X</summary>
        public double IxravioWaterWayWidthX { get; set; }

        /// <summary>水路の断面幅 Y</summary>
        public double IxravioWaterWayWidthY { get; set; }

        /// <summary>スロット幅</summary>
        public double IxravioSlotWidth { get; set; }

        /// <summary>水路の流入口の種類</summary>
        public IxravioGrating IxravioWaterWayGrating { get; set; }

        /// <summary>流入口が自由入力のときの流入率(%)</summary>
        public double IxravioWaterWayGratingValue { get; set; }

        /// <summary>
        /// 樋門の操作状態の時系列を、開始日時から解析期間の終わりの手前まで interval 分ごとに作り直す。
        /// </summary>
        public void InitIxravioSuilceTable(DateTime startDate, int periodHourValue, int interval)
        {
            var status = new List<IxravioSuliceState>();
            var endTime = startDate.AddHours(periodHourValue);
            // Steps from startDate by interval minutes and stops before startDate plus
            // periodHourValue hours; the interval must be positive for time to reach the end. For
            // example, 2 hours at 30 minutes gives 0:00, 0:30, 1:00 and 1:30, four entries, with
            // 2:00 excluded.
            for (var time = startDate; time < endTime; time = time.AddMinutes(interval))
            {
                status.Add(new IxravioSuliceState() { ObservationDateTime = time, IsOperation = false });
            }
            // The old series is replaced, not merged, so any earlier operation settings are lost
            // and every step starts not operating.
            IxravioSulice.IxravioSuliceOpeStatus = status;
        }

        #endregion
    }
}
