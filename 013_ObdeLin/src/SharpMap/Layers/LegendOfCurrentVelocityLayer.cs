/*
 * Draws a fixed legend box in the top-right corner of the drawing surface, below the river object
 * legend. The box shows three walking-difficulty colour swatches with labels, followed by the
 * minimum and maximum current velocity. Render skips drawing until the main form has a
 * MapLayerManager, because the box's vertical position comes from that manager's legend height.
 * Callers set the two velocity properties, which default to 0 and print as "0.000".
 */
using System.Collections.Generic;
using System.Drawing;
using ObdeLin;
using ObdeLin.Class.LayerMaker;

namespace SharpMap.Layers
{
    public class LegendOfCurrentVelocityLayer : VectorLayer
    {
        /// <summary>
        /// Recomputed on every render as the box height plus 10, which is 184 pixels with three
        /// colours.
        /// </summary>
        private int LegendHeight { get; set; }

        public double MaxCurrentVelocity { private get; set; }

        public double MinCurrentVelocity { private get; set; }

        private readonly CurrentVelocityColors _drawColor; //描画色クラス
        private readonly List<Color> _depthLevelColors = new List<Color>(); //危険度レベルに対応する色
        private readonly ObdeLin.frmMain _mainForm;

        /// <summary>
        /// Sets how many decimals are shown; with 3, the format string becomes "0.000", so 1.23456
        /// prints as "1.235".
        /// </summary>
        private const int DecimalDigitsOfCurrentVelocity = 3;
        private readonly string _currentVelocityFormatText = "";
        /// <summary>
        /// Swatch border pen kept for the layer's lifetime, unlike the pen, font and brush that
        /// RenderLegend creates and disposes on each call.
        /// </summary>
        private readonly Pen _brackPen = new Pen(Brushes.Black);

        public LegendOfCurrentVelocityLayer(string layername, ObdeLin.frmMain mainForm)
            : base(layername)
        {
            _mainForm = mainForm;
            LegendHeight = 0;
            MaxCurrentVelocity = 0;
            MinCurrentVelocity = 0;
            _currentVelocityFormatText = "0." + new string('0', DecimalDigitsOfCurrentVelocity);
            _drawColor = new CurrentVelocityColors();

            // Index order matters: entries 0, 1 and 2 pair with the labels possible, difficult and
            // impossible in RenderLegend.
            _depthLevelColors = new List<Color>{
                _drawColor.GetCurrentVelocityColorForLevel(CurrentVelocityColors.RiskLevel.Possible),
                _drawColor.GetCurrentVelocityColorForLevel(CurrentVelocityColors.RiskLevel.Difficulty),
                _drawColor.GetCurrentVelocityColorForLevel(CurrentVelocityColors.RiskLevel.Impossible)};
        }

        public override void Render(Graphics g, Map map)
        {
            // RenderLegend calls GetRiverObjectLegendHeight on this manager, so nothing is drawn
            // until it exists.
            if (_mainForm.MapLayerManager == null)
                return;

            RenderLegend(g);

        }

        private void RenderLegend(Graphics g)
        {
            LegendHeight = 0;
            var legendLeftTop = new Size(2, 2);
            var legendPenColor = Color.MidnightBlue;
            Brush brush = new SolidBrush(Color.FromArgb(220, 255, 255, 255));
            var pen = new Pen(legendPenColor, 2);

            var colorBoxSize = new Size(10, 10); //凡例色サイズ
            // The box starts 5 pixels below the river object legend.
            int topHeight = _mainForm.MapLayerManager.GetRiverObjectLegendHeight() + 5;
            // With three colours this is (6 + 3) * (10 + 6) = 144, and the final box height
            // becomes 144 + 30 = 174.
            int legendBoxHeight = (6 + _depthLevelColors.Count) * (colorBoxSize.Height + 6);

            var legendSize = new Size(115, legendBoxHeight + 10 + 20);
            LegendHeight = legendSize.Height + 10;


            var prevFont = new Font("ＭＳ ゴシック", 9, FontStyle.Bold);
            // Right-aligned 2 pixels from the edge: a surface 800 pixels wide puts the box's left
            // side at 800 - 2 - 115 = 683.
            var legendStartPoint = new Point((int)g.VisibleClipBounds.Width - legendLeftTop.Width - legendSize.Width,
                                     legendLeftTop.Height + topHeight);
            var legendRect = new Rectangle(new Point(legendStartPoint.X, legendStartPoint.Y), legendSize);

            //範囲外再描画判定を低減するため縁取り拡大
            var rect = legendRect;
            rect.Inflate(3, 3);

            g.FillRectangle(brush, rect);
            g.DrawRectangle(pen, legendRect);

            //最初の位置
            int heightPos = legendLeftTop.Height + 4 + topHeight;
            //凡例の名称を描画
            string str = "歩行困難度";
            g.DrawString(str, prevFont, System.Drawing.Brushes.Black, legendStartPoint.X + 4, heightPos);
            heightPos += 20;


            //凡例色部分を描く
            for (int i = 0; i < _depthLevelColors.Count; i++)
            {
                var colorRect = new Rectangle(legendStartPoint.X + 4,
                                              heightPos,
                                              colorBoxSize.Width,
                                              colorBoxSize.Height);
                g.DrawRectangle(_brackPen, colorRect);
                // Transparent swatches are painted white so they stay visible on the
                // semi-transparent background.
                if (_depthLevelColors[i].Equals(Color.Transparent))
                {
                    g.FillRectangle(new SolidBrush(Color.White), colorRect);
                }
                else
                {
                    g.FillRectangle(new SolidBrush(_depthLevelColors[i]), colorRect);
                }

                //凡例履物の表示テキスト編集
                switch (i)
                {
                    case 0:
                        str = " 可能";
                        break;
                    case 1:
                        str = " 困難";
                        break;
                    case 2:
                        str = " 不可能";
                        break;
                }
                // With three colours each index gets a label; the check avoids drawing an empty
                // string.
                if (str.Length > 0)
                {
                    g.DrawString(str, prevFont, System.Drawing.Brushes.Black, legendStartPoint.X + 4 + colorBoxSize.Width + 4, heightPos);
                }
                heightPos += (colorBoxSize.Height + 10);
            }

            #region 最大流速

            g.DrawString("流速 (単位 m/s)", prevFont, System.Drawing.Brushes.Black, legendStartPoint.X + 4, heightPos);
            heightPos += 20;


            g.DrawString("最小流速：", prevFont, System.Drawing.Brushes.Black, legendStartPoint.X + 4, heightPos);
            heightPos += colorBoxSize.Height + 6;

            var min = new StringFormat { Alignment = StringAlignment.Far };
            // The Far alignment puts the right edge of the number 4 pixels inside the box's right
            // border.
            g.DrawString(MinCurrentVelocity.ToString(_currentVelocityFormatText), prevFont, System.Drawing.Brushes.Black, legendRect.Right - 4, heightPos, min);
            heightPos += colorBoxSize.Height + 6;

            g.DrawString("最大流速：", prevFont, System.Drawing.Brushes.Black, legendStartPoint.X + 4, heightPos);
            heightPos += colorBoxSize.Height + 6;

            var max = new StringFormat { Alignment = StringAlignment.Far };
            g.DrawString(MaxCurrentVelocity.ToString(_currentVelocityFormatText), prevFont, System.Drawing.Brushes.Black, legendRect.Right - 4, heightPos, max);
            #endregion

            // Only objects created in this call are disposed; the field pen is reused on the next
            // render.
            pen.Dispose();
            prevFont.Dispose();
            brush.Dispose();
        }
    }
}
