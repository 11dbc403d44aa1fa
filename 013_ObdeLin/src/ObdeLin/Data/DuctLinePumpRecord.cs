/*
 * Holds one pump block of the duct network input: discharge target duct numbers, gate and pump
 * manhole numbers, the well name, area and initial depth, a gate-use flag, and the list of
 * DuctLinePumpLevelRecord rows that make up the pump's operating level table. The constructor
 * calls Init, so a newly built record starts with zeroed numbers, an empty name and an empty,
 * non-null level list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// 管路ポンプ1ブロック分のレコード記述クラス
    /// </summary>
    [Serializable()]
    public class DuctLinePumpRecord : RecordBase
    {
        public DuctLinePumpRecord()
            : base()
        {
            Init();
        }

        ~DuctLinePumpRecord()
        {

        }

        /// <summary>
        /// 放流管路の放流流系を示す
        /// </summary>
        public enum DrainDuctLineClass : int
        { 
            /// <summary>
            /// 各管路に放流される
            /// </summary>
            雨水又は汚水 = 0, 
            /// <summary>
            /// 直接河川等に放流する管路
            /// </summary>
            自由放流 = 1 
        };

        /// <summary>
        /// 汚水ポンプであるか
        ///  0 雨水ポンプ
        ///  1 汚水ポンプ
        /// </summary>
        public enum DrainWaterClass : int
        { 
            雨水 = 0, 
            汚水 = 1 
        };

        /// <summary>
        /// Marked optional so that serialized data without this field still loads; the field then
        /// keeps the enum default, which is 0, that is 雨水.
        /// </summary>
        [OptionalField]
        private DrainWaterClass drainWaterDef;

        /// <summary>
        /// 排水種別
        /// </summary>
        public DrainWaterClass DrainWaterDef
        {
            get { return drainWaterDef; }
            set { drainWaterDef = value; }
        }

        /// <summary>
        /// 汚水排出先管路番号
        /// 0:直接排出先記載を書かない場合
        /// </summary>
        public int FilthyWaterDischargeDuctLine { get; set; }

        /// <summary>
        /// 放流先流区分
        /// 0:雨水又は汚水
        /// 1:自由放流
        /// </summary>
        public int FreeDischargeDuctLine { get; set; }

        /// <summary>
        /// ゲート人孔番号
        /// 0:ゲートを持たない場合
        /// </summary>
        public int GateManHole { get; set; }

        /// <summary>
        /// ポンプ井名称
        /// </summary>
        public string PumpBaseName { get; set; }

        /// <summary>
        /// ポンプ運転レベルテーブル
        /// </summary>
        public List<DuctLinePumpLevelRecord> PumpLevelStatus { get; set; }

        /// <summary>
        /// ポンプ人孔番号
        /// </summary>
        public int PumpManHole { get; set; }

        /// <summary>
        /// ポンプ井面積
        /// </summary>
        public double PumpWellArea { get; set; }

        /// <summary>
        /// ポンプ井初期水深
        /// </summary>
        public double PumpWellInitialWaterLevel { get; set; }

        /// <summary>
        /// 降雨汚水の放流先管路番号
        /// 0:放流しない場合
        /// -1:自由放流での記載が前に記述されている場合
        /// </summary>
        public int RainDischargeDuctLine { get; set; }
        /// <summary>
        /// ゲートを使用するか否かのフラグ
        /// </summary>
        public bool IsGateUsed { get; set; }

        /// <summary>
        /// 内部レコードの初期化メソッド
        /// </summary>
        public void Init()
        {
            // Every number is reset to 0, which the comments above treat as "not set": no
            // filthy-water target, no gate, and no rain discharge.
            this.FilthyWaterDischargeDuctLine = 0;
            this.FreeDischargeDuctLine = 0;
            this.GateManHole = 0;
            // An empty string rather than null, so code that reads the name gets a usable string
            // on a new record.
            this.PumpBaseName = "";
            this.PumpManHole = 0;
            this.PumpWellArea = 0;
            this.PumpWellInitialWaterLevel = 0;
            this.RainDischargeDuctLine = 0;
            IsGateUsed = false;

            // If the list already exists, Init clears that same instance instead of replacing it,
            // so any caller that holds a reference to the list sees it emptied.
            if (PumpLevelStatus == null)
            {
                PumpLevelStatus = new List<DuctLinePumpLevelRecord>();
            }
            else
            { 
                PumpLevelStatus.Clear(); 
            }
        }
    };
}
