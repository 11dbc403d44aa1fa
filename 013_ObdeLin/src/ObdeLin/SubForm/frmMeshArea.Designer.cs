namespace ObdeLin.SubForm
{
    partial class frmMeshArea
    {
        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spneXCount = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spneYCount = new DevExpress.XtraEditors.SpinEdit();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spneXCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spneYCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 21);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(76, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "X方向メッシュ数";
            // 
            // spneXCount
            // 
            this.spneXCount.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spneXCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.spneXCount.Location = new System.Drawing.Point(94, 18);
            this.spneXCount.Name = "spneXCount";
            this.spneXCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spneXCount.Properties.IsFloatValue = false;
            this.spneXCount.Properties.Mask.EditMask = "N00";
            this.spneXCount.Properties.MaxLength = 4;
            this.spneXCount.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spneXCount.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spneXCount.Size = new System.Drawing.Size(63, 20);
            this.spneXCount.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(169, 21);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Y方向メッシュ数";
            // 
            // spneYCount
            // 
            this.spneYCount.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spneYCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.spneYCount.Location = new System.Drawing.Point(252, 18);
            this.spneYCount.Name = "spneYCount";
            this.spneYCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spneYCount.Properties.IsFloatValue = false;
            this.spneYCount.Properties.Mask.EditMask = "N00";
            this.spneYCount.Properties.MaxLength = 4;
            this.spneYCount.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spneYCount.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spneYCount.Size = new System.Drawing.Size(63, 20);
            this.spneYCount.TabIndex = 3;
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(234, 54);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 6;
            this.sbtnCancel.Text = "キャンセル";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnUpdate.Appearance.Options.UseFont = true;
            this.sbtnUpdate.Location = new System.Drawing.Point(146, 54);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 5;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // frmMeshArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 100);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnUpdate);
            this.Controls.Add(this.spneYCount);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.spneXCount);
            this.Controls.Add(this.labelControl1);
            this.Name = "frmMeshArea";
            this.Text = "メッシュ作成";
            this.Load += new System.EventHandler(this.frmMeshArea_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spneXCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spneYCount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spneXCount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spneYCount;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
    }
}
