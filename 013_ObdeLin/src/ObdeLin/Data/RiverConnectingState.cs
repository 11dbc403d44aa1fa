namespace ObdeLin.Data
{
    /// <summary>
    /// The numbers 1 to 4 match the bracketed codes in the comments, so do not renumber them.
    /// </summary>
    public enum RiverConnectingState
    {
        /// <summary>
        /// 接続無し [1]
        /// </summary>
        NoConnected = 1,

        /// <summary>
        /// 下流側 接続 [2]
        /// </summary>
        ConnectingLowerSection = 2,
        /// <summary>
        /// 両端 接続 [3]
        /// </summary>
        ConnectingBothSection = 3,
        /// <summary>
        /// 上流側 接続 [4]
        /// </summary>
        ConnectingUpperSection = 4
    }
}
