using System;
using System.Windows.Forms;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 参考 フォーム
    /// </summary>
    public partial class frmReferenceForBreakePoint : Form
    {
        /// <summary>
        /// No radio button starts checked, so both overlapping pictures show until one is chosen.
        /// </summary>
        public frmReferenceForBreakePoint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示する図を変更する
        /// </summary>
        /// <param name="index"></param>
        private void changeExpression(int index)
        {
            // Both pictures share one position, so this shows one of them; an index other than 1
            // or 2 hides both.
            exp1PictureBox.Visible = index == 1;
            exp2PictureBox.Visible = index == 2;
        }

        /// <summary>
        /// 図(破堤流量式)ラジオボタンの値が変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exp1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on uncheck too, as Checked is not tested.
            changeExpression(1);
        }

        /// <summary>
        /// 図(溢水流量式)ラジオボタンの値が変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exp2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            changeExpression(2);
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
