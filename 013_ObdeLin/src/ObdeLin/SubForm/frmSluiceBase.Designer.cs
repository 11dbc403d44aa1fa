using DevExpress.Utils ;
using ObdeLin.Class;
using ObdeLin.Data;
namespace ObdeLin.SubForm
{
    partial class frmSluiceBase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpcMainFrame = new DevExpress.XtraEditors.GroupControl();
            this.radgOutflowType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grdOutsideWaterLevel = new SourceGrid.Grid();
            this.ctmSideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit_AllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_UnAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Splitor001 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.txeSluiceHeight = new DevExpress.XtraEditors.TextEdit();
            this.txeSluiceWidth = new DevExpress.XtraEditors.TextEdit();
            this.txeSluiceFloorHeight = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle0006 = new DevExpress.XtraEditors.LabelControl();
            this.lblcTitle0005 = new DevExpress.XtraEditors.LabelControl();
            this.lblcTitle0004 = new DevExpress.XtraEditors.LabelControl();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpcMainFrame)).BeginInit();
            this.grpcMainFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radgOutflowType.Properties)).BeginInit();
            this.ctmSideMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeSluiceHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeSluiceWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeSluiceFloorHeight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpcMainFrame
            // 
            this.grpcMainFrame.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpcMainFrame.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.grpcMainFrame.Appearance.Options.UseBackColor = true;
            this.grpcMainFrame.Appearance.Options.UseFont = true;
            this.grpcMainFrame.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpcMainFrame.AppearanceCaption.Options.UseFont = true;
            this.grpcMainFrame.Controls.Add(this.radgOutflowType);
            this.grpcMainFrame.Controls.Add(this.labelControl1);
            this.grpcMainFrame.Controls.Add(this.grdOutsideWaterLevel);
            this.grpcMainFrame.Controls.Add(this.txeSluiceHeight);
            this.grpcMainFrame.Controls.Add(this.txeSluiceWidth);
            this.grpcMainFrame.Controls.Add(this.txeSluiceFloorHeight);
            this.grpcMainFrame.Controls.Add(this.lblcTitle0006);
            this.grpcMainFrame.Controls.Add(this.lblcTitle0005);
            this.grpcMainFrame.Controls.Add(this.lblcTitle0004);
            this.grpcMainFrame.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpcMainFrame.LookAndFeel.UseWindowsXPTheme = true;
            this.grpcMainFrame.Location = new System.Drawing.Point(8, 3);
            this.grpcMainFrame.Name = "grpcMainFrame";
            this.grpcMainFrame.Size = new System.Drawing.Size(424, 281);
            this.grpcMainFrame.TabIndex = 0;
            this.grpcMainFrame.Text = "樋門施設";
            // 
            // radgOutflowType
            // 
            this.radgOutflowType.Location = new System.Drawing.Point(12, 176);
            this.radgOutflowType.Name = "radgOutflowType";
            this.radgOutflowType.Properties.Appearance.Options.UseTextOptions = true;
            this.radgOutflowType.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radgOutflowType.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radgOutflowType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "域外"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "河道")});
            this.radgOutflowType.Size = new System.Drawing.Size(91, 49);
            this.radgOutflowType.TabIndex = 8;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(12, 159);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(65, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "排出先区分";
            // 
            // grdOutsideWaterLevel
            // 
            this.grdOutsideWaterLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdOutsideWaterLevel.ClipboardMode = ((SourceGrid.ClipboardMode)((((SourceGrid.ClipboardMode.Copy | SourceGrid.ClipboardMode.Cut) 
            | SourceGrid.ClipboardMode.Paste) 
            | SourceGrid.ClipboardMode.Delete)));
            this.grdOutsideWaterLevel.ContextMenuStrip = this.ctmSideMenu;
            this.grdOutsideWaterLevel.EnableSort = true;
            this.grdOutsideWaterLevel.Location = new System.Drawing.Point(135, 29);
            this.grdOutsideWaterLevel.Name = "grdOutsideWaterLevel";
            this.grdOutsideWaterLevel.OptimizeMode = SourceGrid.CellOptimizeMode.ForColumns;
            this.grdOutsideWaterLevel.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grdOutsideWaterLevel.Size = new System.Drawing.Size(279, 242);
            this.grdOutsideWaterLevel.TabIndex = 3;
            this.grdOutsideWaterLevel.TabStop = true;
            this.grdOutsideWaterLevel.ToolTipText = "";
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
            // txeSluiceHeight
            // 
            this.txeSluiceHeight.EditValue = "";
            this.txeSluiceHeight.Location = new System.Drawing.Point(12, 132);
            this.txeSluiceHeight.Name = "txeSluiceHeight";
            this.txeSluiceHeight.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeSluiceHeight.Properties.Appearance.Options.UseFont = true;
            this.txeSluiceHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.txeSluiceHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeSluiceHeight.Properties.Mask.BeepOnError = true;
            this.txeSluiceHeight.Properties.Mask.EditMask = "f3";
            this.txeSluiceHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeSluiceHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeSluiceHeight.Size = new System.Drawing.Size(87, 20);
            this.txeSluiceHeight.TabIndex = 2;
            // 
            // txeSluiceWidth
            // 
            this.txeSluiceWidth.EditValue = "";
            this.txeSluiceWidth.Location = new System.Drawing.Point(12, 87);
            this.txeSluiceWidth.Name = "txeSluiceWidth";
            this.txeSluiceWidth.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeSluiceWidth.Properties.Appearance.Options.UseFont = true;
            this.txeSluiceWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.txeSluiceWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeSluiceWidth.Properties.Mask.BeepOnError = true;
            this.txeSluiceWidth.Properties.Mask.EditMask = "f3";
            this.txeSluiceWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeSluiceWidth.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeSluiceWidth.Size = new System.Drawing.Size(87, 20);
            this.txeSluiceWidth.TabIndex = 1;
            // 
            // txeSluiceFloorHeight
            // 
            this.txeSluiceFloorHeight.EditValue = "";
            this.txeSluiceFloorHeight.Location = new System.Drawing.Point(12, 44);
            this.txeSluiceFloorHeight.Name = "txeSluiceFloorHeight";
            this.txeSluiceFloorHeight.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeSluiceFloorHeight.Properties.Appearance.Options.UseFont = true;
            this.txeSluiceFloorHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.txeSluiceFloorHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeSluiceFloorHeight.Properties.Mask.BeepOnError = true;
            this.txeSluiceFloorHeight.Properties.Mask.EditMask = "f3";
            this.txeSluiceFloorHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeSluiceFloorHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeSluiceFloorHeight.Size = new System.Drawing.Size(87, 20);
            this.txeSluiceFloorHeight.TabIndex = 0;
            // 
            // lblcTitle0006
            // 
            this.lblcTitle0006.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle0006.Location = new System.Drawing.Point(12, 116);
            this.lblcTitle0006.Name = "lblcTitle0006";
            this.lblcTitle0006.Size = new System.Drawing.Size(57, 13);
            this.lblcTitle0006.TabIndex = 0;
            this.lblcTitle0006.Text = "樋門高(m)";
            // 
            // lblcTitle0005
            // 
            this.lblcTitle0005.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle0005.Location = new System.Drawing.Point(12, 71);
            this.lblcTitle0005.Name = "lblcTitle0005";
            this.lblcTitle0005.Size = new System.Drawing.Size(57, 13);
            this.lblcTitle0005.TabIndex = 0;
            this.lblcTitle0005.Text = "樋門幅(m)";
            // 
            // lblcTitle0004
            // 
            this.lblcTitle0004.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle0004.Location = new System.Drawing.Point(12, 29);
            this.lblcTitle0004.Name = "lblcTitle0004";
            this.lblcTitle0004.Size = new System.Drawing.Size(70, 13);
            this.lblcTitle0004.TabIndex = 0;
            this.lblcTitle0004.Text = "樋門敷高(m)";
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(350, 290);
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
            this.sbtnUpdate.Location = new System.Drawing.Point(262, 290);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 1;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // frmSluiceBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 331);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnUpdate);
            this.Controls.Add(this.grpcMainFrame);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FSluiceBase", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FSluiceBase;
            this.Name = "frmSluiceBase";
            this.Text = "樋門施設";
            this.Load += new System.EventHandler(this.frmSluiceBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpcMainFrame)).EndInit();
            this.grpcMainFrame.ResumeLayout(false);
            this.grpcMainFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radgOutflowType.Properties)).EndInit();
            this.ctmSideMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txeSluiceHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeSluiceWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeSluiceFloorHeight.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpcMainFrame;
        private SourceGrid.Grid grdOutsideWaterLevel;
        private DevExpress.XtraEditors.TextEdit txeSluiceHeight;
        private DevExpress.XtraEditors.TextEdit txeSluiceWidth;
        private DevExpress.XtraEditors.TextEdit txeSluiceFloorHeight;
        private DevExpress.XtraEditors.LabelControl lblcTitle0006;
        private DevExpress.XtraEditors.LabelControl lblcTitle0005;
        private DevExpress.XtraEditors.LabelControl lblcTitle0004;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private DevExpress.XtraEditors.RadioGroup radgOutflowType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.ContextMenuStrip ctmSideMenu;
        private System.Windows.Forms.ToolStripMenuItem  tsmiEdit_AllSelect;
        private System.Windows.Forms.ToolStripMenuItem  tsmiEdit_UnAllSelect;
        private System.Windows.Forms.ToolStripSeparator tsmiEdit_Splitor001;
        private System.Windows.Forms.ToolStripMenuItem  tsmiEdit_Copy;
        private System.Windows.Forms.ToolStripMenuItem  tsmiEdit_Paste;
    }
}
