namespace ObdeLin.SubForm
{
    partial class EditMeshAltitude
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.MeshAltiValue = new DevExpress.XtraEditors.TextEdit();
            this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.CloseForm = new DevExpress.XtraEditors.SimpleButton();
            this.UpdateFields = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MeshAltiValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.MeshAltiValue);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(199, 76);
            this.groupControl1.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(158, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(10, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "m";
            // 
            // MeshAltiValue
            // 
            this.MeshAltiValue.EditValue = "1.0";
            this.MeshAltiValue.Location = new System.Drawing.Point(75, 35);
            this.MeshAltiValue.Name = "MeshAltiValue";
            this.MeshAltiValue.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MeshAltiValue.Properties.Appearance.Options.UseFont = true;
            this.MeshAltiValue.Properties.Appearance.Options.UseTextOptions = true;
            this.MeshAltiValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.MeshAltiValue.Properties.DisplayFormat.FormatString = "f2";
            this.MeshAltiValue.Properties.EditFormat.FormatString = "f2";
            this.MeshAltiValue.Properties.Mask.EditMask = "f2";
            this.MeshAltiValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.MeshAltiValue.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.MeshAltiValue.Size = new System.Drawing.Size(77, 20);
            this.MeshAltiValue.StyleController = this.styleController1;
            this.MeshAltiValue.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "地盤高 ";
            // 
            // CloseForm
            // 
            this.CloseForm.Location = new System.Drawing.Point(133, 94);
            this.CloseForm.Name = "CloseForm";
            this.CloseForm.Size = new System.Drawing.Size(78, 29);
            this.CloseForm.TabIndex = 2;
            this.CloseForm.Text = "キャンセル";
            this.CloseForm.Click += new System.EventHandler(this.CloseForm_Click);
            // 
            // UpdateFields
            // 
            this.UpdateFields.Location = new System.Drawing.Point(40, 94);
            this.UpdateFields.Name = "UpdateFields";
            this.UpdateFields.Size = new System.Drawing.Size(78, 29);
            this.UpdateFields.TabIndex = 1;
            this.UpdateFields.Text = "OK";
            this.UpdateFields.Click += new System.EventHandler(this.UpdateFields_Click);
            // 
            // EditMeshAltitude
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(222, 135);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.CloseForm);
            this.Controls.Add(this.UpdateFields);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditMeshAltitude";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "地盤高変更";
            this.Load += new System.EventHandler(this.EditMeshAltitude_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MeshAltiValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit MeshAltiValue;
        private DevExpress.XtraEditors.StyleController styleController1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton CloseForm;
        private DevExpress.XtraEditors.SimpleButton UpdateFields;
    }
}
