namespace ObdeLin.SubForm
{
    partial class DataCheckStateView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.IsViewStateTitle = new DevExpress.XtraEditors.LabelControl();
            this.IsViewWarning = new DevExpress.XtraEditors.CheckEdit();
            this.IsViewCriticalError = new DevExpress.XtraEditors.CheckEdit();
            this.CheckResultViewer = new System.Windows.Forms.DataGridView();
            this.ViewFrame = new DevExpress.XtraEditors.GroupControl();
            this.UpdateFailList = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.IsViewWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsViewCriticalError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckResultViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewFrame)).BeginInit();
            this.ViewFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // IsViewStateTitle
            // 
            this.IsViewStateTitle.Location = new System.Drawing.Point(5, 10);
            this.IsViewStateTitle.Name = "IsViewStateTitle";
            this.IsViewStateTitle.Size = new System.Drawing.Size(67, 14);
            this.IsViewStateTitle.TabIndex = 4;
            this.IsViewStateTitle.Text = "表示フィルター";
            // 
            // IsViewWarning
            // 
            this.IsViewWarning.EditValue = true;
            this.IsViewWarning.Location = new System.Drawing.Point(177, 8);
            this.IsViewWarning.Name = "IsViewWarning";
            this.IsViewWarning.Properties.Caption = "警告";
            this.IsViewWarning.Size = new System.Drawing.Size(52, 19);
            this.IsViewWarning.TabIndex = 3;
            this.IsViewWarning.CheckedChanged += new System.EventHandler(this.IsViewErrorStateChanged);
            // 
            // IsViewCriticalError
            // 
            this.IsViewCriticalError.EditValue = true;
            this.IsViewCriticalError.Location = new System.Drawing.Point(85, 8);
            this.IsViewCriticalError.Name = "IsViewCriticalError";
            this.IsViewCriticalError.Properties.Caption = "計算不可";
            this.IsViewCriticalError.Size = new System.Drawing.Size(75, 19);
            this.IsViewCriticalError.TabIndex = 2;
            this.IsViewCriticalError.CheckedChanged += new System.EventHandler(this.IsViewErrorStateChanged);
            // 
            // CheckResultViewer
            // 
            this.CheckResultViewer.AllowUserToAddRows = false;
            this.CheckResultViewer.AllowUserToDeleteRows = false;
            this.CheckResultViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckResultViewer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.CheckResultViewer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CheckResultViewer.Location = new System.Drawing.Point(5, 33);
            this.CheckResultViewer.Name = "CheckResultViewer";
            this.CheckResultViewer.ReadOnly = true;
            this.CheckResultViewer.RowTemplate.Height = 21;
            this.CheckResultViewer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CheckResultViewer.Size = new System.Drawing.Size(565, 207);
            this.CheckResultViewer.TabIndex = 5;
            this.CheckResultViewer.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CheckResultViewer_CellDoubleClick);
            // 
            // ViewFrame
            // 
            this.ViewFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewFrame.Controls.Add(this.UpdateFailList);
            this.ViewFrame.Controls.Add(this.IsViewStateTitle);
            this.ViewFrame.Controls.Add(this.CheckResultViewer);
            this.ViewFrame.Controls.Add(this.IsViewCriticalError);
            this.ViewFrame.Controls.Add(this.IsViewWarning);
            this.ViewFrame.Location = new System.Drawing.Point(12, 12);
            this.ViewFrame.Name = "ViewFrame";
            this.ViewFrame.ShowCaption = false;
            this.ViewFrame.Size = new System.Drawing.Size(575, 245);
            this.ViewFrame.TabIndex = 6;
            this.ViewFrame.Text = "groupControl1";
            // 
            // UpdateFailList
            // 
            this.UpdateFailList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UpdateFailList.Location = new System.Drawing.Point(482, 3);
            this.UpdateFailList.Name = "UpdateFailList";
            this.UpdateFailList.Size = new System.Drawing.Size(88, 27);
            this.UpdateFailList.TabIndex = 6;
            this.UpdateFailList.Text = "更新";
            this.UpdateFailList.Click += new System.EventHandler(this.UpdateFailList_Click);
            // 
            // DataCheckStateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 267);
            this.Controls.Add(this.ViewFrame);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FDataCheckView", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FDataCheckView;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataCheckStateView";
            this.ShowInTaskbar = false;
            this.Text = "チェック結果";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataCheckStateView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.IsViewWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsViewCriticalError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckResultViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewFrame)).EndInit();
            this.ViewFrame.ResumeLayout(false);
            this.ViewFrame.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl IsViewStateTitle;
        private DevExpress.XtraEditors.CheckEdit IsViewWarning;
        private DevExpress.XtraEditors.CheckEdit IsViewCriticalError;
        private System.Windows.Forms.DataGridView CheckResultViewer;
        private DevExpress.XtraEditors.GroupControl ViewFrame;
        private DevExpress.XtraEditors.SimpleButton UpdateFailList;
    }
}
