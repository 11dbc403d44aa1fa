/*
 * Holds sewer figures for one small drainage ward: the ward number, the duct and manhole counts,
 * the overall plan's base outflow in m^3/sec, and the target rainfall intensity for the ward. The
 * constructor calls Init, which zeroes every field, and Init can be called again to reuse the
 * record.
 */
using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// 管渠排水区情報レコード（小排水区単位）のクラス
    /// </summary>
    [Serializable]
    public class SewerDrainageWardInfo : RecordBase
    {
        #region コンストラクタ

        public SewerDrainageWardInfo()
        {
            Init();
        }

        ~SewerDrainageWardInfo()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 小排水区番号
        /// </summary>
        public int DrainWardNumber { get; set; }

        /// <summary>
        /// 管渠本数
        /// </summary>
        public int DuctLineCount { get; set; }

        /// <summary>
        /// マンホール本数
        /// </summary>
        public int ManHoleCount { get; set; }
        
        /// <summary>
        /// 全体計画値の基底流出量 m^3/sec
        /// </summary>
        public double DrainageBaseFlow { get; set; }

        /// <summary>
        /// 小排水区（管渠排水実績メッシュ）毎の対象降雨強度値
        /// </summary>
        public double DrainagePlanRainfall { get; set; }

        #endregion

        #region パブリック関数

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // The ward number starts at 0 here, whereas DuctLinePumpWardRecord.Init starts its
            // ward number at 1.
            DrainWardNumber = 0;
            DuctLineCount = 0;
            ManHoleCount = 0;
            DrainageBaseFlow = 0;
            DrainagePlanRainfall = 0;
        }

        #endregion
    }
}
