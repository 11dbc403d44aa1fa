namespace ObdeLin.SubForm
{
    partial class frmBulkInflowRateTips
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
            this.lblTips = new DevExpress.XtraEditors.LabelControl();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTips.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTips.Location = new System.Drawing.Point(12, 12);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(436, 150);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "流入率は、地表面を流れる水のうち、排水路へ流れ込む割合(％)です。\r\n\r\n" +
                "一括入力で「流入率」を指定すると、経路上の排水路のグレーチング種別は「自由入力」となり、\r\n" +
                "入力した値が流入率として設定されます。\r\n\r\n" +
                "参考値：グレーチング 100％、Ｕ形側溝蓋 10％、暗渠 2％\r\n\r\n" +
                "個別の排水路の流入率は、排水路の設定画面で変更できます。";
            // 
            // sbtnClose
            // 
            this.sbtnClose.Location = new System.Drawing.Point(366, 172);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 1;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // frmBulkInflowRateTips
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 218);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.lblTips);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBulkInflowRateTips";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "流入率について";
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTips;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
    }
}
