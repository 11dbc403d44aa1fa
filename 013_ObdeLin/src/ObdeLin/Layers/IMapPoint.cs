using RenvoZa.Drawing.Geo;

namespace ObdeLin.Layers
{
    /// <summary>
    /// ポイントの位置を持つオブジェクト
    /// </summary>
    public interface IMapPoint
    {
        /// <summary>
        /// 位置
        /// </summary>
        Vector Location { get; set; }
    }
}
