namespace Dorlevel.AreaCheckLib
{
    partial class JobProgress
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.JobProgressBar = new System.Windows.Forms.ProgressBar();
            this.ProgressMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // JobProgressBar
            // 
            this.JobProgressBar.Location = new System.Drawing.Point(12, 12);
            this.JobProgressBar.Name = "JobProgressBar";
            this.JobProgressBar.Size = new System.Drawing.Size(369, 29);
            this.JobProgressBar.Step = 5;
            this.JobProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.JobProgressBar.TabIndex = 0;
            // 
            // ProgressMsg
            // 
            this.ProgressMsg.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ProgressMsg.Location = new System.Drawing.Point(12, 50);
            this.ProgressMsg.Name = "ProgressMsg";
            this.ProgressMsg.Size = new System.Drawing.Size(369, 27);
            this.ProgressMsg.TabIndex = 1;
            this.ProgressMsg.Text = "処理中...";
            this.ProgressMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // JobProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 90);
            this.Controls.Add(this.ProgressMsg);
            this.Controls.Add(this.JobProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "JobProgress";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.JobProgress_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar JobProgressBar;
        private System.Windows.Forms.Label ProgressMsg;
    }
}
