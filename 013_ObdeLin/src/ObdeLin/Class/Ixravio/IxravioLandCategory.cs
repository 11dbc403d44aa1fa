using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 岡部 地目
    /// </summary>
    [Serializable]
    public enum IxravioLandCategory
    {
        /// <summary>
        /// 未設定
        /// </summary>
        Unestablished,

        /// <summary>
        /// 建物
        /// </summary>
        HouseOrBuilding,

        /// <summary>
        /// 耕作地
        /// </summary>
        CultivatedLand,

        /// <summary>
        /// 荒れ地
        /// </summary>
        Wasteland,

        /// <summary>
        /// 舗装・整地
        /// </summary>
        PavingOrLevelingGround,

        /// <summary>
        /// 川敷
        /// </summary>
        Riverbed
    }
}
