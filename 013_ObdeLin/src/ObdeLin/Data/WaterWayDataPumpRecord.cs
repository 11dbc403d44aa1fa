/*
 * Defines one drainage pump station on a waterway: where it sits, where it drains, whether it
 * pumps a fixed rate or a time series, and the river section it discharges into. Init sets
 * everything back to unset, and a deserialization hook gives older saved data an empty section ID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenvoZa;

namespace ObdeLin.Data
{
    /// <summary>
    /// 排水機場用定義ファイル
    /// </summary>
    [Serializable]
    public class WaterWayDataPumpRecord
        : RecordBase
    {
        public WaterWayDataPumpRecord()
        {
            // On construction DrainageData is still null, so Init creates the list here.
            Init();
        }

        /// <summary>
        /// 排水機場を設置する方向（設置しない場合はなし）
        /// </summary>
        public MeshBase.BasePresence InstitutionPresence { get; set; }

        /// <summary>
        /// 流出先の区分
        /// </summary>
        public MeshBase.DrainageClass DrainageDivision { get; set; }

        /// <summary>
        /// ポンプ排水の区分（一定排水量／時系列）
        /// </summary>
        public MeshBase.PumpDrainageClass PumpDrainageDivision { get; set; }

        /// <summary>
        /// 排水機場の流出先となる河川の断面
        /// </summary>
        public RiverSection OutflowRiverSection { get; set; }

        public ObjectId<RiverSection> OutflowRiverSectionID { get; set; }

        /// <summary>
        /// ポンプの排水量（一定排水量）
        /// </summary>
        public double PumpDisplacement { get; set; }

        /// <summary>
        /// 時系列の排水量を使うとき true
        /// </summary>
        public bool UseDrainageData { get; set; }

        /// <summary>
        /// 排水量の時系列
        /// </summary>
        public List<double> DrainageData { get; set; }

        public void Init()
        {
            UseDrainageData = false;
            InstitutionPresence = MeshBase.BasePresence.なし;
            DrainageDivision = MeshBase.DrainageClass.未設定;
            PumpDrainageDivision = MeshBase.PumpDrainageClass.未設定;
            PumpDisplacement = 0;
            // An existing list is cleared in place, so anything else holding it sees it emptied
            // rather than keeping old values.
            if (DrainageData == null)
                DrainageData = new List<double>();
            else
                DrainageData.Clear();
            OutflowRiverSectionID = ObjectId<RiverSection>.Empty;
        }

        /// <summary>
        /// OutflowRiverSectionID の無い古いデータは Empty にする。
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext sc)
        {
            // Saved data without this field comes back as null, which is replaced by Empty so the
            // ID matches the state after Init.
            if (this.OutflowRiverSectionID == null)
                this.OutflowRiverSectionID = ObjectId<RiverSection>.Empty;
        }
    }
}
