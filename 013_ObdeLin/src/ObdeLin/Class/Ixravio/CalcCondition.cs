/*
 * Carries on/off switches for a calculation: which inputs it takes into account and which results
 * it writes out. Every switch is false after construction.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 計算条件データ
    /// </summary>
    [Serializable()]
    public class CalcCondition
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcCondition()
        {
            Init();
        }

        /// <summary>
        /// [out]出力:下水道排水量出力有無
        /// </summary>
        public bool OutPutSewage { get; set; }

        /// <summary>
        /// [out]出力:排水ポンプ出力有無
        /// </summary>
        public bool OutPutBank { get; set; }

        /// <summary>
        /// [out]出力:海面出力有無
        /// </summary>
        public bool OutPutSeaSide { get; set; }

        /// <summary>
        /// 下水道排水量の考慮
        /// </summary>
        public bool UseSewage { get; set; }

        /// <summary>
        /// 排水ポンプの考慮
        /// </summary>
        public bool UseBank { get; set; }

        /// <summary>
        /// 海面への影響の考慮
        /// </summary>
        public bool UseSeaSide { get; set; }

        /// <summary>
        /// 流出モデル部外への流出量
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool _useOutFlow;
        /// <summary>
        /// Backed by an explicit field so that OptionalField can mark it. Data serialized without
        /// that field still loads, and the field then stays false.
        /// </summary>
        public bool UseOutFlow
        {
            get { return _useOutFlow; }
            set { _useOutFlow = value; }
        }

        /// <summary>
        /// Sets all seven switches to false, including the optional field, so a new instance starts
        /// with nothing enabled.
        /// </summary>
        private void Init()
        {
            UseSewage = false;
            UseBank = false;
            UseSeaSide = false;
            _useOutFlow = false;

            OutPutSewage = false;
            OutPutBank = false;
            OutPutSeaSide = false;
        }
    }
}
