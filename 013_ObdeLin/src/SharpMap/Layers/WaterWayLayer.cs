namespace SharpMap.Layers
{
    /// <summary>
    /// 水路の描画レイヤー。行の Col_Type 列が Type_Selected のものが選択中の水路。
    /// </summary>
    public class WaterWayLayer : VectorLayer
    {
        /// <summary>水路の種別を持つ列の名前</summary>
        public const string Col_Type = "WaterWayType";

        /// <summary>選択中の水路を表す種別</summary>
        public const string Type_Selected = "Selected";

        public WaterWayLayer(string layerName)
            : base(layerName)
        {
        }
    }
}
