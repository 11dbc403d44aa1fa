/*
 * Two pump modes, WaterReceiving and Drainage, with ordinals 0 and 1.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 排水
    /// </summary>
    [Serializable]
    public enum IxravioPumpDrainage
    {
        WaterReceiving,

        Drainage
    }
}
