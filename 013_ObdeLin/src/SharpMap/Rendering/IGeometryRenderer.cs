using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using RenvoZa.Drawing;
using SharpMap.Data;
using SharpMap.Geometries;
using SharpMap.Rendering;

namespace SharpMap.Rendering
{
    /// <summary>
    /// 地図上に描画するカスタマイズRendereのインターフェイスです。
    /// </summary>
    public interface IGeometryRenderer
    {
        /// <summary>
        /// this.Renderの内部で呼ばれ、描画を担当する。
        /// </summary>
        /// <param name="g">描画を行うGraphicsへの図形。</param>
        /// <param name="feature">レンダリングを行うデータ・セット。</param>
        /// <param name="map">地図への参照。</param>
        void RenderGeometry(Graphics g, FeatureDataRow feature, Map map);
    }
}
