namespace ObdeLin.SubForm
{
    partial class frmRiverChannelSection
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.grdRiverSection = new SourceGrid.Grid();
            this.lblcTitle0000 = new DevExpress.XtraEditors.LabelControl();
            this.speInserRowCount = new DevExpress.XtraEditors.SpinEdit();
            this.sbtnRemoveRow = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnInsertUpperNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnInsertBottomNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.pnlcFrame = new DevExpress.XtraEditors.PanelControl();
            this.sbtnInitRiverSecChars = new DevExpress.XtraEditors.SimpleButton();
            this.chkeShowAnotherRecord = new DevExpress.XtraEditors.CheckEdit();
            this.chkeUseIdLock = new DevExpress.XtraEditors.CheckEdit();
            this.radgInputType = new DevExpress.XtraEditors.RadioGroup();
            this.btnShowModel = new System.Windows.Forms.Button();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.speInserRowCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlcFrame)).BeginInit();
            this.pnlcFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkeShowAnotherRecord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeUseIdLock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radgInputType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grdRiverSection
            // 
            this.grdRiverSection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdRiverSection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdRiverSection.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.grdRiverSection.EnableSort = true;
            this.grdRiverSection.Location = new System.Drawing.Point(5, 5);
            this.grdRiverSection.Name = "grdRiverSection";
            this.grdRiverSection.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdRiverSection.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grdRiverSection.Size = new System.Drawing.Size(1015, 266);
            this.grdRiverSection.TabIndex = 22;
            this.grdRiverSection.TabStop = true;
            this.grdRiverSection.ToolTipText = "";
            // 
            // lblcTitle0000
            // 
            this.lblcTitle0000.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblcTitle0000.Location = new System.Drawing.Point(630, 282);
            this.lblcTitle0000.Name = "lblcTitle0000";
            this.lblcTitle0000.Size = new System.Drawing.Size(48, 14);
            this.lblcTitle0000.TabIndex = 27;
            this.lblcTitle0000.Text = "行挿入数";
            // 
            // speInserRowCount
            // 
            this.speInserRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.speInserRowCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speInserRowCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.speInserRowCount.Location = new System.Drawing.Point(684, 280);
            this.speInserRowCount.Name = "speInserRowCount";
            this.speInserRowCount.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.speInserRowCount.Properties.Appearance.Options.UseFont = true;
            this.speInserRowCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speInserRowCount.Properties.DisplayFormat.FormatString = "f0";
            this.speInserRowCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.speInserRowCount.Properties.EditFormat.FormatString = "f0";
            this.speInserRowCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.speInserRowCount.Properties.Mask.EditMask = "f0";
            this.speInserRowCount.Properties.MaxLength = 4;
            this.speInserRowCount.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.speInserRowCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speInserRowCount.Size = new System.Drawing.Size(66, 20);
            this.speInserRowCount.TabIndex = 28;
            this.speInserRowCount.ToolTip = "行挿入時の追加行数を設定します。";
            // 
            // sbtnRemoveRow
            // 
            this.sbtnRemoveRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnRemoveRow.Location = new System.Drawing.Point(945, 278);
            this.sbtnRemoveRow.Name = "sbtnRemoveRow";
            this.sbtnRemoveRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnRemoveRow.TabIndex = 31;
            this.sbtnRemoveRow.Text = "削除";
            this.sbtnRemoveRow.ToolTip = "指定された範囲の行を削除します。";
            this.sbtnRemoveRow.Click += new System.EventHandler(this.sbtnRemoveRow_Click);
            // 
            // sbtnInsertUpperNewRow
            // 
            this.sbtnInsertUpperNewRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnInsertUpperNewRow.Location = new System.Drawing.Point(767, 278);
            this.sbtnInsertUpperNewRow.Name = "sbtnInsertUpperNewRow";
            this.sbtnInsertUpperNewRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnInsertUpperNewRow.TabIndex = 29;
            this.sbtnInsertUpperNewRow.Tag = "0";
            this.sbtnInsertUpperNewRow.Text = "上に行挿入";
            this.sbtnInsertUpperNewRow.ToolTip = "指定行の上に新規行を挿入します。";
            this.sbtnInsertUpperNewRow.Click += new System.EventHandler(this.sbtnInsertNewRow_Click);
            // 
            // sbtnInsertBottomNewRow
            // 
            this.sbtnInsertBottomNewRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnInsertBottomNewRow.Location = new System.Drawing.Point(848, 278);
            this.sbtnInsertBottomNewRow.Name = "sbtnInsertBottomNewRow";
            this.sbtnInsertBottomNewRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnInsertBottomNewRow.TabIndex = 30;
            this.sbtnInsertBottomNewRow.Tag = "1";
            this.sbtnInsertBottomNewRow.Text = "下に行挿入";
            this.sbtnInsertBottomNewRow.ToolTip = "指定行の下に新規行を挿入します。";
            this.sbtnInsertBottomNewRow.Click += new System.EventHandler(this.sbtnInsertNewRow_Click);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnClose.Appearance.Options.UseFont = true;
            this.sbtnClose.Location = new System.Drawing.Point(957, 330);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 26;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // pnlcFrame
            // 
            this.pnlcFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlcFrame.Controls.Add(this.sbtnInitRiverSecChars);
            this.pnlcFrame.Controls.Add(this.chkeShowAnotherRecord);
            this.pnlcFrame.Controls.Add(this.chkeUseIdLock);
            this.pnlcFrame.Controls.Add(this.grdRiverSection);
            this.pnlcFrame.Controls.Add(this.lblcTitle0000);
            this.pnlcFrame.Controls.Add(this.sbtnRemoveRow);
            this.pnlcFrame.Controls.Add(this.speInserRowCount);
            this.pnlcFrame.Controls.Add(this.sbtnInsertBottomNewRow);
            this.pnlcFrame.Controls.Add(this.sbtnInsertUpperNewRow);
            this.pnlcFrame.Location = new System.Drawing.Point(12, 12);
            this.pnlcFrame.Name = "pnlcFrame";
            this.pnlcFrame.Size = new System.Drawing.Size(1030, 312);
            this.pnlcFrame.TabIndex = 32;
            // 
            // sbtnInitRiverSecChars
            // 
            this.sbtnInitRiverSecChars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnInitRiverSecChars.Location = new System.Drawing.Point(487, 280);
            this.sbtnInitRiverSecChars.Name = "sbtnInitRiverSecChars";
            this.sbtnInitRiverSecChars.Size = new System.Drawing.Size(116, 19);
            this.sbtnInitRiverSecChars.TabIndex = 36;
            this.sbtnInitRiverSecChars.Tag = "0";
            this.sbtnInitRiverSecChars.Text = "断面特性の初期化";
            this.sbtnInitRiverSecChars.ToolTip = "河道断面特性の初期化";
            this.sbtnInitRiverSecChars.Click += new System.EventHandler(this.sbtnInitRiverSecChars_Click);
            // 
            // chkeShowAnotherRecord
            // 
            this.chkeShowAnotherRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkeShowAnotherRecord.Location = new System.Drawing.Point(89, 281);
            this.chkeShowAnotherRecord.Name = "chkeShowAnotherRecord";
            this.chkeShowAnotherRecord.Properties.Caption = "他の河道断面を表示する";
            this.chkeShowAnotherRecord.Size = new System.Drawing.Size(156, 19);
            this.chkeShowAnotherRecord.TabIndex = 34;
            this.chkeShowAnotherRecord.CheckedChanged += new System.EventHandler(this.chkeShowAnotherRecord_CheckedChanged);
            // 
            // chkeUseIdLock
            // 
            this.chkeUseIdLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkeUseIdLock.EditValue = true;
            this.chkeUseIdLock.Location = new System.Drawing.Point(5, 281);
            this.chkeUseIdLock.Name = "chkeUseIdLock";
            this.chkeUseIdLock.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkeUseIdLock.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chkeUseIdLock.Properties.Appearance.Options.UseFont = true;
            this.chkeUseIdLock.Properties.Appearance.Options.UseForeColor = true;
            this.chkeUseIdLock.Properties.Caption = "ID列固定";
            this.chkeUseIdLock.Size = new System.Drawing.Size(92, 19);
            this.chkeUseIdLock.TabIndex = 33;
            this.chkeUseIdLock.CheckStateChanged += new System.EventHandler(this.chkeUseIdLock_CheckStateChanged);
            // 
            // radgInputType
            // 
            this.radgInputType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radgInputType.EditValue = 1D;
            this.radgInputType.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.radgInputType.Location = new System.Drawing.Point(119, 333);
            this.radgInputType.Name = "radgInputType";
            this.radgInputType.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radgInputType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0D, "直接入力"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1D, " 勾配を1/5000として等流水位を与える")});
            this.radgInputType.Size = new System.Drawing.Size(448, 27);
            this.radgInputType.TabIndex = 33;
            this.radgInputType.SelectedIndexChanged += new System.EventHandler(this.radgInputType_SelectedIndexChanged);
            // 
            // btnShowModel
            // 
            this.btnShowModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowModel.BackColor = System.Drawing.Color.Transparent;
            this.btnShowModel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnShowModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowModel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnShowModel.Location = new System.Drawing.Point(577, 333);
            this.btnShowModel.Name = "btnShowModel";
            this.btnShowModel.Size = new System.Drawing.Size(92, 27);
            this.btnShowModel.TabIndex = 34;
            this.btnShowModel.Text = "モデル図の表示";
            this.btnShowModel.UseVisualStyleBackColor = false;
            this.btnShowModel.Click += new System.EventHandler(this.btnShowModel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(12, 339);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(100, 14);
            this.labelControl1.TabIndex = 35;
            this.labelControl1.Text = "初期水位 入力方法";
            // 
            // frmRiverChannelSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 374);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnShowModel);
            this.Controls.Add(this.radgInputType);
            this.Controls.Add(this.pnlcFrame);
            this.Controls.Add(this.sbtnClose);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FRiverChSec", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Location = global::ObdeLin.Properties.Settings.Default.FRiverChSec;
            this.Name = "frmRiverChannelSection";
            this.Text = "河道断面";
            this.Load += new System.EventHandler(this.frmRiverChannelSection_Load);
            this.VisibleChanged += new System.EventHandler(this.frmRiverChannelSection_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.speInserRowCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlcFrame)).EndInit();
            this.pnlcFrame.ResumeLayout(false);
            this.pnlcFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkeShowAnotherRecord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeUseIdLock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radgInputType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SourceGrid.Grid grdRiverSection;
        private DevExpress.XtraEditors.LabelControl lblcTitle0000;
        private DevExpress.XtraEditors.SpinEdit speInserRowCount;
        private DevExpress.XtraEditors.SimpleButton sbtnRemoveRow;
        private DevExpress.XtraEditors.SimpleButton sbtnInsertUpperNewRow;
        private DevExpress.XtraEditors.SimpleButton sbtnInsertBottomNewRow;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
        private DevExpress.XtraEditors.PanelControl pnlcFrame;
        private DevExpress.XtraEditors.CheckEdit chkeUseIdLock;
        private DevExpress.XtraEditors.RadioGroup radgInputType;
        private DevExpress.XtraEditors.CheckEdit chkeShowAnotherRecord;
        private System.Windows.Forms.Button btnShowModel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton sbtnInitRiverSecChars;
    }
}
