namespace ObdeLin.Data
{
    /// <summary>
    /// Same values 1 to 4 as RiverConnectingState, naming each connection kind, so keep both in
    /// step.
    /// </summary>
    public enum RiverConnectingStateName
    {
        /// <summary>
        /// 本川:源川:基幹川(本川となるもの) [1]
        /// </summary>
        本川 = 1,
        /// <summary>
        /// 下流側 接続 [2]
        /// </summary>
        支川 = 2,
        /// <summary>
        /// 両端 接続 [3]
        /// </summary>
        捷水路 = 3,
        /// <summary>
        /// 上流側 接続 [4]
        /// </summary>
        分水路 = 4
    }
}
