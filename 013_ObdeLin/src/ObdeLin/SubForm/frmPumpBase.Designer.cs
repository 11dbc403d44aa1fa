namespace ObdeLin.SubForm
{
    partial class frmPumpBase
    {
        /// <summary> 必要なデザイナー変数 </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 使用中のリソースをすべてクリーンアップ </summary>
        /// <param name="disposing"> マネージ リソースを破棄する場合は true </param>
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> デザイナー サポートに必要なメソッド </summary>
        private void InitializeComponent () {
            this.components = new System.ComponentModel.Container();
            this.grpcMainFrame = new DevExpress.XtraEditors.GroupControl();
            this.radgOutflowType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grdPumpDisplacement = new SourceGrid.Grid();
            this.ctmSideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit_AllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_UnAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Splitor001 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.radgDrainageClass = new DevExpress.XtraEditors.RadioGroup();
            this.txePumpDisplacement = new DevExpress.XtraEditors.TextEdit();
            this.lblTitme1004 = new DevExpress.XtraEditors.LabelControl();
            this.lblTitme1001 = new DevExpress.XtraEditors.LabelControl();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpcMainFrame)).BeginInit();
            this.grpcMainFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radgOutflowType.Properties)).BeginInit();
            this.ctmSideMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radgDrainageClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpDisplacement.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpcMainFrame
            // 
            this.grpcMainFrame.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.grpcMainFrame.Appearance.Options.UseFont = true;
            this.grpcMainFrame.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpcMainFrame.AppearanceCaption.Options.UseFont = true;
            this.grpcMainFrame.Controls.Add(this.radgOutflowType);
            this.grpcMainFrame.Controls.Add(this.labelControl1);
            this.grpcMainFrame.Controls.Add(this.grdPumpDisplacement);
            this.grpcMainFrame.Controls.Add(this.radgDrainageClass);
            this.grpcMainFrame.Controls.Add(this.txePumpDisplacement);
            this.grpcMainFrame.Controls.Add(this.lblTitme1004);
            this.grpcMainFrame.Controls.Add(this.lblTitme1001);
            this.grpcMainFrame.Location = new System.Drawing.Point(12, 3);
            this.grpcMainFrame.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpcMainFrame.LookAndFeel.UseWindowsXPTheme = true;
            this.grpcMainFrame.Name = "grpcMainFrame";
            this.grpcMainFrame.Size = new System.Drawing.Size(421, 279);
            this.grpcMainFrame.TabIndex = 0;
            this.grpcMainFrame.Text = "ポンプ施設";
            // 
            // radgOutflowType
            // 
            this.radgOutflowType.Location = new System.Drawing.Point(12, 170);
            this.radgOutflowType.Name = "radgOutflowType";
            this.radgOutflowType.Properties.Appearance.Options.UseTextOptions = true;
            this.radgOutflowType.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radgOutflowType.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radgOutflowType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "域外"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "河道")});
            this.radgOutflowType.Size = new System.Drawing.Size(91, 49);
            this.radgOutflowType.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(12, 153);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(65, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "排出先区分";
            // 
            // grdPumpDisplacement
            // 
            this.grdPumpDisplacement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdPumpDisplacement.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.grdPumpDisplacement.ContextMenuStrip = this.ctmSideMenu;
            this.grdPumpDisplacement.Enabled = false;
            this.grdPumpDisplacement.EnableSort = true;
            this.grdPumpDisplacement.Location = new System.Drawing.Point(135, 25);
            this.grdPumpDisplacement.Name = "grdPumpDisplacement";
            this.grdPumpDisplacement.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdPumpDisplacement.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grdPumpDisplacement.Size = new System.Drawing.Size(279, 242);
            this.grdPumpDisplacement.TabIndex = 2;
            this.grdPumpDisplacement.TabStop = true;
            this.grdPumpDisplacement.ToolTipText = "";
            // 
            // ctmSideMenu
            // 
            this.ctmSideMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEdit_AllSelect,
            this.tsmiEdit_UnAllSelect,
            this.tsmiEdit_Splitor001,
            this.tsmiEdit_Copy,
            this.tsmiEdit_Paste});
            this.ctmSideMenu.Name = "ctmSideMenu";
            this.ctmSideMenu.Size = new System.Drawing.Size(125, 98);
            // 
            // tsmiEdit_AllSelect
            // 
            this.tsmiEdit_AllSelect.Name = "tsmiEdit_AllSelect";
            this.tsmiEdit_AllSelect.Size = new System.Drawing.Size(124, 22);
            this.tsmiEdit_AllSelect.Text = "全選択";
            this.tsmiEdit_AllSelect.Click += new System.EventHandler(this.tsmiEdit_AllSelect_Click);
            // 
            // tsmiEdit_UnAllSelect
            // 
            this.tsmiEdit_UnAllSelect.Name = "tsmiEdit_UnAllSelect";
            this.tsmiEdit_UnAllSelect.Size = new System.Drawing.Size(124, 22);
            this.tsmiEdit_UnAllSelect.Text = "選択解除";
            this.tsmiEdit_UnAllSelect.Click += new System.EventHandler(this.tsmiEdit_UnAllSelect_Click);
            // 
            // tsmiEdit_Splitor001
            // 
            this.tsmiEdit_Splitor001.Name = "tsmiEdit_Splitor001";
            this.tsmiEdit_Splitor001.Size = new System.Drawing.Size(121, 6);
            // 
            // tsmiEdit_Copy
            // 
            this.tsmiEdit_Copy.Name = "tsmiEdit_Copy";
            this.tsmiEdit_Copy.Size = new System.Drawing.Size(124, 22);
            this.tsmiEdit_Copy.Text = "コピー";
            this.tsmiEdit_Copy.Click += new System.EventHandler(this.tsmiEdit_Copy_Click);
            // 
            // tsmiEdit_Paste
            // 
            this.tsmiEdit_Paste.Name = "tsmiEdit_Paste";
            this.tsmiEdit_Paste.Size = new System.Drawing.Size(124, 22);
            this.tsmiEdit_Paste.Text = "貼り付け";
            this.tsmiEdit_Paste.Click += new System.EventHandler(this.tsmiEdit_Paste_Click);
            // 
            // radgDrainageClass
            // 
            this.radgDrainageClass.Location = new System.Drawing.Point(12, 45);
            this.radgDrainageClass.Name = "radgDrainageClass";
            this.radgDrainageClass.Properties.Appearance.Options.UseTextOptions = true;
            this.radgDrainageClass.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radgDrainageClass.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radgDrainageClass.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "一定排水量"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "時系列")});
            this.radgDrainageClass.Size = new System.Drawing.Size(91, 49);
            this.radgDrainageClass.TabIndex = 0;
            this.radgDrainageClass.SelectedIndexChanged += new System.EventHandler(this.radgDrainageClass_SelectedIndexChanged);
            // 
            // txePumpDisplacement
            // 
            this.txePumpDisplacement.EditValue = "";
            this.txePumpDisplacement.Location = new System.Drawing.Point(12, 121);
            this.txePumpDisplacement.Name = "txePumpDisplacement";
            this.txePumpDisplacement.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txePumpDisplacement.Properties.Appearance.Options.UseFont = true;
            this.txePumpDisplacement.Properties.Appearance.Options.UseTextOptions = true;
            this.txePumpDisplacement.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txePumpDisplacement.Properties.Mask.BeepOnError = true;
            this.txePumpDisplacement.Properties.Mask.EditMask = "f3";
            this.txePumpDisplacement.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePumpDisplacement.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txePumpDisplacement.Size = new System.Drawing.Size(91, 20);
            this.txePumpDisplacement.TabIndex = 1;
            // 
            // lblTitme1004
            // 
            this.lblTitme1004.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitme1004.Location = new System.Drawing.Point(12, 105);
            this.lblTitme1004.Name = "lblTitme1004";
            this.lblTitme1004.Size = new System.Drawing.Size(108, 13);
            this.lblTitme1004.TabIndex = 0;
            this.lblTitme1004.Text = "ポンプ排水量(m3/s)";
            // 
            // lblTitme1001
            // 
            this.lblTitme1001.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitme1001.Location = new System.Drawing.Point(12, 28);
            this.lblTitme1001.Name = "lblTitme1001";
            this.lblTitme1001.Size = new System.Drawing.Size(52, 13);
            this.lblTitme1001.TabIndex = 0;
            this.lblTitme1001.Text = "排水区分";
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(351, 288);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 2;
            this.sbtnCancel.Text = "キャンセル";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnUpdate.Appearance.Options.UseFont = true;
            this.sbtnUpdate.Location = new System.Drawing.Point(263, 288);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 1;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // frmPumpBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 330);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnUpdate);
            this.Controls.Add(this.grpcMainFrame);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FPumpBase", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FPumpBase;
            this.Name = "frmPumpBase";
            this.Text = "ポンプ施設";
            this.Load += new System.EventHandler(this.frmPumpBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpcMainFrame)).EndInit();
            this.grpcMainFrame.ResumeLayout(false);
            this.grpcMainFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radgOutflowType.Properties)).EndInit();
            this.ctmSideMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radgDrainageClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpDisplacement.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpcMainFrame;
        private SourceGrid.Grid grdPumpDisplacement;
        private DevExpress.XtraEditors.TextEdit txePumpDisplacement;
        private DevExpress.XtraEditors.RadioGroup radgDrainageClass;
        private DevExpress.XtraEditors.LabelControl lblTitme1004;
        private DevExpress.XtraEditors.LabelControl lblTitme1001;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private DevExpress.XtraEditors.RadioGroup radgOutflowType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.ContextMenuStrip ctmSideMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_AllSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_UnAllSelect;
        private System.Windows.Forms.ToolStripSeparator tsmiEdit_Splitor001;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Copy;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Paste;
    }
}
