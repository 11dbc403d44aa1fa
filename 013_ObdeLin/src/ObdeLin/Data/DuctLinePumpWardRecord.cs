/*
 * Holds the pump base data for one small drainage ward: the ward number, the count of
 * displacement-change data, the time step in minutes, and the list of per-pump records extracted
 * for that ward. The constructor runs Init, so the list is never null after construction, and Init
 * can be called again to reset the record while keeping the same list instance.
 */
using System;
using System.Collections.Generic;

namespace ObdeLin.Data
{
    /// <summary>
    /// ポンプ施設基礎データレコード（小排水区単位）のクラス
    /// </summary>
    [Serializable]
    public class DuctLinePumpWardRecord : RecordBase
    {
        #region コンストラクタ

        public DuctLinePumpWardRecord()
        {
            Init();
        }

        ~DuctLinePumpWardRecord()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 小排水区番号
        /// </summary>
        public int DrainageWardNumber { get; set; }

        /// <summary>
        /// ポンプ排水量変化データ数
        /// </summary>
        public int DisplacementDataCount { get; set; }

        /// <summary>
        ///  ポンプ排水量時間変化データ時間間隔（分）
        /// </summary>
        public double DataTimeDistance { get; set; }

        /// <summary>
        /// 抽出したポンプ所在対象数
        /// </summary>
        public int WardPubpBaseCount
        {
            // The count is read from the list each time, and the private setter discards any
            // value, so it always matches PumpBaseRecords.
            get { return this.PumpBaseRecords.Count; }
            private set { }
        }

        /// <summary>
        /// 小排水区毎のポンプ基礎データレコード
        /// </summary>
        public List<DuctLinePumpRecord> PumpBaseRecords { get; set; }

        #endregion

        #region パブリック関数

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // The ward number resets to 1, while SewerDrainageWardInfo.Init starts its ward number
            // at 0.
            DrainageWardNumber = 1;
            DisplacementDataCount = 0;
            DataTimeDistance = 0;
            // An existing list is cleared rather than replaced, so any other holder of the same
            // list instance also sees it emptied.
            if ( PumpBaseRecords == null )
            {
                PumpBaseRecords = new List<DuctLinePumpRecord>();
            }
            else
            {
                PumpBaseRecords.Clear();
            }
        }

        #endregion

    }
}
