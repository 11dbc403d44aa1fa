namespace ObdeLin.SubForm
{
    partial class frmAviOptions
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.spnPlaytime = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblFrameRate = new DevExpress.XtraEditors.LabelControl();
            this.lblFrameCount = new DevExpress.XtraEditors.LabelControl();
            this.FileExportClass = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.IsPlayMoveFileState = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPlaytime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileExportClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsPlayMoveFileState.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbtnCancel.Location = new System.Drawing.Point(162, 151);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 7;
            this.sbtnCancel.Text = "キャンセル";
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnUpdate.Appearance.Options.UseFont = true;
            this.sbtnUpdate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbtnUpdate.Location = new System.Drawing.Point(74, 151);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 6;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            //
            // labelControl5
            //
            this.labelControl5.Location = new System.Drawing.Point(12, 60);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(132, 14);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "1秒間に描画するフレーム数";
            //
            // spnPlaytime
            //
            this.spnPlaytime.EditValue = new decimal(new int[] {
            ((int)(((uint)(0)))),
            ((int)(((uint)(0)))),
            ((int)(((uint)(0)))),
            ((int)(((uint)(0))))});
            this.spnPlaytime.Location = new System.Drawing.Point(152, 32);
            this.spnPlaytime.Name = "spnPlaytime";
            this.spnPlaytime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnPlaytime.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spnPlaytime.Size = new System.Drawing.Size(54, 20);
            this.spnPlaytime.TabIndex = 34;
            this.spnPlaytime.EditValueChanged += new System.EventHandler(this.spnPlaytime_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Location = new System.Drawing.Point(12, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 14);
            this.labelControl2.TabIndex = 35;
            this.labelControl2.Text = "再生時間（秒）";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(49, 14);
            this.labelControl1.TabIndex = 36;
            this.labelControl1.Text = "フレーム数";
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.Location = new System.Drawing.Point(158, 60);
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.Size = new System.Drawing.Size(28, 14);
            this.lblFrameRate.TabIndex = 37;
            this.lblFrameRate.Text = "9999";
            // 
            // lblFrameCount
            // 
            this.lblFrameCount.Location = new System.Drawing.Point(158, 12);
            this.lblFrameCount.Name = "lblFrameCount";
            this.lblFrameCount.Size = new System.Drawing.Size(28, 14);
            this.lblFrameCount.TabIndex = 38;
            this.lblFrameCount.Text = "9999";
            // 
            // FileExportClass
            //
            this.FileExportClass.Location = new System.Drawing.Point(88, 80);
            this.FileExportClass.Name = "FileExportClass";
            this.FileExportClass.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "AVI"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "MP4")});
            this.FileExportClass.Size = new System.Drawing.Size(122, 28);
            this.FileExportClass.TabIndex = 39;
            this.FileExportClass.SelectedIndexChanged += new System.EventHandler(this.FileExportClass_SelectedIndexChanged);
            //
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 88);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 36;
            this.labelControl3.Text = "出力形式";
            //
            // IsPlayMoveFileState
            //
            this.IsPlayMoveFileState.EditValue = true;
            this.IsPlayMoveFileState.Location = new System.Drawing.Point(88, 114);
            this.IsPlayMoveFileState.Name = "IsPlayMoveFileState";
            this.IsPlayMoveFileState.Properties.Caption = "出力したファイルを再生する";
            this.IsPlayMoveFileState.Size = new System.Drawing.Size(156, 19);
            this.IsPlayMoveFileState.TabIndex = 40;
            // 
            // frmAviOptions
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 197);
            this.Controls.Add(this.IsPlayMoveFileState);
            this.Controls.Add(this.FileExportClass);
            this.Controls.Add(this.lblFrameCount);
            this.Controls.Add(this.lblFrameRate);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.spnPlaytime);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnUpdate);
            this.Name = "frmAviOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "動画ファイルの設定";
            this.Load += new System.EventHandler(this.frmAviOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spnPlaytime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileExportClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsPlayMoveFileState.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit spnPlaytime;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblFrameRate;
        private DevExpress.XtraEditors.LabelControl lblFrameCount;
        private DevExpress.XtraEditors.RadioGroup FileExportClass;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit IsPlayMoveFileState;
    }
}
