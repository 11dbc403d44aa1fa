namespace ObdeLin.Class.Events
{
    /// <summary>
    /// メッシュ属性編集の編集対象を表す列挙体
    /// </summary>
    public enum EditMeshType
    {
        /// <summary>
        /// 非計算CS
        /// </summary>
        UnCalculationMesh = 0,

        /// <summary>
        /// 計算エリア
        /// </summary>
        CalculationMesh = 1,

        /// <summary>
        /// 設定エリア外
        /// </summary>
        Empty = 2,

        /// <summary>
        /// 河川・湖沼
        /// </summary>
        RiverOrLake = 3
    }
}
