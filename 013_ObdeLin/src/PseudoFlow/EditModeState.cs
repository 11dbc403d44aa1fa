using System;

namespace PseudoFlow
{
    /// <summary>
    /// 編集モードの状態です。
    /// </summary>
    [Serializable]
    public enum EditModeState
    {
        /// <summary>内水申請。</summary>
        内水 = 0,

        /// <summary>外水申請。</summary>
        外水 = 1,

        /// <summary>内外水申請。</summary>
        内外水 = 2,

        /// <summary>
        /// 任意地点河道水位
        /// </summary>
        河道水位=3,
    }
}
