/*
 * Four building occupancy bands in steps of 25, with the last band open-ended.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 岡部　建物占有率
    /// </summary>
    [Serializable]
    public enum IxravioBuildingRate
    {
        Rate00To25,

        Rate25To50,

        Rate50To75,

        Rate75Over
    }
}
