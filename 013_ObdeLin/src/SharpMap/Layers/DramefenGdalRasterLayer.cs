/*
 * Draws the GDAL raster image only while VisibleMapImages is set, so the image can be hidden
 * without removing the layer from the map. The flag starts true in the constructor, and while it
 * is false Render returns without drawing anything on the Graphics.
 */
using System.Drawing;
using SharpMap.Data;
using SharpMap.Geometries;
using SharpMap.Rendering;


namespace SharpMap.Layers
{
    /// <summary>
    /// 画像表示クラス
    /// </summary>
    public class DramefenGdalRasterLayer : GdalRasterLayer
    {
        public bool VisibleMapImages { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strLayerName"></param>
        /// <param name="imageFilename"></param>
        public DramefenGdalRasterLayer(string strLayerName, string imageFilename)
            : base(strLayerName, imageFilename)
        {
           
            VisibleMapImages = true; 
        }

        /// <summary>
        /// オーバーライド
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        public override void Render(Graphics g, Map map)
        {
            if (VisibleMapImages)
            {
                base.Render(g, map);
            }
        }
    }

}
