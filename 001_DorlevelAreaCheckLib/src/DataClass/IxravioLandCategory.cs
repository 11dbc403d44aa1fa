namespace Dorlevel.AreaCheckLib.DataClass
{
    /// <summary>
    /// 岡部の土地被覆分類クラス
    /// </summary>
    public enum IxravioLandCategory
    {
        /// <summary>
        /// 解析対象外
        /// </summary>
        Unestablished = 0,
        /// <summary>
        /// 住宅・建物を含む
        /// </summary>
        HouseOrBuilding = 1,
        /// <summary>
        /// 耕作地
        /// </summary>
        CultivatedLand = 2,
        /// <summary>
        /// 荒れ地
        /// </summary>
        Wasteland = 3,
        /// <summary>
        /// 舗装面・整地
        /// </summary>
        PavingOrLevelingGround = 4,
        /// <summary>
        /// 河川敷
        /// </summary>
        Riverbed = 5
    }
}
