namespace ObdeLin.SubForm
{
    partial class frmMapFileDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.CheckEdit chkeUseZoomToExtents;
        private DevExpress.XtraEditors.RadioGroup rgrpLayerType;
        private DevExpress.XtraEditors.LabelControl lblcTitle002;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton sbtnFileOpen;
        private DevExpress.XtraEditors.TextEdit txeFileName;
        private DevExpress.XtraEditors.LabelControl lblcTitle001;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.SimpleButton sbtnFileSelect;
        private System.Windows.Forms.OpenFileDialog ofdFileSelect;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider depErrorProvider;



        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkeUseZoomToExtents = new DevExpress.XtraEditors.CheckEdit();
            this.rgrpLayerType = new DevExpress.XtraEditors.RadioGroup();
            this.lblcTitle002 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.sbtnFileSelect = new DevExpress.XtraEditors.SimpleButton();
            this.txeFileName = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle001 = new DevExpress.XtraEditors.LabelControl();
            this.sbtnFileOpen = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ofdFileSelect = new System.Windows.Forms.OpenFileDialog();
            this.depErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chkeUseZoomToExtents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpLayerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // chkeUseZoomToExtents
            // 
            this.chkeUseZoomToExtents.EditValue = true;
            this.chkeUseZoomToExtents.Location = new System.Drawing.Point(315, 47);
            this.chkeUseZoomToExtents.Name = "chkeUseZoomToExtents";
            this.chkeUseZoomToExtents.Properties.Caption = "全体を縮小表示する";
            this.chkeUseZoomToExtents.Size = new System.Drawing.Size(136, 19);
            this.chkeUseZoomToExtents.TabIndex = 3;
            // 
            // rgrpLayerType
            // 
            this.rgrpLayerType.Location = new System.Drawing.Point(86, 44);
            this.rgrpLayerType.Name = "rgrpLayerType";
            this.rgrpLayerType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "シェープファイル"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "画像ファイル")});
            this.rgrpLayerType.Size = new System.Drawing.Size(212, 26);
            this.rgrpLayerType.TabIndex = 0;
            this.rgrpLayerType.SelectedIndexChanged += new System.EventHandler(this.rgrpLayerType_SelectedIndexChanged);
            // 
            // lblcTitle002
            // 
            this.lblcTitle002.Location = new System.Drawing.Point(12, 49);
            this.lblcTitle002.Name = "lblcTitle002";
            this.lblcTitle002.Size = new System.Drawing.Size(68, 14);
            this.lblcTitle002.TabIndex = 3;
            this.lblcTitle002.Text = "ファイルの種類";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.sbtnFileSelect);
            this.groupControl1.Controls.Add(this.txeFileName);
            this.groupControl1.Controls.Add(this.lblcTitle001);
            this.groupControl1.Controls.Add(this.lblcTitle002);
            this.groupControl1.Controls.Add(this.chkeUseZoomToExtents);
            this.groupControl1.Controls.Add(this.rgrpLayerType);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(480, 85);
            this.groupControl1.TabIndex = 0;
            // 
            // sbtnFileSelect
            // 
            this.sbtnFileSelect.Appearance.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sbtnFileSelect.Appearance.Options.UseFont = true;
            this.sbtnFileSelect.Location = new System.Drawing.Point(452, 16);
            this.sbtnFileSelect.Name = "sbtnFileSelect";
            this.sbtnFileSelect.Size = new System.Drawing.Size(20, 23);
            this.sbtnFileSelect.TabIndex = 2;
            this.sbtnFileSelect.Text = "..";
            this.sbtnFileSelect.Click += new System.EventHandler(this.sbtnFileSelect_Click);
            // 
            // txeFileName
            // 
            this.txeFileName.Location = new System.Drawing.Point(86, 17);
            this.txeFileName.Name = "txeFileName";
            this.txeFileName.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txeFileName.Properties.Appearance.Options.UseFont = true;
            this.txeFileName.Size = new System.Drawing.Size(365, 20);
            this.txeFileName.TabIndex = 1;
            // 
            // lblcTitle001
            // 
            this.lblcTitle001.Location = new System.Drawing.Point(12, 20);
            this.lblcTitle001.Name = "lblcTitle001";
            this.lblcTitle001.Size = new System.Drawing.Size(46, 14);
            this.lblcTitle001.TabIndex = 4;
            this.lblcTitle001.Text = "ファイル名";
            // 
            // sbtnFileOpen
            // 
            this.sbtnFileOpen.Location = new System.Drawing.Point(322, 103);
            this.sbtnFileOpen.Name = "sbtnFileOpen";
            this.sbtnFileOpen.Size = new System.Drawing.Size(82, 34);
            this.sbtnFileOpen.TabIndex = 1;
            this.sbtnFileOpen.Text = "OK";
            this.sbtnFileOpen.Click += new System.EventHandler(this.sbtnFileOpen_Click);
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Location = new System.Drawing.Point(410, 103);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 2;
            this.sbtnCancel.Text = "キャンセル";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // ofdFileSelect
            // 
            this.ofdFileSelect.Filter = "AllFile(*.*)|*.*|Shape(*.shp)|*.shp|Tiff(*.tif)|*.tif|Bitmap(*.bmp)|*.bmp|Gif(*.gi" +
                "f)|*.gif|Jpeg(*.jpg)|*.jpg";
            this.ofdFileSelect.Multiselect = true;
            this.ofdFileSelect.Title = "画像ファイル選択";
            // 
            // depErrorProvider
            // 
            this.depErrorProvider.ContainerControl = this;
            // 
            // frmMapFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 147);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnFileOpen);
            this.Controls.Add(this.groupControl1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FOpenFile", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FOpenFile;
            this.Name = "frmMapFileDialog";
            this.Text = "ファイルを開く";
            this.Load += new System.EventHandler(this.frmMapFileDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkeUseZoomToExtents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpLayerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion 
    }
}
