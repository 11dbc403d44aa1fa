/*
 * Describes one inflow from an outside facility into the model: how the flow enters, which flow
 * condition applies, the slope, breach width and dike height, and a list of flow values. New
 * instances start at None, zeros, an empty list and IsValid false. The shared Empty instance
 * instead holds double.MinValue numbers and a null list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// フラットデータクラス(外部施設洪水流入)
    /// </summary>
    [System.Serializable()]
    public class IxravioOutFloodRecord
    {
        public IxravioOutFloodRecord()
        {
            InflowCondition = InflowConditions.None;
            FloodCondition = FloodConditions.None;
            RiverBedSlope = 0;
            BreakWidth = 0;
            BreakDikeHeight = 0;
            // An empty list rather than null, so a freshly made record is not reported by IsEmpty.
            Values = new List<OutFloodValueRecord>();
            IsValid = false;
        }

        /// <summary>
        /// データをチェックするときに使うフラグを取得もしくは設定する
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// 流出形態区分を取得もしくは設定する
        /// </summary>
        public InflowConditions InflowCondition { get; set; }

        /// <summary>
        /// 外部施設流況を取得もしくは設定する
        /// </summary>
        public FloodConditions FloodCondition { get; set; }

        /// <summary>
        /// 河床勾配を取得もしくは設定する
        /// </summary>
        public double RiverBedSlope { get; set; }

        /// <summary>
        /// 破堤幅を取得もしくは設定する
        /// </summary>
        public double BreakWidth { get; set; }

        /// <summary>
        /// 破堤部の堤防高を取得もしくは設定する
        /// </summary>
        public double BreakDikeHeight { get; set; }

        /// <summary>
        /// 外部施設洪水流出量リストを取得もしくは設定する
        /// </summary>
        public List<OutFloodValueRecord> Values { get; set; }

        // NULLを参照しないようにEmptyを作成する
        /// <summary>
        /// デフォルト値をもつデータプロバティ
        /// </summary>
        public static readonly IxravioOutFloodRecord Empty = new IxravioOutFloodRecord
        {
            InflowCondition = InflowConditions.None,
            FloodCondition = FloodConditions.None,
            RiverBedSlope = double.MinValue,
            BreakWidth = double.MinValue,
            BreakDikeHeight = double.MinValue,
            Values = null,
            IsValid = false
        };

        /// <summary>
        /// 空のインスタンスかを判定する
        /// </summary>
        public bool IsEmpty
        {
            // Empty.Values is null, so this is true for any record whose list is null, Empty
            // included, and false for a new record with its empty list. Empty is one shared
            // instance with public setters, so assigning a list to its Values would change this
            // test for every record.
            get { return Values == Empty.Values; }
        }

        #region デシリアライズ時の初期化

        [OnDeserialized()]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (this == null)
            {
                InflowCondition = Empty.InflowCondition;
                FloodCondition = Empty.FloodCondition;
                RiverBedSlope = Empty.RiverBedSlope;
                BreakWidth = Empty.BreakWidth;
                BreakDikeHeight = Empty.BreakDikeHeight;
                Values = Empty.Values;
                IsValid = Empty.IsValid;
            }
        }

        #endregion
    }
}
