using System;
using System.Windows.Forms;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 破堤地点 モデル図 のフォーム
    /// </summary>
    public partial class frmDykeBreakPointModel : Form
    {
        /// <summary>
        /// The form shows only its background image, drawn unscaled; equal minimum and maximum
        /// sizes fix the window size.
        /// </summary>
        public frmDykeBreakPointModel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
