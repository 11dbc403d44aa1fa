namespace ObdeLin.Data
{
    /// <summary>
    /// 破堤開始の条件
    /// </summary>
    public enum StartingBreakConditionType
    {
        /// <summary>指定されていない。</summary>
        None,
        /// <summary>破堤開始水位</summary>
        StartingWaterLevel,
        /// <summary>破堤時刻</summary>
        StartingTime
    }
}
