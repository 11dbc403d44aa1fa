namespace ObdeLin.SubForm
{
	partial class frmDrainageWardSelect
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

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.lblcTitle0001 = new DevExpress.XtraEditors.LabelControl();
			this.cmbeDrainageWard = new DevExpress.XtraEditors.ComboBoxEdit();
			this.pnlcDrainageWard = new DevExpress.XtraEditors.PanelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.cmbeDrainageWard.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlcDrainageWard)).BeginInit();
			this.pnlcDrainageWard.SuspendLayout();
			this.SuspendLayout();
			// 
			// sbtnCancel
			// 
			this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sbtnCancel.Appearance.Options.UseFont = true;
			this.sbtnCancel.Location = new System.Drawing.Point(112, 91);
			this.sbtnCancel.Name = "sbtnCancel";
			this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
			this.sbtnCancel.TabIndex = 29;
			this.sbtnCancel.Text = "戻る";
			this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
			// 
			// lblcTitle0001
			// 
			this.lblcTitle0001.Location = new System.Drawing.Point(14, 17);
			this.lblcTitle0001.Name = "lblcTitle0001";
			this.lblcTitle0001.Size = new System.Drawing.Size(60, 14);
			this.lblcTitle0001.TabIndex = 30;
			this.lblcTitle0001.Text = "排水区番号";
			// 
			// cmbeDrainageWard
			// 
			this.cmbeDrainageWard.Location = new System.Drawing.Point(57, 37);
			this.cmbeDrainageWard.Name = "cmbeDrainageWard";
			this.cmbeDrainageWard.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.cmbeDrainageWard.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbeDrainageWard.Properties.Appearance.Options.UseFont = true;
			this.cmbeDrainageWard.Properties.Appearance.Options.UseTextOptions = true;
			this.cmbeDrainageWard.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.cmbeDrainageWard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbeDrainageWard.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbeDrainageWard.Size = new System.Drawing.Size(88, 19);
			this.cmbeDrainageWard.TabIndex = 31;
			this.cmbeDrainageWard.SelectedIndexChanged += new System.EventHandler(this.cmbeDrainageWard_SelectedIndexChanged);
			// 
			// pnlcDrainageWard
			// 
			this.pnlcDrainageWard.Controls.Add(this.cmbeDrainageWard);
			this.pnlcDrainageWard.Controls.Add(this.lblcTitle0001);
			this.pnlcDrainageWard.Location = new System.Drawing.Point(12, 12);
			this.pnlcDrainageWard.Name = "pnlcDrainageWard";
			this.pnlcDrainageWard.Size = new System.Drawing.Size(182, 73);
			this.pnlcDrainageWard.TabIndex = 32;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(12, 91);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(190, 25);
			this.labelControl1.TabIndex = 30;
			this.labelControl1.Text = "この画面は未使用です";
			// 
			// frmDrainageWardSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(211, 139);
			this.Controls.Add(this.pnlcDrainageWard);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.sbtnCancel);
			this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FDrainWardSelect", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Location = global::ObdeLin.Properties.Settings.Default.FDrainWardSelect;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDrainageWardSelect";
			this.Text = "排水区選択";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.cmbeDrainageWard.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlcDrainageWard)).EndInit();
			this.pnlcDrainageWard.ResumeLayout(false);
			this.pnlcDrainageWard.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton sbtnCancel;
		private DevExpress.XtraEditors.LabelControl lblcTitle0001;
		private DevExpress.XtraEditors.ComboBoxEdit cmbeDrainageWard;
		private DevExpress.XtraEditors.PanelControl pnlcDrainageWard;
		private DevExpress.XtraEditors.LabelControl labelControl1;
	}
}
