namespace ObdeLin.SubForm
{
    partial class EditMeshAttibute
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
            this.CloseForm = new DevExpress.XtraEditors.SimpleButton();
            this.UpdateFields = new DevExpress.XtraEditors.SimpleButton();
            this.MeshAttrs = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.MeshAttrs.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseForm
            // 
            this.CloseForm.Location = new System.Drawing.Point(132, 167);
            this.CloseForm.Name = "CloseForm";
            this.CloseForm.Size = new System.Drawing.Size(78, 29);
            this.CloseForm.TabIndex = 2;
            this.CloseForm.Text = "キャンセル";
            this.CloseForm.Click += new System.EventHandler(this.CloseForm_Click);
            // 
            // UpdateFields
            // 
            this.UpdateFields.Location = new System.Drawing.Point(39, 167);
            this.UpdateFields.Name = "UpdateFields";
            this.UpdateFields.Size = new System.Drawing.Size(78, 29);
            this.UpdateFields.TabIndex = 1;
            this.UpdateFields.Text = "OK";
            this.UpdateFields.Click += new System.EventHandler(this.UpdateFields_Click);
            // 
            // MeshAttrs
            // 
            this.MeshAttrs.Location = new System.Drawing.Point(11, 12);
            this.MeshAttrs.Name = "MeshAttrs";
            this.MeshAttrs.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "計算対象"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "計算対象外"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "海域"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "河川・湖沼"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "流出境界")});
            this.MeshAttrs.Size = new System.Drawing.Size(199, 149);
            this.MeshAttrs.TabIndex = 0;
            // 
            // EditMeshAttibute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 208);
            this.Controls.Add(this.CloseForm);
            this.Controls.Add(this.UpdateFields);
            this.Controls.Add(this.MeshAttrs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditMeshAttibute";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "メッシュ属性変更";
            this.Load += new System.EventHandler(this.EditMeshAttibute_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MeshAttrs.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton CloseForm;
        private DevExpress.XtraEditors.SimpleButton UpdateFields;
        private DevExpress.XtraEditors.RadioGroup MeshAttrs;
    }
}
