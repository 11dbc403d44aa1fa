namespace ObdeLin.SubForm
{
    partial class frmRiverChannel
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
            this.lstRiverChannel = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txeRiverNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txeRiverClass = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txeSectionCount = new DevExpress.XtraEditors.TextEdit();
            this.sbtnEditSection = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnAddRiver = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnHQConst = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstRiverChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeRiverNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeRiverClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeSectionCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lstRiverChannel
            // 
            this.lstRiverChannel.Location = new System.Drawing.Point(12, 12);
            this.lstRiverChannel.Name = "lstRiverChannel";
            this.lstRiverChannel.Size = new System.Drawing.Size(140, 160);
            this.lstRiverChannel.TabIndex = 0;
            this.lstRiverChannel.SelectedIndexChanged += new System.EventHandler(this.lstRiverChannel_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(166, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "河道番号";
            // 
            // txeRiverNumber
            // 
            this.txeRiverNumber.Location = new System.Drawing.Point(246, 12);
            this.txeRiverNumber.Name = "txeRiverNumber";
            this.txeRiverNumber.Properties.ReadOnly = true;
            this.txeRiverNumber.Size = new System.Drawing.Size(90, 20);
            this.txeRiverNumber.TabIndex = 2;
            this.txeRiverNumber.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(166, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "河道種別";
            // 
            // txeRiverClass
            // 
            this.txeRiverClass.Location = new System.Drawing.Point(246, 40);
            this.txeRiverClass.Name = "txeRiverClass";
            this.txeRiverClass.Properties.ReadOnly = true;
            this.txeRiverClass.Size = new System.Drawing.Size(90, 20);
            this.txeRiverClass.TabIndex = 4;
            this.txeRiverClass.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(166, 71);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "断面数";
            // 
            // txeSectionCount
            // 
            this.txeSectionCount.Location = new System.Drawing.Point(246, 68);
            this.txeSectionCount.Name = "txeSectionCount";
            this.txeSectionCount.Properties.ReadOnly = true;
            this.txeSectionCount.Size = new System.Drawing.Size(90, 20);
            this.txeSectionCount.TabIndex = 6;
            this.txeSectionCount.TabStop = false;
            // 
            // sbtnEditSection
            // 
            this.sbtnEditSection.Location = new System.Drawing.Point(166, 100);
            this.sbtnEditSection.Name = "sbtnEditSection";
            this.sbtnEditSection.Size = new System.Drawing.Size(170, 30);
            this.sbtnEditSection.TabIndex = 7;
            this.sbtnEditSection.Text = "横断形状の編集";
            this.sbtnEditSection.Click += new System.EventHandler(this.sbtnEditSection_Click);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Location = new System.Drawing.Point(254, 138);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 8;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // sbtnAddRiver
            // 
            this.sbtnAddRiver.Location = new System.Drawing.Point(12, 178);
            this.sbtnAddRiver.Name = "sbtnAddRiver";
            this.sbtnAddRiver.Size = new System.Drawing.Size(140, 30);
            this.sbtnAddRiver.TabIndex = 9;
            this.sbtnAddRiver.Text = "河道を地図上に追加";
            this.sbtnAddRiver.Click += new System.EventHandler(this.sbtnAddRiver_Click);
            // 
            // sbtnHQConst
            // 
            this.sbtnHQConst.Location = new System.Drawing.Point(166, 178);
            this.sbtnHQConst.Name = "sbtnHQConst";
            this.sbtnHQConst.Size = new System.Drawing.Size(170, 30);
            this.sbtnHQConst.TabIndex = 10;
            this.sbtnHQConst.Text = "下流端のHQ定数";
            this.sbtnHQConst.Click += new System.EventHandler(this.sbtnHQConst_Click);
            // 
            // frmRiverChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 220);
            this.Controls.Add(this.sbtnHQConst);
            this.Controls.Add(this.sbtnAddRiver);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.sbtnEditSection);
            this.Controls.Add(this.txeSectionCount);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txeRiverClass);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txeRiverNumber);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lstRiverChannel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmRiverChannel";
            this.ShowInTaskbar = false;
            this.Text = "河道";
            ((System.ComponentModel.ISupportInitialize)(this.lstRiverChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeRiverNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeRiverClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeSectionCount.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl lstRiverChannel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txeRiverNumber;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txeRiverClass;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txeSectionCount;
        private DevExpress.XtraEditors.SimpleButton sbtnEditSection;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
        private DevExpress.XtraEditors.SimpleButton sbtnAddRiver;
        private DevExpress.XtraEditors.SimpleButton sbtnHQConst;
    }
}
