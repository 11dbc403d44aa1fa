using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 氾濫条件
    /// </summary>
    [Serializable]
    public enum FloodConditions
    {
        /// <summary>
        /// None means no flood condition is selected.
        /// </summary>
        None,

        /// <summary>
        /// 河川水位
        /// </summary>
        RiverLevel,

        /// <summary>
        /// 氾濫量
        /// </summary>
        FloodVolume
    }
}
