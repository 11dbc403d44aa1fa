using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// 入力データのカウント情報（時系列データの個数と時間間隔）
    /// </summary>
    [Serializable]
    public class InputOrderCountTable : FileBase
    {
        /// <summary>時系列データの個数</summary>
        public int InputCount { get; set; }

        /// <summary>時系列データの時間間隔(分)</summary>
        public int TimeDistance { get; set; }
    }
}
