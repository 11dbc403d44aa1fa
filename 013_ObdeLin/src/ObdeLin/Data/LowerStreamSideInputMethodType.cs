namespace ObdeLin.Data
{
    /// <summary>
    /// 下流端入力の種別を表す列挙子
    /// </summary>
    public enum LowerStreamSideInputMethodType {
        /// <summary>
        /// 指定されていない。
        /// </summary>
        None = -1,
        /// <summary>
        /// 水位-HQ式 
        /// </summary>
        WaterLevelHydraulics = 0,
        /// <summary>
        /// H-Q一定値
        /// </summary>
        HQConst = 1
    }
}
