namespace ObdeLin.SubForm
{
    partial class frmEnbankEdit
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
            this.lstEmbankment = new DevExpress.XtraEditors.ListBoxControl();
            this.DetailFrame = new DevExpress.XtraEditors.PanelControl();
            this.ObnodorFrame = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txeEmbankmentName = new DevExpress.XtraEditors.TextEdit();
            this.grdEmbankment = new System.Windows.Forms.DataGridView();
            this.IxravioFrame = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txeBankHeight = new DevExpress.XtraEditors.TextEdit();
            this.chkeOutFlood = new DevExpress.XtraEditors.CheckEdit();
            this.OutFloodFrame = new DevExpress.XtraEditors.GroupControl();
            this.rgrpInflowCondition = new DevExpress.XtraEditors.RadioGroup();
            this.rgrpFloodCondition = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txeRiverBedSlope = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txeBreakWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txeBreakDikeHeight = new DevExpress.XtraEditors.TextEdit();
            this.sbtnOutFloodValues = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnBulkInput = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstEmbankment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailFrame)).BeginInit();
            this.DetailFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorFrame)).BeginInit();
            this.ObnodorFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeEmbankmentName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmbankment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioFrame)).BeginInit();
            this.IxravioFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeBankHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeOutFlood.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutFloodFrame)).BeginInit();
            this.OutFloodFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpInflowCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpFloodCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeRiverBedSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeBreakWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeBreakDikeHeight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lstEmbankment
            // 
            this.lstEmbankment.Location = new System.Drawing.Point(12, 12);
            this.lstEmbankment.Name = "lstEmbankment";
            this.lstEmbankment.Size = new System.Drawing.Size(110, 300);
            this.lstEmbankment.TabIndex = 0;
            this.lstEmbankment.SelectedIndexChanged += new System.EventHandler(this.lstEmbankment_SelectedIndexChanged);
            // 
            // DetailFrame
            // 
            this.DetailFrame.Controls.Add(this.ObnodorFrame);
            this.DetailFrame.Controls.Add(this.IxravioFrame);
            this.DetailFrame.Location = new System.Drawing.Point(130, 12);
            this.DetailFrame.Name = "DetailFrame";
            this.DetailFrame.Size = new System.Drawing.Size(340, 300);
            this.DetailFrame.TabIndex = 1;
            // 
            // ObnodorFrame
            // 
            this.ObnodorFrame.Controls.Add(this.labelControl1);
            this.ObnodorFrame.Controls.Add(this.txeEmbankmentName);
            this.ObnodorFrame.Controls.Add(this.grdEmbankment);
            this.ObnodorFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ObnodorFrame.Name = "ObnodorFrame";
            this.ObnodorFrame.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "盛土名称";
            // 
            // txeEmbankmentName
            // 
            this.txeEmbankmentName.Location = new System.Drawing.Point(70, 8);
            this.txeEmbankmentName.Name = "txeEmbankmentName";
            this.txeEmbankmentName.Properties.MaxLength = 36;
            this.txeEmbankmentName.Size = new System.Drawing.Size(260, 20);
            this.txeEmbankmentName.TabIndex = 1;
            this.txeEmbankmentName.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // grdEmbankment
            // 
            this.grdEmbankment.AllowUserToAddRows = false;
            this.grdEmbankment.AllowUserToDeleteRows = false;
            this.grdEmbankment.AllowUserToResizeRows = false;
            this.grdEmbankment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdEmbankment.Location = new System.Drawing.Point(8, 36);
            this.grdEmbankment.Name = "grdEmbankment";
            this.grdEmbankment.RowHeadersVisible = false;
            this.grdEmbankment.Size = new System.Drawing.Size(322, 254);
            this.grdEmbankment.TabIndex = 2;
            this.grdEmbankment.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.RecordGrid_DataError);
            // 
            // IxravioFrame
            // 
            this.IxravioFrame.Controls.Add(this.labelControl2);
            this.IxravioFrame.Controls.Add(this.txeBankHeight);
            this.IxravioFrame.Controls.Add(this.chkeOutFlood);
            this.IxravioFrame.Controls.Add(this.OutFloodFrame);
            this.IxravioFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IxravioFrame.Name = "IxravioFrame";
            this.IxravioFrame.TabIndex = 1;
            this.IxravioFrame.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "盛土高さ(標高m)";
            // 
            // txeBankHeight
            // 
            this.txeBankHeight.Location = new System.Drawing.Point(120, 8);
            this.txeBankHeight.Name = "txeBankHeight";
            this.txeBankHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeBankHeight.Size = new System.Drawing.Size(92, 20);
            this.txeBankHeight.TabIndex = 1;
            this.txeBankHeight.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // chkeOutFlood
            // 
            this.chkeOutFlood.Location = new System.Drawing.Point(8, 38);
            this.chkeOutFlood.Name = "chkeOutFlood";
            this.chkeOutFlood.Properties.Caption = "破堤・溢水を計算する";
            this.chkeOutFlood.Size = new System.Drawing.Size(200, 19);
            this.chkeOutFlood.TabIndex = 2;
            this.chkeOutFlood.CheckedChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // OutFloodFrame
            // 
            this.OutFloodFrame.Controls.Add(this.rgrpInflowCondition);
            this.OutFloodFrame.Controls.Add(this.rgrpFloodCondition);
            this.OutFloodFrame.Controls.Add(this.labelControl3);
            this.OutFloodFrame.Controls.Add(this.txeRiverBedSlope);
            this.OutFloodFrame.Controls.Add(this.labelControl4);
            this.OutFloodFrame.Controls.Add(this.txeBreakWidth);
            this.OutFloodFrame.Controls.Add(this.labelControl5);
            this.OutFloodFrame.Controls.Add(this.txeBreakDikeHeight);
            this.OutFloodFrame.Controls.Add(this.sbtnOutFloodValues);
            this.OutFloodFrame.Location = new System.Drawing.Point(8, 64);
            this.OutFloodFrame.Name = "OutFloodFrame";
            this.OutFloodFrame.Size = new System.Drawing.Size(322, 226);
            this.OutFloodFrame.TabIndex = 3;
            this.OutFloodFrame.Text = "破堤・溢水";
            // 
            // rgrpInflowCondition
            // 
            this.rgrpInflowCondition.Location = new System.Drawing.Point(8, 28);
            this.rgrpInflowCondition.Name = "rgrpInflowCondition";
            this.rgrpInflowCondition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "破堤"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "溢水")});
            this.rgrpInflowCondition.Size = new System.Drawing.Size(150, 26);
            this.rgrpInflowCondition.TabIndex = 0;
            this.rgrpInflowCondition.SelectedIndexChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // rgrpFloodCondition
            // 
            this.rgrpFloodCondition.Location = new System.Drawing.Point(164, 28);
            this.rgrpFloodCondition.Name = "rgrpFloodCondition";
            this.rgrpFloodCondition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "河川水位"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "流入量")});
            this.rgrpFloodCondition.Size = new System.Drawing.Size(150, 26);
            this.rgrpFloodCondition.TabIndex = 1;
            this.rgrpFloodCondition.SelectedIndexChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "河床勾配(1/n)";
            // 
            // txeRiverBedSlope
            // 
            this.txeRiverBedSlope.Location = new System.Drawing.Point(130, 64);
            this.txeRiverBedSlope.Name = "txeRiverBedSlope";
            this.txeRiverBedSlope.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeRiverBedSlope.Size = new System.Drawing.Size(92, 20);
            this.txeRiverBedSlope.TabIndex = 3;
            this.txeRiverBedSlope.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 95);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "破堤・溢水幅(m)";
            // 
            // txeBreakWidth
            // 
            this.txeBreakWidth.Location = new System.Drawing.Point(130, 92);
            this.txeBreakWidth.Name = "txeBreakWidth";
            this.txeBreakWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeBreakWidth.Size = new System.Drawing.Size(92, 20);
            this.txeBreakWidth.TabIndex = 5;
            this.txeBreakWidth.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 123);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "破堤敷高(標高m)";
            // 
            // txeBreakDikeHeight
            // 
            this.txeBreakDikeHeight.Location = new System.Drawing.Point(130, 120);
            this.txeBreakDikeHeight.Name = "txeBreakDikeHeight";
            this.txeBreakDikeHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeBreakDikeHeight.Size = new System.Drawing.Size(92, 20);
            this.txeBreakDikeHeight.TabIndex = 7;
            this.txeBreakDikeHeight.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // sbtnOutFloodValues
            // 
            this.sbtnOutFloodValues.Location = new System.Drawing.Point(8, 154);
            this.sbtnOutFloodValues.Name = "sbtnOutFloodValues";
            this.sbtnOutFloodValues.Size = new System.Drawing.Size(214, 30);
            this.sbtnOutFloodValues.TabIndex = 8;
            this.sbtnOutFloodValues.Text = "河川水位・流入量の時系列...";
            this.sbtnOutFloodValues.Click += new System.EventHandler(this.sbtnOutFloodValues_Click);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Location = new System.Drawing.Point(388, 320);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 2;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // sbtnBulkInput
            // 
            this.sbtnBulkInput.Location = new System.Drawing.Point(200, 320);
            this.sbtnBulkInput.Name = "sbtnBulkInput";
            this.sbtnBulkInput.Size = new System.Drawing.Size(180, 34);
            this.sbtnBulkInput.TabIndex = 3;
            this.sbtnBulkInput.Text = "2点間の盛土高を一括入力";
            this.sbtnBulkInput.Visible = false;
            this.sbtnBulkInput.Click += new System.EventHandler(this.sbtnBulkInput_Click);
            // 
            // frmEnbankEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 366);
            this.Controls.Add(this.sbtnBulkInput);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.DetailFrame);
            this.Controls.Add(this.lstEmbankment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmEnbankEdit";
            this.ShowInTaskbar = false;
            this.Text = "盛土";
            ((System.ComponentModel.ISupportInitialize)(this.lstEmbankment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailFrame)).EndInit();
            this.DetailFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorFrame)).EndInit();
            this.ObnodorFrame.ResumeLayout(false);
            this.ObnodorFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeEmbankmentName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmbankment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioFrame)).EndInit();
            this.IxravioFrame.ResumeLayout(false);
            this.IxravioFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeBankHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeOutFlood.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutFloodFrame)).EndInit();
            this.OutFloodFrame.ResumeLayout(false);
            this.OutFloodFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpInflowCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpFloodCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeRiverBedSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeBreakWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeBreakDikeHeight.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl lstEmbankment;
        private DevExpress.XtraEditors.PanelControl DetailFrame;
        private DevExpress.XtraEditors.PanelControl ObnodorFrame;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txeEmbankmentName;
        private System.Windows.Forms.DataGridView grdEmbankment;
        private DevExpress.XtraEditors.PanelControl IxravioFrame;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txeBankHeight;
        private DevExpress.XtraEditors.CheckEdit chkeOutFlood;
        private DevExpress.XtraEditors.GroupControl OutFloodFrame;
        private DevExpress.XtraEditors.RadioGroup rgrpInflowCondition;
        private DevExpress.XtraEditors.RadioGroup rgrpFloodCondition;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txeRiverBedSlope;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txeBreakWidth;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txeBreakDikeHeight;
        private DevExpress.XtraEditors.SimpleButton sbtnOutFloodValues;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
        private DevExpress.XtraEditors.SimpleButton sbtnBulkInput;
    }
}
