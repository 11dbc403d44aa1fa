using System.Security.Policy;

namespace ObdeLin.Data
{
    /// <summary>
    /// 判定ようのenum
    /// </summary>

    public enum BrokenVolumeCalcType
    {
        /// <summary>
        /// 破堤条件を用いる。
        /// </summary>
        Doken=1,

        /// <summary>
        /// 計画堤防断面で決壊する。
        /// </summary>
        DikeBreak=2,
        /// <summary>
        /// 全川に越流決壊を与える。
        /// </summary>
        OverFlow=3,

        /// <summary>
        /// タイプが無し。
        /// </summary>
        None=0
    }
}
