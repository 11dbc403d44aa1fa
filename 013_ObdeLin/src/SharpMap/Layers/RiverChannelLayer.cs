/*
 * A VectorLayer that only passes its name on; all drawing is the base class's.
 */
namespace SharpMap.Layers
{
    /// <summary>
    /// 河道中心線の描画レイヤー
    /// </summary>
    public class RiverChannelLayer : VectorLayer
    {
        public RiverChannelLayer(string layerName)
            : base(layerName)
        {
        }
    }
}
