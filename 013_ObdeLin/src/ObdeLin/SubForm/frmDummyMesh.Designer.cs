namespace ObdeLin.SubForm
{
    partial class frmDummyMesh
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
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.grdDummyMesh = new SourceGrid.Grid();
            this.lblcTitle0001 = new DevExpress.XtraEditors.LabelControl();
            this.sbtnImportObnodorDummyMeshData = new DevExpress.XtraEditors.SimpleButton();
            this.ofdNDummyMeshFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(124, 351);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 3;
            this.sbtnCancel.Text = "キャンセル";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnUpdate.Appearance.Options.UseFont = true;
            this.sbtnUpdate.Location = new System.Drawing.Point(36, 351);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 2;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // grdDummyMesh
            // 
            this.grdDummyMesh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdDummyMesh.EnableSort = true;
            this.grdDummyMesh.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdDummyMesh.Location = new System.Drawing.Point(12, 31);
            this.grdDummyMesh.Name = "grdDummyMesh";
            this.grdDummyMesh.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdDummyMesh.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grdDummyMesh.Size = new System.Drawing.Size(194, 314);
            this.grdDummyMesh.TabIndex = 0;
            this.grdDummyMesh.TabStop = true;
            this.grdDummyMesh.ToolTipText = "";
            // 
            // lblcTitle0001
            // 
            this.lblcTitle0001.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle0001.Appearance.Options.UseFont = true;
            this.lblcTitle0001.Location = new System.Drawing.Point(12, 12);
            this.lblcTitle0001.Name = "lblcTitle0001";
            this.lblcTitle0001.Size = new System.Drawing.Size(130, 13);
            this.lblcTitle0001.TabIndex = 32;
            this.lblcTitle0001.Text = "流入出防止境界線一覧";
            // 
            // sbtnImportObnodorDummyMeshData
            // 
            this.sbtnImportObnodorDummyMeshData.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnImportObnodorDummyMeshData.Appearance.Options.UseFont = true;
            this.sbtnImportObnodorDummyMeshData.Location = new System.Drawing.Point(211, 332);
            this.sbtnImportObnodorDummyMeshData.Name = "sbtnImportObnodorDummyMeshData";
            this.sbtnImportObnodorDummyMeshData.Size = new System.Drawing.Size(133, 23);
            this.sbtnImportObnodorDummyMeshData.TabIndex = 1;
            this.sbtnImportObnodorDummyMeshData.Text = "OBNODOR2データの読み込み";
            this.sbtnImportObnodorDummyMeshData.Visible = false;
            this.sbtnImportObnodorDummyMeshData.Click += new System.EventHandler(this.sbtnImportObnodorDummyMeshData_Click);
            // 
            // ofdNDummyMeshFile
            // 
            this.ofdNDummyMeshFile.FileName = "DLNK22";
            this.ofdNDummyMeshFile.Filter = "All Files|*.*|OBNODOR ﾒｯｼｭﾌｧｲﾙ|dlnk22";
            this.ofdNDummyMeshFile.FilterIndex = 2;
            this.ofdNDummyMeshFile.Title = "メッシュファイルを選択してください。";
            // 
            // frmDummyMesh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(217, 393);
            this.ControlBox = false;
            this.Controls.Add(this.sbtnImportObnodorDummyMeshData);
            this.Controls.Add(this.lblcTitle0001);
            this.Controls.Add(this.grdDummyMesh);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnUpdate);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FDummyMesh", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = global::ObdeLin.Properties.Settings.Default.FDummyMesh;
            this.Name = "frmDummyMesh";
            this.Text = "流入出防止境界線";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private SourceGrid.Grid grdDummyMesh;
        private DevExpress.XtraEditors.LabelControl lblcTitle0001;
        private DevExpress.XtraEditors.SimpleButton sbtnImportObnodorDummyMeshData;
        private System.Windows.Forms.OpenFileDialog ofdNDummyMeshFile;
    }
}
