namespace ObdeLin.SubForm
{
    partial class frmMHoleEdit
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
            this.grdManHole = new System.Windows.Forms.DataGridView();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdManHole)).BeginInit();
            this.SuspendLayout();
            // 
            // grdManHole
            // 
            this.grdManHole.AllowUserToAddRows = false;
            this.grdManHole.AllowUserToDeleteRows = false;
            this.grdManHole.AllowUserToResizeRows = false;
            this.grdManHole.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdManHole.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdManHole.Location = new System.Drawing.Point(12, 12);
            this.grdManHole.Name = "grdManHole";
            this.grdManHole.RowHeadersVisible = false;
            this.grdManHole.Size = new System.Drawing.Size(600, 300);
            this.grdManHole.TabIndex = 0;
            this.grdManHole.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdManHole_CellContentClick);
            this.grdManHole.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdManHole_CellFormatting);
            this.grdManHole.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.RecordGrid_DataError);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnClose.Location = new System.Drawing.Point(530, 320);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 1;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // frmMHoleEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 366);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.grdManHole);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmMHoleEdit";
            this.ShowInTaskbar = false;
            this.Text = "人孔";
            ((System.ComponentModel.ISupportInitialize)(this.grdManHole)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView grdManHole;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
    }
}
