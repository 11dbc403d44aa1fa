namespace RenvoZa.Forms {
    partial class WarningLabel {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.messageLabel = new System.Windows.Forms.Label();
            this.exclamationLabel = new System.Windows.Forms.Label();
            this.blinkTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageLabel.ForeColor = System.Drawing.Color.Black;
            this.messageLabel.Location = new System.Drawing.Point(19, 0);
            this.messageLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(306, 30);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "データを更新出来ません。\r\n既にデータベース上にデータが存在しています。";
            this.messageLabel.Resize += new System.EventHandler(this.messageLabel_Resize);
            // 
            // exclamationLabel
            // 
            this.exclamationLabel.AutoSize = true;
            this.exclamationLabel.BackColor = System.Drawing.Color.Transparent;
            this.exclamationLabel.Font = new System.Drawing.Font("HGPｺﾞｼｯｸE", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.exclamationLabel.ForeColor = System.Drawing.Color.Red;
            this.exclamationLabel.Location = new System.Drawing.Point(17, 9);
            this.exclamationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.exclamationLabel.Name = "exclamationLabel";
            this.exclamationLabel.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.exclamationLabel.Size = new System.Drawing.Size(18, 19);
            this.exclamationLabel.TabIndex = 1;
            this.exclamationLabel.Text = "!";
            this.exclamationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exclamationLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.exclamationLabel_Paint);
            // 
            // blinkTimer
            // 
            this.blinkTimer.Interval = 300;
            this.blinkTimer.Tick += new System.EventHandler(this.blinkTimer_Tick);
            // 
            // WarningLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.exclamationLabel);
            this.Controls.Add(this.messageLabel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.Firebrick;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LorvelinWarningLabel";
            this.Size = new System.Drawing.Size(532, 146);
            this.Load += new System.EventHandler(this.DkWarningLabel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Label exclamationLabel;
        private System.Windows.Forms.Timer blinkTimer;
    }
}
