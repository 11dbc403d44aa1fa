namespace ObdeLin.SubForm
{
    partial class frmCreateProject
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txeFolder = new DevExpress.XtraEditors.TextEdit();
            this.sbtnFolderSelect = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txeProjectName = new DevExpress.XtraEditors.TextEdit();
            this.sbtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txeFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeProjectName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "保存先フォルダ";
            // 
            // txeFolder
            // 
            this.txeFolder.Location = new System.Drawing.Point(110, 12);
            this.txeFolder.Name = "txeFolder";
            this.txeFolder.Size = new System.Drawing.Size(300, 20);
            this.txeFolder.TabIndex = 1;
            // 
            // sbtnFolderSelect
            // 
            this.sbtnFolderSelect.Location = new System.Drawing.Point(416, 10);
            this.sbtnFolderSelect.Name = "sbtnFolderSelect";
            this.sbtnFolderSelect.Size = new System.Drawing.Size(60, 24);
            this.sbtnFolderSelect.TabIndex = 2;
            this.sbtnFolderSelect.Text = "参照...";
            this.sbtnFolderSelect.Click += new System.EventHandler(this.sbtnFolderSelect_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "プロジェクト名";
            // 
            // txeProjectName
            // 
            this.txeProjectName.Location = new System.Drawing.Point(110, 44);
            this.txeProjectName.Name = "txeProjectName";
            this.txeProjectName.Size = new System.Drawing.Size(300, 20);
            this.txeProjectName.TabIndex = 4;
            // 
            // sbtnOk
            // 
            this.sbtnOk.Location = new System.Drawing.Point(306, 78);
            this.sbtnOk.Name = "sbtnOk";
            this.sbtnOk.Size = new System.Drawing.Size(82, 34);
            this.sbtnOk.TabIndex = 5;
            this.sbtnOk.Text = "保存";
            this.sbtnOk.Click += new System.EventHandler(this.sbtnOk_Click);
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Location = new System.Drawing.Point(394, 78);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 6;
            this.sbtnCancel.Text = "キャンセル";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // frmCreateProject
            // 
            this.AcceptButton = this.sbtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sbtnCancel;
            this.ClientSize = new System.Drawing.Size(488, 124);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnOk);
            this.Controls.Add(this.txeProjectName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.sbtnFolderSelect);
            this.Controls.Add(this.txeFolder);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateProject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "名前を付けて保存";
            ((System.ComponentModel.ISupportInitialize)(this.txeFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeProjectName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txeFolder;
        private DevExpress.XtraEditors.SimpleButton sbtnFolderSelect;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txeProjectName;
        private DevExpress.XtraEditors.SimpleButton sbtnOk;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
    }
}
