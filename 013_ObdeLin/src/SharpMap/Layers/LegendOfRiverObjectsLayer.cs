/*
 * Draws a fixed legend box in the top-right corner of the map image, with a drawn mark beside each
 * river label. It ignores the data source and the map extent, and it rewrites LegendHeight on
 * every render.
 */
using System.Drawing;

namespace SharpMap.Layers
{
    /// <summary>
    /// 河川の要素（河道、水位・流量ポイント、破堤地点、調整池）の凡例
    /// </summary>
    public class LegendOfRiverObjectsLayer : VectorLayer
    {
        /// <summary>
        /// Order matters because Render picks each mark by index: 0 is a blue line, 1 a triangle, 2
        /// a square, 3 a red cross, and every later item a circle.
        /// </summary>
        private static readonly string[] Items = { "河道", "水位ポイント", "流量ポイント", "破堤地点", "調整池" };

        public LegendOfRiverObjectsLayer(string layername)
            : base(layername)
        {
        }

        /// <summary>凡例の高さ（描画のたびに計算する）</summary>
        public int LegendHeight { get; set; }

        public override void Render(Graphics g, Map map)
        {
            const int lineHeight = 20;
            // The height is 25 px for the title plus 20 px per item. With 5 items that gives 125
            // px, and LegendHeight becomes 135.
            var size = new Size(115, Items.Length * lineHeight + 25);
            LegendHeight = size.Height + 10;
            // The box is anchored 2 px from the top and right edges of the visible clip area.
            var rt = new Rectangle((int)g.VisibleClipBounds.Width - 2 - size.Width, 2, size.Width, size.Height);
            using (var back = new SolidBrush(Color.FromArgb(220, 255, 255, 255)))
            using (var frame = new Pen(Color.MidnightBlue, 2.0f))
            using (var font = new Font("ＭＳ ゴシック", 9.0f, FontStyle.Bold))
            using (var blue = new Pen(Color.Blue, 2.0f))
            using (var red = new Pen(Color.Red, 2.0f))
            {
                var area = rt;
                // The translucent white background reaches 3 px beyond the frame on every side.
                area.Inflate(3, 3);
                g.FillRectangle(back, area);
                g.DrawRectangle(frame, rt);
                g.DrawString("河川凡例", font, Brushes.Black, rt.X + 4, rt.Y + 5);
                for (int i = 0; i < Items.Length; i++)
                {
                    // Rows start 25 px below the frame top. Item 2 sits at y = 2 + 25 + 40 = 67,
                    // with its 10 px mark at x + 4 and its text 4 px right of the mark.
                    int y = rt.Y + 25 + i * lineHeight;
                    var mark = new Rectangle(rt.X + 4, y, 10, 10);
                    switch (i)
                    {
                        case 0:
                            g.DrawLine(blue, mark.Left, mark.Top + 5, mark.Right, mark.Top + 5);
                            break;
                        case 1:
                            g.DrawPolygon(blue, new[] { new Point(mark.Left + 5, mark.Top), new Point(mark.Right, mark.Bottom), new Point(mark.Left, mark.Bottom) });
                            break;
                        case 2:
                            g.DrawRectangle(blue, mark);
                            break;
                        case 3:
                            g.DrawLine(red, mark.Left, mark.Top, mark.Right, mark.Bottom);
                            g.DrawLine(red, mark.Left, mark.Bottom, mark.Right, mark.Top);
                            break;
                        default:
                            g.DrawEllipse(blue, mark);
                            break;
                    }
                    g.DrawString(Items[i], font, Brushes.Black, mark.Right + 4, y);
                }
            }
        }
    }
}
