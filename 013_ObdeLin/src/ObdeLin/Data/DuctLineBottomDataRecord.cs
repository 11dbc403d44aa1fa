using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeLin.Data {
    /// <summary>
    /// 管路下端入力データの1ブロックレコードを表現するクラス
    /// </summary>
    [Serializable()]
    public class DuctLineBottomDataRecord : RecordBase
    {
        public DuctLineBottomDataRecord()
            : base()
        {
            // Init must run first so that WaterLevelData exists before anything adds to it.
            Init();
        }

        public DuctLineBottomDataRecord(int recordCount)
            : base()
        {
            Init();
            // CreateRecord appends to the list that Init has just created or cleared. Without
            // Init, the list could be null.
            CreateRecord(recordCount);
        }

        ~DuctLineBottomDataRecord()
        {
            // The finalizer only drops the reference; the list stays whole for any other code that
            // still holds it. The null check allows for a record whose list was never set.
            if (WaterLevelData != null)
            {
                this.WaterLevelData = null;
            }
        }

        /// <summary>
        /// 使用可否フラグ有無信号
        /// (0 - なし   1 - あり)
        /// </summary>
        public bool IsUsedFlg { get; set; }

        /// <summary>
        /// 水位入力区分
        /// (0 - 時系列水位 1 - 横断水位)
        /// </summary>
        public DuctLineBottomDataTable.InputWaterLvClass InputWaterLevelClass { get; set; }

        /// <summary>
        /// 排水区番号
        /// </summary>
        public int DrainageWardNumber { get; set; }

        /// <summary>
        /// 相手方の管路番号
        /// </summary>
        public int BottomEndDuctLineNumber { get; set; }

        /// <summary>
        /// 分流堰番号
        /// </summary>
        public int RiverSplitNumber { get; set; }

        /// <summary> 
        /// 放流先水位観測地点
        /// </summary>
        public RiverSection OutflowRiverSection
        {
            get;
            set;
        }

        /// <summary>
        /// 放流先水位観測地点のIDを示します。
        /// </summary>
        public RenvoZa.ObjectId<RiverSection> OutflowRiverSectionID
        {
            get;
            set;
        }

        /// <summary>
        /// データの総数
        /// </summary>
        public int DataCount { get; set; }

        /// <summary>
        /// 水位発生の時間間隔
        /// 単位　秒
        /// </summary>
        public int TimeDistance { get; set; }

        /// <summary>
        /// 水位データ列
        /// </summary>
        public List<double> WaterLevelData { get; set; }


        /// <summary>
        /// Waterleveldataの作成を行います。
        /// </summary>
        /// <param name="recordCount"></param>
        public void CreateRecord(int recordCount)
        {
            // Appends recordCount zero levels. A count of zero or less adds nothing. DataCount is
            // not updated here.
            for (int i = 0; i < recordCount; i++)
            {
                double wlv = 0f;
                WaterLevelData.Add(wlv);
            }
        }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        public void Init()
        {
            this.IsUsedFlg = false;
            this.DrainageWardNumber = 0;
            this.BottomEndDuctLineNumber = 0;
            this.RiverSplitNumber = 0;
            // Defaults are one data point and a 600-second interval, which is 10 minutes between
            // water levels.
            this.DataCount = 1;
            this.TimeDistance = 600;
            this.InputWaterLevelClass = DuctLineBottomDataTable.InputWaterLvClass.時系列水位;

            if (WaterLevelData == null)
            {
                WaterLevelData = new List<double>();
            }
            else
            {
                WaterLevelData.Clear();
            }
            // Empty, not null, is the "no observation point" value that the rest of the record
            // expects.
            OutflowRiverSectionID = RenvoZa.ObjectId<RiverSection>.Empty;
        }


        /// <summary>
        /// デシリアライズ完了時に呼び出されます。
        /// </summary>
        /// <param name="sc"></param>
        [OnDeserialized()]
        private void OnDeserialized(StreamingContext sc)
        {
            // Streams that lack this ID leave it null after deserialization, so it is set to Empty
            // to match the state Init produces.
            if (OutflowRiverSectionID == null)
            {
                OutflowRiverSectionID = RenvoZa.ObjectId<RiverSection>.Empty;
            }
        }

    };
}
