using RenvoZa.Drawing.Geo;

namespace ObdeLin.Layers
{
    /// <summary>
    /// ラインの位置を持つオブジェクト
    /// </summary>
    interface IMapLine
    {
        /// <summary>
        /// ラインの1点目の座標
        /// </summary>
        Vector LineP1 { get; }

        /// <summary>
        /// ラインの2点目の座標
        /// </summary>
        Vector LineP2 { get; }
    }
}
