namespace ObdeLin.SubForm
{
    partial class EditMeshLandCategory
    {
        private void InitializeComponent()
        {
            this.CloseForm = new DevExpress.XtraEditors.SimpleButton();
            this.UpdateFields = new DevExpress.XtraEditors.SimpleButton();
            this.LandCategoryList = new DevExpress.XtraEditors.RadioGroup();
            this.UpdateTarget = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.LandCategoryList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateTarget.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseForm
            // 
            this.CloseForm.Location = new System.Drawing.Point(143, 252);
            this.CloseForm.Name = "CloseForm";
            this.CloseForm.Size = new System.Drawing.Size(78, 29);
            this.CloseForm.TabIndex = 3;
            this.CloseForm.Text = "キャンセル";
            this.CloseForm.Click += new System.EventHandler(this.CloseForm_Click);
            // 
            // UpdateFields
            // 
            this.UpdateFields.Location = new System.Drawing.Point(50, 252);
            this.UpdateFields.Name = "UpdateFields";
            this.UpdateFields.Size = new System.Drawing.Size(78, 29);
            this.UpdateFields.TabIndex = 2;
            this.UpdateFields.Text = "OK";
            this.UpdateFields.Click += new System.EventHandler(this.UpdateFields_Click);
            // 
            // LandCategoryList
            // 
            this.LandCategoryList.Location = new System.Drawing.Point(12, 12);
            this.LandCategoryList.Name = "LandCategoryList";
            this.LandCategoryList.Properties.EnableFocusRect = true;
            this.LandCategoryList.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "住宅・建物を含む"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "耕作地"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "荒地"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "舗装面・整地"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "河川敷")});
            this.LandCategoryList.Size = new System.Drawing.Size(209, 177);
            this.LandCategoryList.TabIndex = 0;
            // 
            // UpdateTarget
            // 
            this.UpdateTarget.Location = new System.Drawing.Point(12, 218);
            this.UpdateTarget.Name = "UpdateTarget";
            this.UpdateTarget.Properties.EnableFocusRect = true;
            this.UpdateTarget.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "主"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "副")});
            this.UpdateTarget.Size = new System.Drawing.Size(209, 28);
            this.UpdateTarget.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 202);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "変更対象";
            // 
            // EditMeshLandCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(233, 293);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.CloseForm);
            this.Controls.Add(this.UpdateFields);
            this.Controls.Add(this.UpdateTarget);
            this.Controls.Add(this.LandCategoryList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditMeshLandCategory";
            this.Text = "地目変更";
            ((System.ComponentModel.ISupportInitialize)(this.LandCategoryList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateTarget.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton CloseForm;
        private DevExpress.XtraEditors.SimpleButton UpdateFields;
        private DevExpress.XtraEditors.RadioGroup LandCategoryList;
        private DevExpress.XtraEditors.RadioGroup UpdateTarget;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
