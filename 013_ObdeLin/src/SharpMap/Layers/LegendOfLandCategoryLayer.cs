/*
 * Draws a legend box of coloured squares and captions in the map's top-right corner, stacked
 * directly under the river legend, whose height is read from the main form's layer manager. The
 * colours, captions and title come from one of two preset sets, picked by IsIxravioDraw; changing
 * that flag reloads the set, and subclasses can swap the lists through the protected properties.
 * On each render one closure per colour is built, each drawing its row through DrawLegend, and the
 * rows are laid out 18 px apart below the title. The low/high value properties edit the first and
 * last caption in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObdeLin;
using SharpMap.Extensions.DRAMEFEN;
using SharpMap.Rendering;
using System.Linq;

namespace SharpMap.Layers
{
    /// <summary>
    /// 地目凡例の描画
    /// </summary>
    public class LegendOfLandCategoryLayer : VectorLayer
    {
        /// <summary>
        /// 表示（描画）ロジックを保持
        /// </summary>
        /// <param name="g"></param>
        /// <param name="lineArea"></param>
        /// <param name="imageSize"></param>
        /// <param name="leftMargin"></param>
        /// <param name="spaceImageToText"></param>
        /// <param name="f"></param>
        private delegate void DrawMapObjectDelegate(Graphics g, Rectangle lineArea, Size imageSize, int leftMargin, int spaceImageToText, Font f);
        

        /// <summary>
        /// フォーム
        /// </summary>
        private readonly frmMain _mainForm;

        /// <summary>
        ///  凡例の各行の描画ロジック
        /// </summary>
        private List<DrawMapObjectDelegate> _drawDelegates;
        

        /// <summary>
        /// Colours and captions are matched by index; each render needs at least as many captions
        /// as colours, or reading a caption throws.
        /// </summary>
        private List<Color> _legendColors = new List<Color>();
        private List<string> _legendTexts = new List<string>();
        private bool _isIxravioDraw;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="layername"></param>
        /// <param name="mainForm"></param>
        public LegendOfLandCategoryLayer(string layername, frmMain mainForm)
            : base(layername)
        {
            // The form is kept so that every render can read its MapLayerManager for the river
            // legend's height.
            _mainForm = mainForm;
            // The field defaults to false, so this assignment passes the setter's equality check
            // and loads the land-category set through Init.
            IsIxravioDraw = true;

            LegendHeight = 0;

            Init();
        }


        /// <summary>
        /// 地目凡例の表示か底面粗度係数の表示かどうか
        /// </summary>
        public bool IsIxravioDraw
        {
            get
            {
                return _isIxravioDraw;
            }
            set
            {
                // Assigning the same value does nothing, so any captions edited through
                // LegendTextLowValue or LegendTextHighValue are kept. A real change discards them
                // and the subclass lists.
                if (_isIxravioDraw == value)
                {
                    return;
                }

                _isIxravioDraw = value;
                Init();
            }
        }
      
        /// <summary>
        /// 凡例テキスト
        /// </summary>
        protected List<string> LegendTexts
        {
            get
            {
                return _legendTexts;
            }
            set
            {
                _legendTexts = value;
            }
        }

        /// <summary>
        /// 凡例の四角の表示色
        /// </summary>
        protected List<Color> LegendColors
        {
            get
            {
                return _legendColors;
            }
            set
            {
                _legendColors = value;
            }
        }

        /// <summary>
        /// 地目凡例の表題
        /// </summary>
        public string LegendTitle { private get; set; }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            if (_isIxravioDraw)
            {
                InitIxravio();
            }
            else
            {
                InitObnodor();
            }
        }

        /// <summary>
        /// 地目凡例の低値（一番上）
        /// </summary>
        public string LegendTextLowValue
        {
            get
            {
                // First and Last throw on an empty list; both preset sets hold four or five
                // entries.
                return _legendTexts.First();
            }
            set
            {
                var val = _legendTexts[0];

                if (val == value)
                {
                    return;
                }

                // Replaces the entry inside the current list, so the change lasts only until the
                // next Init.
                _legendTexts[0] = value;
            }
        }

        /// <summary>
        /// 地目凡例の高値（一番下）
        /// </summary>
        public string LegendTextHighValue
        {
            get
            {
                return _legendTexts.Last();
            }
            set
            {
                var val = _legendTexts.Last();
                if (val == value)
                {
                    return;
                }

                _legendTexts[_legendTexts.Count - 1] = value;
            }
        }

        /// <summary>
        /// 底面粗度係数の凡例
        /// </summary>
        private void InitObnodor()
        {
            // Four half-transparent brown shades go from light to dark. The captions mark only the
            // ends as low and high, with arrows between them.
            _legendColors = new List<Color>
            {
                Color.FromArgb(128, 179, 167, 161),
                Color.FromArgb(128, 179, 132, 108),
                Color.FromArgb(128, 179, 96, 54),
                Color.FromArgb(128, 179, 60, 0),
            };
            
            // 低値・高値の凡例テキスト
            _legendTexts = new List<string> { "　低　", "　↓　", "　↓　", "　高　" }; 

            LegendTitle = "底面粗度係数";  // 凡例 の 表題
        }

        /// <summary>
        /// 地目のテキストの凡例
        /// </summary>
        private void InitIxravio()
        {
           // Five opaque colours, one per land category in the caption list below.
           _legendColors = new List<Color>
            {
                Color.Yellow,
                Color.DarkRed,
                Color.Indigo,
                Color.DarkOrange,
                Color.LightGreen, 
            };
            
            // 地目の凡例テキスト
            _legendTexts = new List<string> {"住宅・建物" ,"耕作地" ,"荒れ地" ,"舗装面・整地" ,"河川敷"}; 
           

            LegendTitle = "地目凡例";  // 凡例 の 表題
        }

        /// <summary>
        /// レイヤを描画する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        public override void Render(Graphics g, Map map)
        {
            // RenderLegend reads MapLayerManager directly, so nothing is drawn until the form has
            // one. This override draws only the legend, not the base layer's features.
            if (_mainForm.MapLayerManager == null)
            {
                return;
            }

            // 凡例表示
            RenderLegend(g, map);
        }

        /// <summary>
        /// 凡例の縦の長さ
        /// </summary>
        public int LegendHeight { get; set; }

        /// <summary>
        /// 凡例の描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="map"></param>
        public void RenderLegend(Graphics g, Map map)
        {
            // Anti-aliasing is set on the shared Graphics and stays set after this method returns.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            var mapMargin = new Size(2, 2);											// 各辺の余白
            var legendShadowColor = Color.MidnightBlue;								// 凡例枠の線色
            var legendBackColor = new SolidBrush(Color.FromArgb(220, 255, 255, 255));	// 凡例枠の背景色
            var legendLinePen = new Pen(legendShadowColor, 2.0f);						// 凡例枠線ペン

            // ------------------------------------ 
            // 各リソースの準備
            // ------------------------------------         

            //  河川情報 の凡例の高さ
            var legendHeight = _mainForm.MapLayerManager.GetRiverObjectLegendHeight();
            
            // 表示量ロジックの準備
            _drawDelegates = new List<DrawMapObjectDelegate>();
          
            // The delegates are rebuilt on every render, so a change to the lists takes effect on
            // the next redraw.
            for (int i = 0; i < _legendColors.Count; i++)
            {
                // Copies the loop variable so each closure keeps its own row; capturing i itself
                // would leave every delegate seeing the final value.
                int index = i;
                _drawDelegates.Add(delegate(Graphics g2, Rectangle lineArea2, Size imageSize2, int leftMargin2, int spaceImageToText2, Font f2)
                {
                    // The lists are read when the delegate runs, which happens later in this same
                    // call.
                    DrawLegend(g2, lineArea2, imageSize2, leftMargin2, spaceImageToText2, f2, _legendTexts[index], new SolidBrush(_legendColors[index]));
                });
            }

            // 凡例描画領域の計算
            var legendSize = new Size(115, 8 + 16 * (_drawDelegates.Count + 1) + 2 * _drawDelegates.Count);

            // Right-aligns the 115 px box with a 2 px margin. For 5 rows the height is 8 + 16 * 6
            // + 2 * 5 = 114 px.
            int cx = (int)g.VisibleClipBounds.Width - mapMargin.Width - legendSize.Width;
            // The box starts 2 px below the top and is then pushed down by the river legend's
            // height, so the two legends do not overlap.
            int cy = mapMargin.Height;    // 凡例が描画される領域の左上座標

            // 河川情報の凡例の下に配置
            cy += legendHeight;

            // 凡例情報
            var legendArea = new Rectangle(cx, cy, legendSize.Width, legendSize.Height);
            // Inflating this copy by 3 px on each side gives a background slightly larger than the
            // framed rectangle.
            var outerLegendArea = legendArea;
            // 凡例エリアの外枠の描画（凡例エリアよりも少し大きめに描画）
            outerLegendArea.Inflate(3, 3);
            g.FillRectangle(legendBackColor, outerLegendArea);
            g.DrawRectangle(legendLinePen, legendArea);
            
            var legendFont = new Font("ＭＳ ゴシック", 9.0f, FontStyle.Bold);
            

            // 表記ループ用座標
            var legendPoint = new Point((int)g.VisibleClipBounds.Width - mapMargin.Width - legendSize.Width + 4, mapMargin.Height);
            
            // 凡例情報　の タイトル描画
            legendPoint.Offset(0, legendHeight);
            // legendPoint reaches the same y as cy, then moves 4 px down for the title; its x is
            // the box's left edge plus 4.
            legendPoint.Offset(0, 4); 
            g.DrawString(LegendTitle, legendFont, Brushes.Black, legendPoint.X, legendPoint.Y);
            
            // 1行当たりの描画位置
            legendPoint.Offset(0, 16);

            
            // Each row spans the box width minus 8 px and is 16 px tall.
            var lineArea = new Rectangle(0, 0, legendSize.Width - 8, 16);
            var imageSize = new Size(11, 11);
            lineArea = new Rectangle(legendPoint.X, legendPoint.Y, lineArea.Width, 16);
            
            // 描画ロジックのループ処理
            for (int i = 0; i < _drawDelegates.Count; i++)
            {
                // Each row is drawn with a 4 px left margin and 4 px between the 11 px image cell
                // and the text.
                _drawDelegates[i](g, lineArea, imageSize, 4, 4, legendFont);

                // Rows step 18 px: 16 px of row plus the 2 px per row in the height formula. The
                // last of 5 rows ends 110 px below the box top, inside its 114 px.
                legendPoint.Offset(0, 18);
                lineArea.Offset(0, 18);
            }
        }

        /// <summary>
        ///  凡例の1行（色の四角とテキスト）を出力
        /// </summary>
        /// <param name="g"></param>
        /// <param name="lineArea"></param>
        /// <param name="imageSize"></param>
        /// <param name="leftMargin"></param>
        /// <param name="spaceImageToText"></param>
        /// <param name="f"></param>
        /// <param name="displayText"></param>
        /// <param name="drawBrushColor"></param>
        private void DrawLegend(Graphics g, Rectangle lineArea, Size imageSize, int leftMargin, int spaceImageToText, Font f, string displayText, Brush drawBrushColor)
        {
            // 表示する色
            int x = lineArea.Left + leftMargin;
            // Centres the 11 px image cell in the 16 px row with integer division: (16 - 11) / 2 =
            // 2.
            int y = lineArea.Top + (lineArea.Height - imageSize.Height) / 2;

            // 色の座標の補正
            x += (imageSize.Width - 7) / 2;
            // Centres the fixed 7x7 square in the image cell: (11 - 7) / 2 = 2, so the square sits
            // 6 px right of the row's left edge and 4 px below its top.
            y += (imageSize.Height - 7) / 2;

            // 色の描画
            g.FillRectangle(drawBrushColor, x, y, 7, 7);

            // TEXT座標
            var textSize = TextRenderer.MeasureText(displayText, f);
            // The text starts after margin, image cell and spacing: left + 4 + 11 + 4 = left + 19.
            x = lineArea.Left + leftMargin + imageSize.Width + spaceImageToText;
            // The text is centred vertically on the row's midline (top + 8) using its measured
            // height.
            y = lineArea.Top + (lineArea.Height / 2) - (textSize.Height / 2);
            
            // TEXTの表示
            g.DrawString(displayText, f, Brushes.Black, x, y);
        }
    }
}
