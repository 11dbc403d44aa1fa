namespace ObdeLin.SubForm
{
    partial class frmMeshDrainSet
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
            this.lblcTitle0001 = new DevExpress.XtraEditors.LabelControl();
            this.txeManHoleNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle0002 = new DevExpress.XtraEditors.LabelControl();
            this.sbtnManHoleSelect = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnMeshSelectStart = new DevExpress.XtraEditors.SimpleButton();
            this.pnlcFrame = new DevExpress.XtraEditors.PanelControl();
            this.sbtnUpdateDrainWard = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txeManHoleNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlcFrame)).BeginInit();
            this.pnlcFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblcTitle0001
            // 
            this.lblcTitle0001.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle0001.Appearance.Options.UseFont = true;
            this.lblcTitle0001.Location = new System.Drawing.Point(22, 24);
            this.lblcTitle0001.Name = "lblcTitle0001";
            this.lblcTitle0001.Size = new System.Drawing.Size(120, 13);
            this.lblcTitle0001.TabIndex = 0;
            this.lblcTitle0001.Text = "１．集水先人孔の設定";
            // 
            // txeManHoleNumber
            // 
            this.txeManHoleNumber.EditValue = "";
            this.txeManHoleNumber.Location = new System.Drawing.Point(36, 43);
            this.txeManHoleNumber.Name = "txeManHoleNumber";
            this.txeManHoleNumber.Properties.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.txeManHoleNumber.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeManHoleNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txeManHoleNumber.Properties.Appearance.Options.UseFont = true;
            this.txeManHoleNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txeManHoleNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeManHoleNumber.Properties.Mask.EditMask = "f0";
            this.txeManHoleNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeManHoleNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeManHoleNumber.Properties.ReadOnly = true;
            this.txeManHoleNumber.Size = new System.Drawing.Size(65, 19);
            this.txeManHoleNumber.TabIndex = 0;
            // 
            // lblcTitle0002
            // 
            this.lblcTitle0002.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle0002.Appearance.Options.UseFont = true;
            this.lblcTitle0002.Location = new System.Drawing.Point(22, 78);
            this.lblcTitle0002.Name = "lblcTitle0002";
            this.lblcTitle0002.Size = new System.Drawing.Size(92, 13);
            this.lblcTitle0002.TabIndex = 0;
            this.lblcTitle0002.Text = "２．メッシュの設定";
            // 
            // sbtnManHoleSelect
            // 
            this.sbtnManHoleSelect.Location = new System.Drawing.Point(102, 43);
            this.sbtnManHoleSelect.Name = "sbtnManHoleSelect";
            this.sbtnManHoleSelect.Size = new System.Drawing.Size(22, 20);
            this.sbtnManHoleSelect.TabIndex = 1;
            this.sbtnManHoleSelect.Text = "..";
            this.sbtnManHoleSelect.Click += new System.EventHandler(this.sbtnManHoleSelect_Click);
            // 
            // sbtnMeshSelectStart
            // 
            this.sbtnMeshSelectStart.Location = new System.Drawing.Point(36, 97);
            this.sbtnMeshSelectStart.Name = "sbtnMeshSelectStart";
            this.sbtnMeshSelectStart.Size = new System.Drawing.Size(88, 34);
            this.sbtnMeshSelectStart.TabIndex = 2;
            this.sbtnMeshSelectStart.Text = "メッシュを選択";
            this.sbtnMeshSelectStart.Click += new System.EventHandler(this.sbtnMeshSelectStart_Click);
            // 
            // pnlcFrame
            // 
            this.pnlcFrame.Controls.Add(this.txeManHoleNumber);
            this.pnlcFrame.Controls.Add(this.lblcTitle0001);
            this.pnlcFrame.Controls.Add(this.sbtnUpdateDrainWard);
            this.pnlcFrame.Controls.Add(this.sbtnMeshSelectStart);
            this.pnlcFrame.Controls.Add(this.lblcTitle0002);
            this.pnlcFrame.Controls.Add(this.sbtnManHoleSelect);
            this.pnlcFrame.Location = new System.Drawing.Point(12, 12);
            this.pnlcFrame.Name = "pnlcFrame";
            this.pnlcFrame.Size = new System.Drawing.Size(168, 198);
            this.pnlcFrame.TabIndex = 0;
            // 
            // sbtnUpdateDrainWard
            // 
            this.sbtnUpdateDrainWard.Location = new System.Drawing.Point(22, 150);
            this.sbtnUpdateDrainWard.Name = "sbtnUpdateDrainWard";
            this.sbtnUpdateDrainWard.Size = new System.Drawing.Size(120, 34);
            this.sbtnUpdateDrainWard.TabIndex = 3;
            this.sbtnUpdateDrainWard.Text = "メッシュに設定";
            this.sbtnUpdateDrainWard.Click += new System.EventHandler(this.sbtnUpdateDrainWard_Click);
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Location = new System.Drawing.Point(98, 216);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 1;
            this.sbtnCancel.Text = "戻る";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // frmMeshDrainSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(195, 260);
            this.Controls.Add(this.pnlcFrame);
            this.Controls.Add(this.sbtnCancel);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FMeshDrainWard", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FMeshDrainWard;
            this.Name = "frmMeshDrainSet";
            this.Text = "メッシュ排水区設定";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmMeshSewerSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txeManHoleNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlcFrame)).EndInit();
            this.pnlcFrame.ResumeLayout(false);
            this.pnlcFrame.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblcTitle0001;
        private DevExpress.XtraEditors.TextEdit txeManHoleNumber;
        private DevExpress.XtraEditors.LabelControl lblcTitle0002;
        private DevExpress.XtraEditors.SimpleButton sbtnManHoleSelect;
        private DevExpress.XtraEditors.SimpleButton sbtnMeshSelectStart;
        private DevExpress.XtraEditors.PanelControl pnlcFrame;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdateDrainWard;
    }
}
