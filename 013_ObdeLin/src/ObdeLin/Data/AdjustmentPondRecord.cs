/*
 * Holds one adjustment pond record: several numeric settings, a name, and two lists of decimal
 * values, all of which init resets together. The constructor runs init, so a new instance starts
 * with every number at zero, Name empty, and both lists allocated but empty.
 */
using System;
using System.Collections.Generic;

namespace ObdeLin.Data
{
    /// <summary>
    /// 調整地（大型地下空間）データクラス
    /// </summary>
    [Serializable]
    public class AdjustmentPondRecord : RecordBase
    {
        public AdjustmentPondRecord()
        {
            // Calling init here means WaterLevel and PoolQuantity are non-null from construction
            // onward.
            init();
        }


        /// <summary>
        /// 除外区間越流部出沿造
        /// </summary>
        public double FlowAcrossFloorHeight
        {
            get;
            set;
        }

         /// <summary>
        /// 越流部幅員
        /// </summary>
        public double FlowAcrossWidth
        {
            get;
            set;
        }

        /// <summary>
        /// HV個数
        /// </summary>
        public int HvCount
        {
            get;
            set;
        }

        /// <summary>
        /// 調整池溢流上限貯留量
        /// </summary>
        public double LimitPoolQuantity
        {
            get;
            set;
        }


         /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }



         /// <summary>
        /// 所属する河川分割番号
        /// </summary>
        public int PossessRiverSplitNumber
        {
            get;
            set;
        }

         /// <summary>
        /// 越流部河床勾配
        /// </summary>
        public double SideFlowRiverbedIncline
        {
            get;
            set;
        }

        /// <summary>
        /// 貯留量
        /// </summary>
        public List<decimal> PoolQuantity
        {
            get;
            set;
        }

        /// <summary>
        /// 溢水位
        /// </summary>
        public List<decimal> WaterLevel
        {
            get;
            set;
        }


        /// <summary>
        /// 初期化
        /// </summary>
        public void init()
        {
            PossessRiverSplitNumber = 0;

            HvCount = 0;

            SideFlowRiverbedIncline = 0;

            Name = "";

            FlowAcrossWidth = 0;

            FlowAcrossFloorHeight = 0;

            LimitPoolQuantity = 0;

            // An existing list is cleared in place rather than replaced, so any other code holding
            // the same list object sees it emptied as well; only a null list gets a fresh
            // instance.
            if (WaterLevel == null)
            {
                WaterLevel = new List<decimal>();
            }
            else
            {
                WaterLevel.Clear();
            }

            // PoolQuantity follows the same rule as WaterLevel: an existing list is reused and
            // cleared, and a new one is allocated only when it is null.
            if (PoolQuantity == null)
            {
                PoolQuantity = new List<decimal>();
            }
            else
            {
                PoolQuantity.Clear();
            }

        }
    }
}
