/*
 * Dialog that turns a frame count and a chosen play time into a frame rate, and picks AVI or MP4
 * output and whether to play the result. Callers read IsMp4Export, FrameRate and IsPlayMoveFile
 * afterwards.
 */
using System;
using System.Windows.Forms;

namespace ObdeLin.SubForm
{
    public partial class frmAviOptions : frmBaseSuccession
    {
        public frmAviOptions(int frameCount)
        {
            InitializeComponent();

            // set default
            IsPlayMoveFile = true;
            IsMp4Export = true;
            // Index 1 is the MP4 item, matching IsMp4Export above.
            FileExportClass.SelectedIndex = 1;
            //// if user want to export aviFile,just change it.

            this.frameCount = frameCount;

            // Must follow the frameCount assignment, since Init reads it.
            Init();
        }

        public bool IsMp4Export { get; set; }
        public decimal FrameRate { get; set; }
        public bool IsPlayMoveFile { get; set; }

        #region override BaseForm methods
        protected sealed override void Init()
        {
            this.lblFrameCount.Text = frameCount.ToString();
            // A minimum of 1 keeps both frame-rate divisions from dividing by zero.
            this.spnPlaytime.Properties.MinValue = 1;
            this.spnPlaytime.Properties.MaxValue = 100;
            this.spnPlaytime.Value = (decimal)_defaultPlayTime.TotalSeconds;
        }
        #endregion override BaseForm method

        private void DisplayFrameRate()
        {
            // For example, 600 frames over the default 20 seconds shows 30.00.
            this.lblFrameRate.Text = (this.frameCount / spnPlaytime.Value).ToString("#0.00");
        }

        // フォームイベント
        private void frmAviOptions_Load(object sender, EventArgs e)
        {

        }

        // 更新ボタン
        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            IsPlayMoveFile = IsPlayMoveFileState.Checked;
            // Set only on OK; after Cancel FrameRate stays 0.
            FrameRate = this.frameCount / spnPlaytime.Value;
        }


        private void spnPlaytime_EditValueChanged(object sender, EventArgs e)
        {
            DisplayFrameRate();
        }

        private void FileExportClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            var idx = FileExportClass.SelectedIndex;
            // A negative index means nothing is selected, so the previous choice is kept.
            if (idx < 0)
            {
                return;
            }
            IsMp4Export = idx == 1;
        }

        #region PRIVATE member
        // フレーム数
        private int frameCount;
        // 再生時間 (単位:秒)
        private readonly TimeSpan _defaultPlayTime = TimeSpan.FromSeconds(20D);
        #endregion
    }
}
