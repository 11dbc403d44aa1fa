/*
 * Holds one river cross-section record: thirteen double properties plus a list of double water
 * levels. The constructor calls Init, so each new record starts with every number at zero and an
 * empty WaterLevel list, and Init can be called again to reset an instance for reuse.
 */
using System.Collections.Generic;
using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// 中小河川河川断面データクラス
    /// </summary>
    [Serializable]
    public class RiverSplitRecord : RecordBase
    {
        public RiverSplitRecord()
        {
            Init();
        }

        /// <summary>
        /// The finalizer has an empty body and does no cleanup.
        /// </summary>
        ~RiverSplitRecord()
        {
        }

        //--------------------
        // プロパティ
        //--------------------

        /// <summary>
        /// 河川左岸上端地盤高
        /// </summary>
        public double LeftBankHigherGround
        {
            get;
            set;
        }


        /// <summary>
        /// 河川左岸側高水敷幅
        /// </summary>
        public double LeftBankTopFloorHeight
        {
            get;
            set;
        }

        /// <summary>
        /// 河川右岸側高水敷幅
        /// </summary>
        public double RightBankTopFloorHeight
        {
            get;
            set;
        }

        /// <summary>
        /// 河川左岸天端高
        /// </summary>
        public double LeftBankTopHeight
        {
            get;
            set;
        }

        /// <summary>
        /// 河川右岸天端高
        /// </summary>
        public double RightBankTopHeight
        {
            get;
            set;
        }


        /// <summary>
        /// 河川右岸上端地盤高
        /// </summary>
        public double RightBankHigherGround
        {
            get;
            set;
        }


        /// <summary>
        /// 粗度係数（低水路）
        /// </summary>
        public double LowWayRoughCoefficient
        {
            get;
            set;
        }

        /// <summary>
        /// 平均距離標間隔
        /// </summary>
        public double SectionDistance
        {
            get;
            set;
        }

        /// <summary>
        /// 最深河床高
        /// </summary>
        public double DeepestRiverbed
        {
            get;
            set;
        }

        /// <summary>
        /// 河川距離標
        /// </summary>
        public double MilePost
        {
            get;
            set;
        }

        /// <summary>
        /// 計画高水位
        /// </summary>
        public double HightWaterLevel
        {
            get;
            set;
        }

        /// <summary>
        /// 粗度係数（高水敷）
        /// </summary>
        public double HighWayRoughCoefficient
        {
            get;
            set;
        }


        /// <summary>
        /// 断面変化点の数
        /// </summary>
        public double SectionCharacteristicCount
        {
            // This count is declared as double, so a caller that needs an integer has to convert
            // it.
            get;
            set;
        }


        /// <summary>
        /// 水位
        /// </summary>
        public List<double> WaterLevel
        {
            get;
            set;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {

            // Init resets all thirteen double properties to zero, grouped below in left and right
            // pairs of bank values.
            MilePost = 0;
            SectionDistance = 0;
            LowWayRoughCoefficient = 0;
            HighWayRoughCoefficient = 0;
            HightWaterLevel = 0;
            LeftBankTopFloorHeight = 0;
            RightBankTopFloorHeight = 0;

            LeftBankTopHeight = 0;
            RightBankTopHeight = 0;

            LeftBankHigherGround = 0;
            RightBankHigherGround = 0;
            DeepestRiverbed = 0;

            SectionCharacteristicCount = 0;
            // WaterLevel is cleared in place when it exists, so other holders of the same list see
            // it emptied; only a null list, as on first construction, gets a new instance.
            if (WaterLevel == null)
            {
                WaterLevel = new List<double>();
            }
            else
            {
                WaterLevel.Clear();
            }

        }


    }
}
