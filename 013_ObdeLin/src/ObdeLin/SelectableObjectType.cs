/*
 * Single-bit flag values, so several selectable element kinds combine into one value.
 */
using System;

namespace ObdeLin
{
    /// <summary>
    /// 地図上で選択できる河川の要素（ビットの組合せ）
    /// </summary>
    [Flags]
    public enum SelectableObjectType
    {
        None = 0,
        RiverSection = 1,
        BrokenPoint = 2,
        RegulationReservoir = 4
    }
}
