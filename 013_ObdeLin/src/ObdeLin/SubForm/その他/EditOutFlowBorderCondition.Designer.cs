namespace ObdeLin.SubForm.その他
{
    partial class EditOutFlowBorderCondition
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
            this.FoemClose = new DevExpress.XtraEditors.SimpleButton();
            this.UpdateFixWaterLevel = new DevExpress.XtraEditors.SimpleButton();
            this.TargetHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TargetHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // FoemClose
            // 
            this.FoemClose.Location = new System.Drawing.Point(150, 94);
            this.FoemClose.Name = "FoemClose";
            this.FoemClose.Size = new System.Drawing.Size(78, 29);
            this.FoemClose.TabIndex = 2;
            this.FoemClose.Text = "キャンセル";
            this.FoemClose.Click += new System.EventHandler(this.FoemClose_Click);
            // 
            // UpdateFixWaterLevel
            // 
            this.UpdateFixWaterLevel.Location = new System.Drawing.Point(57, 94);
            this.UpdateFixWaterLevel.Name = "UpdateFixWaterLevel";
            this.UpdateFixWaterLevel.Size = new System.Drawing.Size(78, 29);
            this.UpdateFixWaterLevel.TabIndex = 1;
            this.UpdateFixWaterLevel.Text = "OK";
            this.UpdateFixWaterLevel.Click += new System.EventHandler(this.UpdateFixWaterLevel_Click);
            // 
            // TargetHeight
            // 
            this.TargetHeight.EditValue = "0.1";
            this.TargetHeight.Location = new System.Drawing.Point(89, 35);
            this.TargetHeight.Name = "TargetHeight";
            this.TargetHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.TargetHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TargetHeight.Properties.DisplayFormat.FormatString = "f2";
            this.TargetHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TargetHeight.Properties.EditFormat.FormatString = "f2";
            this.TargetHeight.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TargetHeight.Properties.Mask.EditMask = "f2";
            this.TargetHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TargetHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TargetHeight.Properties.ValidateOnEnterKey = true;
            this.TargetHeight.Size = new System.Drawing.Size(63, 20);
            this.TargetHeight.StyleController = this.styleController1;
            this.TargetHeight.TabIndex = 0;
            this.TargetHeight.Enter += new System.EventHandler(this.TargetHeight_Enter);
            this.TargetHeight.Validating += new System.ComponentModel.CancelEventHandler(this.TargetHeight_Validating);
            this.TargetHeight.Validated += new System.EventHandler(this.TargetHeight_Validated);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(28, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "地盤高 ";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.TargetHeight);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(216, 76);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "流出境界条件";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(158, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(38, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "m 以下";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // EditOutFlowBorderCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 136);
            this.Controls.Add(this.FoemClose);
            this.Controls.Add(this.UpdateFixWaterLevel);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditOutFlowBorderCondition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "流出境界設定";
            this.Load += new System.EventHandler(this.EditOutFlowBorderCondition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TargetHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.StyleController styleController1;
        private DevExpress.XtraEditors.SimpleButton FoemClose;
        private DevExpress.XtraEditors.SimpleButton UpdateFixWaterLevel;
        private DevExpress.XtraEditors.TextEdit TargetHeight;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
    }
}
