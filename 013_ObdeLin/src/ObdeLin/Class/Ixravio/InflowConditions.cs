using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 氾濫条件
    /// </summary>
    [Serializable]
    public enum InflowConditions
    {
        /// <summary>
        /// None means no inflow condition is selected.
        /// </summary>
        None,

        /// <summary>
        /// 破堤
        /// </summary>
        BreakDike,

        /// <summary>
        /// 越水
        /// </summary>
        Overflow
    }
}
