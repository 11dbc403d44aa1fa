/*
 * Displays the control reservoir model diagram, which is only the form's background image from
 * resources, with a button that simply closes the form.
 */
using System;
using System.Windows.Forms;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 調節池 モデル図 のフォーム(背景画像のみを表示する)
    /// </summary>
    public partial class frmControlReservoirModel : Form
    {
        public frmControlReservoirModel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
