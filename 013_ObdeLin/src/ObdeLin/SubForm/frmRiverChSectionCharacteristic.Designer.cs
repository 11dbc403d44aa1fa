namespace ObdeLin.SubForm
{
    partial class frmRiverChSectionCharacteristic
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
            this.grdRiverSectionChar = new SourceGrid.Grid();
            this.pnlcFrame = new DevExpress.XtraEditors.PanelControl();
            this.chkeShowAnotherRecord = new DevExpress.XtraEditors.CheckEdit();
            this.lblcTitle0000 = new DevExpress.XtraEditors.LabelControl();
            this.sbtnRemoveRow = new DevExpress.XtraEditors.SimpleButton();
            this.speInserRowCount = new DevExpress.XtraEditors.SpinEdit();
            this.sbtnInsertBottomNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnInsertUpperNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnShowModel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pnlcFrame)).BeginInit();
            this.pnlcFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkeShowAnotherRecord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speInserRowCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grdRiverSectionChar
            // 
            this.grdRiverSectionChar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdRiverSectionChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdRiverSectionChar.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.grdRiverSectionChar.EnableSort = true;
            this.grdRiverSectionChar.Location = new System.Drawing.Point(5, 5);
            this.grdRiverSectionChar.Name = "grdRiverSectionChar";
            this.grdRiverSectionChar.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdRiverSectionChar.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grdRiverSectionChar.Size = new System.Drawing.Size(763, 268);
            this.grdRiverSectionChar.TabIndex = 25;
            this.grdRiverSectionChar.TabStop = true;
            this.grdRiverSectionChar.ToolTipText = "";
            // 
            // pnlcFrame
            // 
            this.pnlcFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlcFrame.Controls.Add(this.chkeShowAnotherRecord);
            this.pnlcFrame.Controls.Add(this.lblcTitle0000);
            this.pnlcFrame.Controls.Add(this.grdRiverSectionChar);
            this.pnlcFrame.Controls.Add(this.sbtnRemoveRow);
            this.pnlcFrame.Controls.Add(this.speInserRowCount);
            this.pnlcFrame.Controls.Add(this.sbtnInsertBottomNewRow);
            this.pnlcFrame.Controls.Add(this.sbtnInsertUpperNewRow);
            this.pnlcFrame.Location = new System.Drawing.Point(12, 12);
            this.pnlcFrame.Name = "pnlcFrame";
            this.pnlcFrame.Size = new System.Drawing.Size(781, 314);
            this.pnlcFrame.TabIndex = 33;
            // 
            // chkeShowAnotherRecord
            // 
            this.chkeShowAnotherRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkeShowAnotherRecord.Location = new System.Drawing.Point(5, 284);
            this.chkeShowAnotherRecord.Name = "chkeShowAnotherRecord";
            this.chkeShowAnotherRecord.Properties.Caption = "他の河道断面を表示する";
            this.chkeShowAnotherRecord.Size = new System.Drawing.Size(156, 19);
            this.chkeShowAnotherRecord.TabIndex = 32;
            this.chkeShowAnotherRecord.CheckedChanged += new System.EventHandler(this.chkeShowAnotherRecord_CheckedChanged);
            // 
            // lblcTitle0000
            // 
            this.lblcTitle0000.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblcTitle0000.Location = new System.Drawing.Point(379, 284);
            this.lblcTitle0000.Name = "lblcTitle0000";
            this.lblcTitle0000.Size = new System.Drawing.Size(48, 14);
            this.lblcTitle0000.TabIndex = 27;
            this.lblcTitle0000.Text = "行挿入数";
            // 
            // sbtnRemoveRow
            // 
            this.sbtnRemoveRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnRemoveRow.Location = new System.Drawing.Point(694, 280);
            this.sbtnRemoveRow.Name = "sbtnRemoveRow";
            this.sbtnRemoveRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnRemoveRow.TabIndex = 31;
            this.sbtnRemoveRow.Text = "削除";
            this.sbtnRemoveRow.ToolTip = "指定された範囲の行を削除します。";
            this.sbtnRemoveRow.Click += new System.EventHandler(this.sbtnRemoveRow_Click);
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
            this.speInserRowCount.Location = new System.Drawing.Point(433, 282);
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
            100,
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
            // sbtnInsertBottomNewRow
            // 
            this.sbtnInsertBottomNewRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnInsertBottomNewRow.Location = new System.Drawing.Point(597, 280);
            this.sbtnInsertBottomNewRow.Name = "sbtnInsertBottomNewRow";
            this.sbtnInsertBottomNewRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnInsertBottomNewRow.TabIndex = 30;
            this.sbtnInsertBottomNewRow.Tag = "1";
            this.sbtnInsertBottomNewRow.Text = "下に行挿入";
            this.sbtnInsertBottomNewRow.ToolTip = "指定行の下に新規行を挿入します。";
            this.sbtnInsertBottomNewRow.Click += new System.EventHandler(this.sbtnInsertNewRow_Click);
            // 
            // sbtnInsertUpperNewRow
            // 
            this.sbtnInsertUpperNewRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnInsertUpperNewRow.Location = new System.Drawing.Point(516, 280);
            this.sbtnInsertUpperNewRow.Name = "sbtnInsertUpperNewRow";
            this.sbtnInsertUpperNewRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnInsertUpperNewRow.TabIndex = 29;
            this.sbtnInsertUpperNewRow.Tag = "0";
            this.sbtnInsertUpperNewRow.Text = "上に行挿入";
            this.sbtnInsertUpperNewRow.ToolTip = "指定行の上に新規行を挿入します。";
            this.sbtnInsertUpperNewRow.Click += new System.EventHandler(this.sbtnInsertNewRow_Click);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnClose.Appearance.Options.UseFont = true;
            this.sbtnClose.Location = new System.Drawing.Point(711, 332);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 34;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // btnShowModel
            // 
            this.btnShowModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowModel.BackColor = System.Drawing.Color.Transparent;
            this.btnShowModel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnShowModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowModel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnShowModel.Location = new System.Drawing.Point(12, 332);
            this.btnShowModel.Name = "btnShowModel";
            this.btnShowModel.Size = new System.Drawing.Size(92, 27);
            this.btnShowModel.TabIndex = 35;
            this.btnShowModel.Text = "モデル図の表示";
            this.btnShowModel.UseVisualStyleBackColor = false;
            this.btnShowModel.Click += new System.EventHandler(this.btnShowModel_Click);
            // 
            // frmRiverChSectionCharacteristic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 378);
            this.Controls.Add(this.btnShowModel);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.pnlcFrame);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FRvSecChar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Location = global::ObdeLin.Properties.Settings.Default.FRvSecChar;
            this.Name = "frmRiverChSectionCharacteristic";
            this.Text = "河道断面特性";
            this.VisibleChanged += new System.EventHandler(this.frmRiverChSectionCharacteristic_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pnlcFrame)).EndInit();
            this.pnlcFrame.ResumeLayout(false);
            this.pnlcFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkeShowAnotherRecord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speInserRowCount.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SourceGrid.Grid grdRiverSectionChar;
        private DevExpress.XtraEditors.PanelControl pnlcFrame;
        private DevExpress.XtraEditors.LabelControl lblcTitle0000;
        private DevExpress.XtraEditors.SimpleButton sbtnRemoveRow;
        private DevExpress.XtraEditors.SpinEdit speInserRowCount;
        private DevExpress.XtraEditors.SimpleButton sbtnInsertBottomNewRow;
        private DevExpress.XtraEditors.SimpleButton sbtnInsertUpperNewRow;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
        private DevExpress.XtraEditors.CheckEdit chkeShowAnotherRecord;
        private System.Windows.Forms.Button btnShowModel;
    }
}
