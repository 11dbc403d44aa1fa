namespace ObdeLin.Class.DataChecker
{
    /// <summary>
    /// 断面誤謬検出で検出される異常度の大きさを表す列挙体
    /// </summary>
    public enum DataCheckFailLv
    {
        /// <summary>
        /// Levels are ordered from least to most severe.
        /// </summary>
        Notice,
        Caution,
        Warning,
        Danger
    }

    /// <summary>
    /// 断面誤謬検出対象の判定対象オブジェクトを表す列挙体
    /// </summary>
    public enum DataCheckObecjt
    {
        /// <summary>
        /// The targets that a data check can report against.
        /// </summary>
        WaterWay,              //水路
        Sewage,                //下水道
        MeshLandCategory,      //メッシュ地目
        Embank,                //盛土
        PumpBaseWaterWay,      //排水ポンプ場(水路)
        PumpBaseSewage,        //排水ポンプ場(下水道)
        ManHole                //マンホール
    }

}
