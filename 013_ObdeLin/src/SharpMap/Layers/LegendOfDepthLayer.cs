/*
 * Draws a depth legend in the map's top-right corner after the base vector layer has rendered its
 * features. The legend's height comes from the number of entries in DepthLevelColors plus the rows
 * switched on by the two display flags, and that height is published through LegendHeight. The box
 * then holds a title, one swatch and range label per depth band, and optionally explanation lines
 * and the total flooding volume.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using SharpMap.Rendering;
using SharpMap.Extensions.DRAMEFEN;

namespace SharpMap.Layers
{
    /// <summary>
    /// 塗りつぶしの凡例
    /// </summary>
    public class LegendOfDepthLayer : VectorLayer
    {
        /// <summary>
        /// 湛水深　凡例 小数点以下桁数
        /// </summary>
        const int DecimalDigitsOfDepthPondWater = 2;
        /// <summary>
        /// 湛水量　凡例 小数点以下桁数
        /// </summary>
        const int DecimalDigitsOfFloodingVolume = 1;

        private string _depthPandWaterFormatText = "";
        private string _floodingVolumeFormatText = "";

        private Font _volumePondWaterFont;
        private double _maxPondWater;
        private double _maxFloodingVolume;

        /// <summary>
        /// Both text flags start on, and the colour list starts empty, so until bands are added the
        /// box holds only the title and the explanation rows.
        /// </summary>
        public LegendOfDepthLayer(string layername)
            : base(layername)
        {
            DepthLevelColors = new List<ColorOfDepthPonding>();

            DepthPandWaterDisplayVisible = true;
            FloodingVolumeDisplayVisible = true;
        }

        /// <summary>
        /// 　各水深の色
        /// </summary>
        public List<ColorOfDepthPonding> DepthLevelColors { get; set; }

        /// <summary>
        /// 凡例の縦の長さ
        /// </summary>
        public int LegendHeight { get; set; }

        /// <summary>
        /// 湛水量の総量
        /// </summary>
        public double TotalFloodingVolume { get; set; }

        /// <summary>
        /// 湛水量　テキストの表示切替
        /// </summary>
        public bool FloodingVolumeDisplayVisible { get; set; }

        /// <summary>
        /// 湛水深　テキストの表示切替
        /// </summary>
        public bool DepthPandWaterDisplayVisible { get; set; }

        /// <summary>
        /// レイヤを描画する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        public override void Render(Graphics g, Map map)
        {
            // The base layer is drawn first so that the legend is painted over the map features,
            // not under them.
            base.Render(g, map);

            RenderLegend(g, map);
        }

        /// <summary>
        /// 凡例の表示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        private void RenderLegend(Graphics g, Map map)
        {
            // Reset at the start of every render so the value always matches the box drawn below.
            LegendHeight = 0;

            var mapMargin = new Size(2, 2);											// 各辺の余白
            var legendShadowColor = Color.MidnightBlue;								// 凡例枠の線色
            var legendBackColor = new SolidBrush(Color.FromArgb(220, 255, 255, 255));	// 凡例枠の背景色
            var legendLinePen = new Pen(legendShadowColor, 2.0f);						// 凡例枠線ペン

            // 湛水深凡例 表示ボタン、湛水量凡例 表示ボタン
            var imageSize = new Size(10, 10);						// イメージのサイズ
            // Counts the optional text rows: 1 for the depth line, 3 for the volume line, the
            // total label and the total value.
            int viewLayerNum = 0;									// 陸域総湛水深（域内水深）をマップ面に表示するMAP情報
             viewLayerNum += DepthPandWaterDisplayVisible ? 1 : 0;
             viewLayerNum += FloodingVolumeDisplayVisible ? 3 : 0;    // 陸域総湛水深（域内湛水量）をマップ面に表示するMAP情報 + 総湛水量
            int viewHeightMin = 0;                            // 最低水深の凡例表示をする場合のマージン
            if (DepthPandWaterDisplayVisible || FloodingVolumeDisplayVisible)
            {
                // One extra row covers the shared "メッシュ内の数値" header, and each row is 16 px high.
                // With both flags on, (4 + 1) * 16 + 4 = 84; with only the depth flag on, (1 + 1)
                // * 16 + 4 = 36; with both off it stays 0.
                viewHeightMin = (viewLayerNum + 1) * (imageSize.Height + 6) + 4;
            }

            // 凡例枠のサイズ
            var legendSize = new Size(115, DepthLevelColors.Count * (imageSize.Height + 10) + 5 + 20 + viewHeightMin);
            // Published height adds 10 px to the box. For example, 5 bands with both flags on give
            // 5 * 20 + 25 + 84 = 209, so LegendHeight = 219.
            LegendHeight = legendSize.Height + 10;
          
            var legendFont = new Font("ＭＳ ゴシック", 9.0f, FontStyle.Bold);
            // Right-aligns the 115 px box inside the visible clip area, leaving a 2 px margin to
            // the right and above.
            var ep = new Point((int)g.VisibleClipBounds.Width - mapMargin.Width - legendSize.Width, mapMargin.Height);   // 地図右上
            var p = new Pen(Brushes.Black);										// 凡例の外枠の線

            // 凡例情報
            var rt = new Rectangle(new Point(ep.X, ep.Y), legendSize);				//範囲情報
            // Rectangle is a value type, so inflating this copy by 3 px on each side leaves rt
            // unchanged for the frame and for the right-aligned total.
            var legendAreaSize = rt;
            legendAreaSize.Inflate(3, 3);                                            // 凡例エリアの外枠の描画（凡例エリアよりも少し大きめに描画）
            g.FillRectangle(legendBackColor, legendAreaSize);
            g.DrawRectangle(legendLinePen, rt);

            // 凡例のタイトル
            var ty = mapMargin.Height + 5;
            g.DrawString("湛水深図 (単位m)", legendFont, Brushes.Black, ep.X + 4, ty);
            ty += 20;

            // 凡例テキストの表示
            for (int i = 0; i < DepthLevelColors.Count; i++)
            {
                // Each band row is 20 px tall: a 10x10 swatch plus 10 px spacing, matching the
                // per-band term in the height formula.
                var els = new Rectangle(ep.X + 4, ty, imageSize.Width, imageSize.Height);
                g.DrawRectangle(p, els);

                // 凡例のColor描画
                if (DepthLevelColors[i].DepthColor.Equals(Color.Transparent)) // 透明色は白で表示
                {
                    g.FillRectangle(new SolidBrush(Color.White), els);
                }
                else
                {
                    g.FillRectangle(new SolidBrush(DepthLevelColors[i].DepthColor), els);
                }
                // 凡例のTEXT表示

                string legendText;
                // The first band reads "below its max", middle bands read "min–max", and the last
                // reads "above its min", all with two decimals. A list with a single band takes
                // only the first branch.
                if (i == 0)
                {
                    legendText = string.Format("{0:f2} 未満", DepthLevelColors[i].MaxWaterLevel);
                }
                else if (i < DepthLevelColors.Count - 1)
                {
                    legendText = string.Format("{0:f2}－{1:f2}", DepthLevelColors[i].MinWaterLevel, DepthLevelColors[i].MaxWaterLevel);
                }
                else
                {
                    legendText = string.Format("{0:f2} 超", DepthLevelColors[i].MinWaterLevel);
                }
                g.DrawString(legendText, legendFont, Brushes.Black, ep.X + 4 + imageSize.Width + 4, ty);
                

                ty += imageSize.Height + 10;
            }

            // 湛水深と湛水量の表示
            if(DepthPandWaterDisplayVisible || FloodingVolumeDisplayVisible){
                // The header is drawn once when either text row is on, which is the "+ 1" row in
                // the height formula.
                g.DrawString("メッシュ内の数値", legendFont, Brushes.Black, ep.X + 4, ty);
                ty += imageSize.Height + 6;
             }
             // 湛水深
             if (DepthPandWaterDisplayVisible)
             {
                 g.DrawString("青色:湛水深(m)", legendFont, Brushes.DarkBlue, ep.X + 4, ty);
                 ty += imageSize.Height + 6;
             }
            // 湛水量 （陸域内湛水量 + 総湛水量）
             if(FloodingVolumeDisplayVisible){
                g.DrawString("赤色:湛水量(m3)", legendFont, Brushes.DarkRed, ep.X + 4, ty);
                ty += imageSize.Height + 6;
                // 総湛水量
                ty += 4;
                g.DrawString("総湛水量(m3)：", legendFont, Brushes.Black, ep.X + 4, ty);
                ty += imageSize.Height + 6;
                // Far alignment makes the x coordinate the right edge of the text, so the total
                // ends 4 px inside the frame's right side.
                var formatStr = new StringFormat { Alignment = StringAlignment.Far };
                g.DrawString(TotalFloodingVolume.ToString(_floodingVolumeFormatText), legendFont, Brushes.Black, rt.Right - 4, ty, formatStr);
             }

            // 各リソースの解放処理
            legendLinePen.Dispose();
            // Only these three objects are disposed here; the font is created anew on every
            // render.
            legendFont.Dispose();
            legendBackColor.Dispose();
        }
    }
}
