namespace ObdeLin.SubForm
{
    partial class frmMapManager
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
            this.lstMap = new System.Windows.Forms.CheckedListBox();
            this.sbtnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnUp = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnDown = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lstMap
            // 
            this.lstMap.CheckOnClick = true;
            this.lstMap.Location = new System.Drawing.Point(12, 12);
            this.lstMap.Name = "lstMap";
            this.lstMap.Size = new System.Drawing.Size(260, 184);
            this.lstMap.TabIndex = 0;
            this.lstMap.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstMap_ItemCheck);
            // 
            // sbtnAdd
            // 
            this.sbtnAdd.Location = new System.Drawing.Point(282, 12);
            this.sbtnAdd.Name = "sbtnAdd";
            this.sbtnAdd.Size = new System.Drawing.Size(82, 30);
            this.sbtnAdd.TabIndex = 1;
            this.sbtnAdd.Text = "追加...";
            this.sbtnAdd.Click += new System.EventHandler(this.sbtnAdd_Click);
            // 
            // sbtnRemove
            // 
            this.sbtnRemove.Location = new System.Drawing.Point(282, 48);
            this.sbtnRemove.Name = "sbtnRemove";
            this.sbtnRemove.Size = new System.Drawing.Size(82, 30);
            this.sbtnRemove.TabIndex = 2;
            this.sbtnRemove.Text = "削除";
            this.sbtnRemove.Click += new System.EventHandler(this.sbtnRemove_Click);
            // 
            // sbtnUp
            // 
            this.sbtnUp.Location = new System.Drawing.Point(282, 96);
            this.sbtnUp.Name = "sbtnUp";
            this.sbtnUp.Size = new System.Drawing.Size(82, 30);
            this.sbtnUp.TabIndex = 3;
            this.sbtnUp.Text = "上へ";
            this.sbtnUp.Click += new System.EventHandler(this.sbtnUp_Click);
            // 
            // sbtnDown
            // 
            this.sbtnDown.Location = new System.Drawing.Point(282, 132);
            this.sbtnDown.Name = "sbtnDown";
            this.sbtnDown.Size = new System.Drawing.Size(82, 30);
            this.sbtnDown.TabIndex = 4;
            this.sbtnDown.Text = "下へ";
            this.sbtnDown.Click += new System.EventHandler(this.sbtnDown_Click);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Location = new System.Drawing.Point(282, 204);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 5;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // frmMapManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 250);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.sbtnDown);
            this.Controls.Add(this.sbtnUp);
            this.Controls.Add(this.sbtnRemove);
            this.Controls.Add(this.sbtnAdd);
            this.Controls.Add(this.lstMap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmMapManager";
            this.ShowInTaskbar = false;
            this.Text = "背景地図";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox lstMap;
        private DevExpress.XtraEditors.SimpleButton sbtnAdd;
        private DevExpress.XtraEditors.SimpleButton sbtnRemove;
        private DevExpress.XtraEditors.SimpleButton sbtnUp;
        private DevExpress.XtraEditors.SimpleButton sbtnDown;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
    }
}
