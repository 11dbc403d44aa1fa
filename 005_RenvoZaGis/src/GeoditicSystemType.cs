namespace RenvoZa.Gis
{
    /// <summary>
    /// 測地系の種類
    /// </summary>
    public enum GeoditicSystemType
    {
        /// <summary>日本の測地系（旧測地系）</summary>
        Japanese,
        /// <summary>世界の測地系（新測地系）</summary>
        World
    }
}
