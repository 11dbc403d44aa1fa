using System;
using System.Xml.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// H-Q曲線の定数を表す構造体です。
    /// </summary>
    [Serializable]
    public struct HQConst
    {
        #region 静的フィールドの初期化
        /// <summary>
        /// H-Q項目の最大数です。
        /// </summary>
        public static readonly int csMaxCount_HQItem = 3;
        #endregion

        #region 本体
        /// <summary>
        /// H-Q式の係数を取得または設定します。
        /// </summary>
        public double A { get; set; }

        /// <summary>
        /// H-Q式の定数項を取得または設定します。
        /// </summary>
        public double B { get; set; }

        /// <summary>
        /// 疎通能力量を取得または設定します。
        /// </summary>
        public double MaxDischarge { get; set; }
        #endregion
    }
}
