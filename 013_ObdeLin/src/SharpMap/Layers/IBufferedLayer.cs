using System.Drawing;
using SharpMap.Rendering;
using Point = System.Drawing.Point;

namespace SharpMap.Layers
{
    /// <summary>
    /// 高速化のためのレイヤ
    /// </summary>
    public interface IBufferedLayer
    {
        /// <summary>
        /// 1つのジオメトリを追加します。
        /// </summary>
        /// <param name="geometry">ジオメトリ</param>
        void AddGeometry(RenderingGeometry geometry);
    }
}
