namespace ObdeLin.SubForm
{
    partial class frmAnalyzeStart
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
            this.txeEngine = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txeInputFolder = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txeOutputFolder = new DevExpress.XtraEditors.TextEdit();
            this.sbtnDataCheck = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnAnalyzeStart = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txeEngine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeInputFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeOutputFolder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "解析エンジン";
            // 
            // txeEngine
            // 
            this.txeEngine.Location = new System.Drawing.Point(120, 12);
            this.txeEngine.Name = "txeEngine";
            this.txeEngine.Size = new System.Drawing.Size(150, 20);
            this.txeEngine.TabIndex = 1;
            this.txeEngine.Properties.ReadOnly = true;
            this.txeEngine.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "入力データ保存先";
            // 
            // txeInputFolder
            // 
            this.txeInputFolder.Location = new System.Drawing.Point(120, 40);
            this.txeInputFolder.Name = "txeInputFolder";
            this.txeInputFolder.Size = new System.Drawing.Size(300, 20);
            this.txeInputFolder.TabIndex = 3;
            this.txeInputFolder.Properties.ReadOnly = true;
            this.txeInputFolder.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 71);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "解析結果保存先";
            // 
            // txeOutputFolder
            // 
            this.txeOutputFolder.Location = new System.Drawing.Point(120, 68);
            this.txeOutputFolder.Name = "txeOutputFolder";
            this.txeOutputFolder.Size = new System.Drawing.Size(300, 20);
            this.txeOutputFolder.TabIndex = 5;
            this.txeOutputFolder.Properties.ReadOnly = true;
            this.txeOutputFolder.TabStop = false;
            // 
            // sbtnDataCheck
            // 
            this.sbtnDataCheck.Location = new System.Drawing.Point(12, 104);
            this.sbtnDataCheck.Name = "sbtnDataCheck";
            this.sbtnDataCheck.Size = new System.Drawing.Size(110, 34);
            this.sbtnDataCheck.TabIndex = 6;
            this.sbtnDataCheck.Text = "データチェック";
            this.sbtnDataCheck.Click += new System.EventHandler(this.sbtnDataCheck_Click);
            // 
            // sbtnAnalyzeStart
            // 
            this.sbtnAnalyzeStart.Location = new System.Drawing.Point(250, 104);
            this.sbtnAnalyzeStart.Name = "sbtnAnalyzeStart";
            this.sbtnAnalyzeStart.Size = new System.Drawing.Size(82, 34);
            this.sbtnAnalyzeStart.TabIndex = 7;
            this.sbtnAnalyzeStart.Text = "解析開始";
            this.sbtnAnalyzeStart.Click += new System.EventHandler(this.sbtnAnalyzeStart_Click);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Location = new System.Drawing.Point(338, 104);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 8;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // frmAnalyzeStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 150);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.sbtnAnalyzeStart);
            this.Controls.Add(this.sbtnDataCheck);
            this.Controls.Add(this.txeOutputFolder);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txeInputFolder);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txeEngine);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Name = "frmAnalyzeStart";
            this.Text = "解析開始";
            ((System.ComponentModel.ISupportInitialize)(this.txeEngine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeInputFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeOutputFolder.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txeEngine;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txeInputFolder;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txeOutputFolder;
        private DevExpress.XtraEditors.SimpleButton sbtnDataCheck;
        private DevExpress.XtraEditors.SimpleButton sbtnAnalyzeStart;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
    }
}
