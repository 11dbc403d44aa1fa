namespace ObdeLin.Data
{
    /// <summary>
    ///  堤防の位置(川の右またはい左)。
    /// </summary>
    public enum BankPositionType {
        /// <summary>川の左側に設置されている。。</summary>
        Left,
        /// <summary>川の右側に設置されている。。</summary>
        Right,
        /// <summary>
        /// None means the bank is on neither side.
        /// </summary>
        None
    }
}
