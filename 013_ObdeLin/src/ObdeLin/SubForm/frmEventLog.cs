/*
 * Collects timestamped debug messages in a list box and lets the user clear them, save them to a
 * text file, keep the window on top, or hide it. Other code adds entries through WriteLog. The
 * list is emptied on Load and by the clear button, and the close button only hides the form, so
 * entries stay until it is loaded again.
 */
using System;
using System.Text;
using System.Windows.Forms;
using RenvoZa;
using System.IO;

namespace ObdeLin.SubForm
{
    public partial class frmEventLog : frmBaseSuccession
    {
        public frmEventLog()
        {
            InitializeComponent();
        }

        #region メソッド

        /// <summary>
        /// Empties the list. Called on Load and by the clear button.
        /// </summary>
        protected override void Init()
        {

            try
            {
                this.lstMessage.SuspendLayout();

                //初期データのクリア
                this.lstMessage.Items.Clear();
            }
            finally
            {
                this.lstMessage.ResumeLayout();
            }
        }

        /// <summary>
        /// ログの書き出し
        /// </summary>
        /// <param name="writeMessage"></param>
        public void WriteLog(string writeMessage)
        {
            try
            {
                this.lstMessage.SuspendLayout();
                // Each entry is prefixed with the current time in the "G" format of the current
                // culture. The new entry is then selected so the list scrolls to the newest line.
                this.lstMessage.Items.Add(DateTime.Now.ToString("G") + ":" + writeMessage);
                this.lstMessage.SelectedIndex = lstMessage.Items.Count - 1;
            }
            finally
            {
                this.lstMessage.ResumeLayout();
            }
        }

        /// <summary>
        /// ログファイル書き出し
        /// </summary>
        public void WriteLogFile(string fileName)
        {
            StringBuilder sbLogData = new StringBuilder();

            // Every entry, including the last, ends with a newline. WriteAllText replaces any
            // existing file.
            foreach (string String in lstMessage.Items)
            {
                sbLogData.Append(String);
                sbLogData.Append(Environment.NewLine);

            }

            File.WriteAllText(fileName, sbLogData.ToString());
        }

        #endregion

        #region イベント

            #region フォームイベント
        private void frmEventLog_Load(object sender, EventArgs e)
        {
            this.Init(); //初期表示処理（ログ情報を消す）
        }
            #endregion 

            #region ユーザコントロールイベント
        private void chkSetTopMost_CheckStateChanged(object sender, EventArgs e)
        {
            // TopMost follows the check box both ways, so unchecking returns the window to normal
            // stacking.
            if (this.chkSetTopMost.CheckState == CheckState.Checked)
            {
                this.TopMost = true;            
            }
            else
            {
                this.TopMost = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hiding instead of closing keeps the instance and its entries for later WriteLog
            // calls.
            this.Hide();
        }

        private void btnWiteFile_Click(object sender, EventArgs e)
        {
            if (this.sfdFileSave.ShowDialog() == DialogResult.OK)
            {
                WriteLogFile(this.sfdFileSave.FileName);
                MessageBox.Show("ログを出力しました。");
            
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Init();  //画面初期化

        }
            #endregion
        #endregion



    }
}
