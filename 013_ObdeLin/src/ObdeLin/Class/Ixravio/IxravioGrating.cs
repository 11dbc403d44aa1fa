using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 岡部 阻止施設種別
    /// </summary>
    [Serializable]
    public enum IxravioGrating
    {
        /// <summary>
        /// 側方流入阻止施設
        /// </summary>
        SideFlowOfGrating,

        /// <summary>
        /// U字型側溝阻止
        /// </summary>
        UShapedGutter,

        /// <summary>
        /// 暗渠
        /// </summary>
        Culvert,

        /// <summary>
        /// 阻止施設が存在しない
        /// </summary>
        Free
    }
}
