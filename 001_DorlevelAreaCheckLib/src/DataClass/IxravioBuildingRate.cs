namespace Dorlevel.AreaCheckLib.DataClass
{
    /// <summary>
    /// 岡部の建物占有率の分類クラス
    /// </summary>
    public enum IxravioBuildingRate
    {
        /// <summary>
        /// 0->25%
        /// </summary>
        Rate00To25 = 0,
        /// <summary>
        /// 25->50%
        /// </summary>
        Rate25To50 = 1,
        /// <summary>
        /// 50->75%
        /// </summary>
        Rate50To75 = 2,
        /// <summary>
        /// 75%以上
        /// </summary>
        Rate75Over = 3
    }
}
