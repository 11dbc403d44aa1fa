using System;

namespace ObdeLin.Class.Ixravio 
{
    /// <summary>
    /// 側溝・河川属性
    /// </summary>
    [Serializable]
    public enum IxravioWaterWayAttr
    {
        /// <summary>
        /// 側溝・下水の属性がありません
        /// </summary>
        Nothing,

        /// <summary>
        /// 河川または下水道のみ
        /// </summary>
        WaterWayorSewageOnly,

        /// <summary>
        /// 地表を流下
        /// </summary>
        FlowDownInGroundSurface,

        /// <summary>
        /// 河川および下水道内を流下
        /// </summary>
        FlowDownInSewageOrWaterWay,

        /// <summary>
        /// 水位固定
        /// </summary>
        FixedWaterLv
    }
}
