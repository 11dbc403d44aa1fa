/*
 * Shows a topmost progress window with a bar and a message. ProgressValue and ProgressText store
 * each value and push it to its control, marshalled to the UI thread with Invoke when called from
 * another thread. ViewProgress starts a background loop that re-applies the stored value until
 * IsCancel is set or the form is disposed, then closes the form. Once IsCancel is true, the
 * setters still store values but stop updating the controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;

namespace Dorlevel.AreaCheckLib
{
    /// <summary>
    /// 実行状態を表示するクラス
    /// </summary>
    public partial class JobProgress : Form
    {
        private int _progressValue;
        private string _progressText;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobProgress()
        {
            InitializeComponent();
            // Hiding the control box removes the title-bar close button, leaving the ViewProgress
            // loop as the form's own way to close.
            this.ControlBox = false;
            ResetProgress();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void ResetProgress()
        {
            this.JobProgressBar.Value = 0;
            this.JobProgressBar.Minimum = 0;
            // ProgressValue is not clamped, so a later value outside 0 to 100 makes the
            // ProgressBar.Value assignment throw ArgumentOutOfRangeException.
            this.JobProgressBar.Maximum = 100;
        }

        /// <summary>
        /// 進捗メッセージ
        /// </summary>
        public string ProgressText
        {
            get { return this._progressText; }
            set { this._progressText = value; SetProgressText(value); }
        }

        /// <summary>
        /// 実行状態の値(0〜100)
        /// </summary>
        public int ProgressValue
        {
            get { return this._progressValue; }
            set { this._progressValue = value; SetProgressValue(value); }
        }

        /// <summary>
        /// 処理キャンセルするかどうかのフラグ
        /// </summary>
        public Boolean IsCancel { get; set; }

        private void SetProgressValue(int value)
        {
            if (!IsCancel)
            {
                if (this.JobProgressBar.InvokeRequired)
                {
                    // Invoke blocks until the UI thread runs the delegate, which reads the
                    // ProgressValue property at that moment rather than the passed value.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.JobProgressBar.Value = this.ProgressValue;
                    }));
                    this.Invoke(new MethodInvoker(this.Refresh));
                }
                else
                {
                    this.JobProgressBar.Value = value;
                    this.Refresh();
                }
            }
        }

        private void SetProgressText(string value)
        {
            if (!IsCancel)
            {
                // Both controls belong to this form's UI thread, so checking the bar also decides
                // for the label.
                if (this.JobProgressBar.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.ProgressMsg.Text = value;
                    }));
                    this.Invoke(new MethodInvoker(this.Refresh));
                }
                else
                {
                    this.ProgressMsg.Text = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// プログレスバー表示を開始する
        /// </summary>
        public void ViewProgress()
        {
            // The outer task only schedules the inner one, so this returns at once, and the inner
            // loop polls about every 100 ms.
            Task.Factory.StartNew(() =>
            {
                Task.Factory.StartNew(() =>
                {
                    while (true)
                    {
                        if (this.IsDisposed) break;

                        Thread.Sleep(50);//キャンセルの命令を絶対行うように入れている

                        if (IsCancel) break;

                        Thread.Sleep(50);
                        this.SetProgressValue(this.ProgressValue);//これだけでは値は変化しない
                    }

                    // Close must run on the UI thread, so it is marshalled through Invoke.
                    this.Invoke(new MethodInvoker(this.Close));
                });
            });
        }

        /// <summary>
        /// フォーム起動時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JobProgress_Load(object sender, EventArgs e)
        {
            //親フォームの中央に配置する
            if (object.ReferenceEquals(this.Owner,null)) return;
            // Example: an owner at (100, 50) sized 800x600 and a form sized 400x100 give X = 100 +
            // 200 = 300 and Y = 50 + 250 = 300.
            this.Location = new System.Drawing.Point(this.Owner.Location.X + (this.Owner.Width - this.Width) / 2, this.Owner.Location.Y + (this.Owner.Height - this.Height) / 2);
        }
    }
}
