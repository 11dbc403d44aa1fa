namespace ObdeLin.SubForm
{
    partial class EditMeshBuildingRate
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
            this.BuildingRateList = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.BuildingRateList.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseForm
            // 
            this.CloseForm.Location = new System.Drawing.Point(134, 172);
            this.CloseForm.Name = "CloseForm";
            this.CloseForm.Size = new System.Drawing.Size(78, 29);
            this.CloseForm.TabIndex = 2;
            this.CloseForm.Text = "キャンセル";
            this.CloseForm.Click += new System.EventHandler(this.CloseForm_Click);
            // 
            // UpdateFields
            // 
            this.UpdateFields.Location = new System.Drawing.Point(41, 172);
            this.UpdateFields.Name = "UpdateFields";
            this.UpdateFields.Size = new System.Drawing.Size(78, 29);
            this.UpdateFields.TabIndex = 1;
            this.UpdateFields.Text = "OK";
            this.UpdateFields.Click += new System.EventHandler(this.UpdateFields_Click);
            // 
            // BuildingRateList
            // 
            this.BuildingRateList.Location = new System.Drawing.Point(12, 12);
            this.BuildingRateList.Name = "BuildingRateList";
            this.BuildingRateList.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "0-25%"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "25-50%"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "50-75%"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "75%以上")});
            this.BuildingRateList.Size = new System.Drawing.Size(199, 154);
            this.BuildingRateList.TabIndex = 0;
            // 
            // EditMeshBuildingRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(223, 210);
            this.Controls.Add(this.CloseForm);
            this.Controls.Add(this.UpdateFields);
            this.Controls.Add(this.BuildingRateList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditMeshBuildingRate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "建物占有率変更";
            this.Load += new System.EventHandler(this.EditMeshBuildingRate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BuildingRateList.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton CloseForm;
        private DevExpress.XtraEditors.SimpleButton UpdateFields;
        private DevExpress.XtraEditors.RadioGroup BuildingRateList;
    }
}
