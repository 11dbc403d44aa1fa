/*
 * A VectorLayer that only passes its name on; all drawing is the base class's.
 */
namespace SharpMap.Layers
{
    /// <summary>
    /// マンホールの描画レイヤー
    /// </summary>
    public class ManholeLayer : VectorLayer
    {
        public ManholeLayer(string layerName)
            : base(layerName)
        {
        }
    }
}
