namespace ObdeLin.SubForm
{
    partial class frmEventLog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.lstMessage = new System.Windows.Forms.ListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkSetTopMost = new System.Windows.Forms.CheckBox();
            this.btnWiteFile = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.sfdFileSave = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // lstMessage
            // 
            this.lstMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMessage.FormattingEnabled = true;
            this.lstMessage.Location = new System.Drawing.Point(15, 9);
            this.lstMessage.Name = "lstMessage";
            this.lstMessage.ScrollAlwaysVisible = true;
            this.lstMessage.Size = new System.Drawing.Size(805, 329);
            this.lstMessage.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(745, 346);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkSetTopMost
            // 
            this.chkSetTopMost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSetTopMost.AutoSize = true;
            this.chkSetTopMost.Location = new System.Drawing.Point(15, 350);
            this.chkSetTopMost.Name = "chkSetTopMost";
            this.chkSetTopMost.Size = new System.Drawing.Size(124, 17);
            this.chkSetTopMost.TabIndex = 1;
            this.chkSetTopMost.Text = "最前面表示する";
            this.chkSetTopMost.UseVisualStyleBackColor = true;
            this.chkSetTopMost.CheckStateChanged += new System.EventHandler(this.chkSetTopMost_CheckStateChanged);
            // 
            // btnWiteFile
            // 
            this.btnWiteFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWiteFile.Location = new System.Drawing.Point(664, 346);
            this.btnWiteFile.Name = "btnWiteFile";
            this.btnWiteFile.Size = new System.Drawing.Size(75, 23);
            this.btnWiteFile.TabIndex = 3;
            this.btnWiteFile.Text = "出力";
            this.btnWiteFile.UseVisualStyleBackColor = true;
            this.btnWiteFile.Click += new System.EventHandler(this.btnWiteFile_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(583, 346);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "初期化";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmEventLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(832, 381);
            this.Controls.Add(this.chkSetTopMost);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnWiteFile);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstMessage);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "frmEventLog";
            this.Text = "デバッグログ";
            this.Load += new System.EventHandler(this.frmEventLog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lstMessage;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkSetTopMost;
        private System.Windows.Forms.Button btnWiteFile;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.SaveFileDialog sfdFileSave;
    }
}
