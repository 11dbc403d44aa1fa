namespace ObdeLin.Data
{
    /// <summary>
    /// 川概念図の入力フィールドの名称
    /// </summary>
    public enum RiverChannelGridType
    {
        /// <summary>
        /// 指定されていない。
        /// </summary>
        None,
        /// <summary>
        /// 水位
        /// </summary>
        WaterLewvel,
        /// <summary>
        /// 流量
        /// </summary>
        Discharge
    }
}
