/*
 * Draws each tool strip label's background as a solid fill in the label's own BackColor, in place
 * of the professional renderer's label background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObdeLin.ExControl
{
    /// <summary>
    /// ラベル背景色を反映するツールストリップ描画
    /// </summary>
    public class ExToolStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// ラベル背景を項目の背景色で塗りつぶす
        /// </summary>
        /// <param name="e">描画イベント引数</param>
        protected override void OnRenderLabelBackground(ToolStripItemRenderEventArgs e)
        {
            // The using block disposes the brush once the fill is done.
            using (SolidBrush backBrush = new SolidBrush(e.Item.BackColor))
            {
                e.Graphics.FillRectangle(backBrush, e.Item.ContentRectangle);
            }
        }
    }
}
