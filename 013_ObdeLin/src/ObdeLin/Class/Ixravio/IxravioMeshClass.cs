namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// メッシュ属性
    /// </summary>
    public enum IxravioMeshClass
    {
        /// <summary>
        /// 不算定CS
        /// </summary>
        UnCalculationMesh,

        /// <summary>
        /// 計算メッシュ
        /// </summary>
        CalculationMesh,

        /// <summary>
        /// 海
        /// </summary>
        SeaSide,

        /// <summary>
        /// 河川・湖沼
        /// </summary>
        RiverOrLake,

        /// <summary>
        /// 流出境界
        /// </summary>
        OutFlowBOrder,
    }
}
