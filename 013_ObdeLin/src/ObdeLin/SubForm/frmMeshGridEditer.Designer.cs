namespace ObdeLin.SubForm
{
    partial class frmMeshGridEditer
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
            this.MeshFrame = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txeMeshWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txeMeshHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txeMeshXCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txeMeshYCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txeMeshSum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txeValidMeshCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txeCoordinateNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txeBottomLeft = new DevExpress.XtraEditors.TextEdit();
            this.AltitudeFrame = new DevExpress.XtraEditors.GroupControl();
            this.chkeUserAlti = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txeMinAlti = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txeMaxAlti = new DevExpress.XtraEditors.TextEdit();
            this.sbtnShowAltitude = new DevExpress.XtraEditors.SimpleButton();
            this.grdMesh = new System.Windows.Forms.DataGridView();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.MeshFrame)).BeginInit();
            this.MeshFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeMeshWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMeshHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMeshXCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMeshYCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMeshSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeValidMeshCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCoordinateNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeBottomLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AltitudeFrame)).BeginInit();
            this.AltitudeFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkeUserAlti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMinAlti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMaxAlti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMesh)).BeginInit();
            this.SuspendLayout();
            // 
            // MeshFrame
            // 
            this.MeshFrame.Controls.Add(this.labelControl1);
            this.MeshFrame.Controls.Add(this.txeMeshWidth);
            this.MeshFrame.Controls.Add(this.labelControl2);
            this.MeshFrame.Controls.Add(this.txeMeshHeight);
            this.MeshFrame.Controls.Add(this.labelControl3);
            this.MeshFrame.Controls.Add(this.txeMeshXCount);
            this.MeshFrame.Controls.Add(this.labelControl4);
            this.MeshFrame.Controls.Add(this.txeMeshYCount);
            this.MeshFrame.Controls.Add(this.labelControl5);
            this.MeshFrame.Controls.Add(this.txeMeshSum);
            this.MeshFrame.Controls.Add(this.labelControl6);
            this.MeshFrame.Controls.Add(this.txeValidMeshCount);
            this.MeshFrame.Controls.Add(this.labelControl7);
            this.MeshFrame.Controls.Add(this.txeCoordinateNumber);
            this.MeshFrame.Controls.Add(this.labelControl8);
            this.MeshFrame.Controls.Add(this.txeBottomLeft);
            this.MeshFrame.Location = new System.Drawing.Point(12, 12);
            this.MeshFrame.Name = "MeshFrame";
            this.MeshFrame.Size = new System.Drawing.Size(300, 140);
            this.MeshFrame.TabIndex = 0;
            this.MeshFrame.Text = "メッシュ";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "メッシュ幅(m)";
            // 
            // txeMeshWidth
            // 
            this.txeMeshWidth.Location = new System.Drawing.Point(92, 27);
            this.txeMeshWidth.Name = "txeMeshWidth";
            this.txeMeshWidth.Size = new System.Drawing.Size(56, 20);
            this.txeMeshWidth.TabIndex = 2;
            this.txeMeshWidth.Properties.ReadOnly = true;
            this.txeMeshWidth.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "メッシュ高さ(m)";
            // 
            // txeMeshHeight
            // 
            this.txeMeshHeight.Location = new System.Drawing.Point(92, 53);
            this.txeMeshHeight.Name = "txeMeshHeight";
            this.txeMeshHeight.Size = new System.Drawing.Size(56, 20);
            this.txeMeshHeight.TabIndex = 4;
            this.txeMeshHeight.Properties.ReadOnly = true;
            this.txeMeshHeight.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 82);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "X方向メッシュ数";
            // 
            // txeMeshXCount
            // 
            this.txeMeshXCount.Location = new System.Drawing.Point(92, 79);
            this.txeMeshXCount.Name = "txeMeshXCount";
            this.txeMeshXCount.Size = new System.Drawing.Size(56, 20);
            this.txeMeshXCount.TabIndex = 6;
            this.txeMeshXCount.Properties.ReadOnly = true;
            this.txeMeshXCount.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 108);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Y方向メッシュ数";
            // 
            // txeMeshYCount
            // 
            this.txeMeshYCount.Location = new System.Drawing.Point(92, 105);
            this.txeMeshYCount.Name = "txeMeshYCount";
            this.txeMeshYCount.Size = new System.Drawing.Size(56, 20);
            this.txeMeshYCount.TabIndex = 8;
            this.txeMeshYCount.Properties.ReadOnly = true;
            this.txeMeshYCount.TabStop = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(154, 30);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "総メッシュ数";
            // 
            // txeMeshSum
            // 
            this.txeMeshSum.Location = new System.Drawing.Point(238, 27);
            this.txeMeshSum.Name = "txeMeshSum";
            this.txeMeshSum.Size = new System.Drawing.Size(56, 20);
            this.txeMeshSum.TabIndex = 10;
            this.txeMeshSum.Properties.ReadOnly = true;
            this.txeMeshSum.TabStop = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(154, 56);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = "計算メッシュ数";
            // 
            // txeValidMeshCount
            // 
            this.txeValidMeshCount.Location = new System.Drawing.Point(238, 53);
            this.txeValidMeshCount.Name = "txeValidMeshCount";
            this.txeValidMeshCount.Size = new System.Drawing.Size(56, 20);
            this.txeValidMeshCount.TabIndex = 12;
            this.txeValidMeshCount.Properties.ReadOnly = true;
            this.txeValidMeshCount.TabStop = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(154, 82);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = "座標系番号";
            // 
            // txeCoordinateNumber
            // 
            this.txeCoordinateNumber.Location = new System.Drawing.Point(238, 79);
            this.txeCoordinateNumber.Name = "txeCoordinateNumber";
            this.txeCoordinateNumber.Size = new System.Drawing.Size(56, 20);
            this.txeCoordinateNumber.TabIndex = 14;
            this.txeCoordinateNumber.Properties.ReadOnly = true;
            this.txeCoordinateNumber.TabStop = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(154, 108);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.TabIndex = 15;
            this.labelControl8.Text = "左下座標";
            // 
            // txeBottomLeft
            // 
            this.txeBottomLeft.Location = new System.Drawing.Point(206, 105);
            this.txeBottomLeft.Name = "txeBottomLeft";
            this.txeBottomLeft.Size = new System.Drawing.Size(88, 20);
            this.txeBottomLeft.TabIndex = 16;
            this.txeBottomLeft.Properties.ReadOnly = true;
            this.txeBottomLeft.TabStop = false;
            // 
            // AltitudeFrame
            // 
            this.AltitudeFrame.Controls.Add(this.chkeUserAlti);
            this.AltitudeFrame.Controls.Add(this.labelControl9);
            this.AltitudeFrame.Controls.Add(this.txeMinAlti);
            this.AltitudeFrame.Controls.Add(this.labelControl10);
            this.AltitudeFrame.Controls.Add(this.txeMaxAlti);
            this.AltitudeFrame.Controls.Add(this.sbtnShowAltitude);
            this.AltitudeFrame.Location = new System.Drawing.Point(320, 12);
            this.AltitudeFrame.Name = "AltitudeFrame";
            this.AltitudeFrame.Size = new System.Drawing.Size(240, 140);
            this.AltitudeFrame.TabIndex = 17;
            this.AltitudeFrame.Text = "標高図";
            // 
            // chkeUserAlti
            // 
            this.chkeUserAlti.Location = new System.Drawing.Point(8, 28);
            this.chkeUserAlti.Name = "chkeUserAlti";
            this.chkeUserAlti.Size = new System.Drawing.Size(200, 19);
            this.chkeUserAlti.TabIndex = 18;
            this.chkeUserAlti.Properties.Caption = "標高の範囲を指定する";
            this.chkeUserAlti.CheckedChanged += new System.EventHandler(this.chkeUserAlti_CheckedChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 59);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.TabIndex = 19;
            this.labelControl9.Text = "最低標高(m)";
            // 
            // txeMinAlti
            // 
            this.txeMinAlti.Location = new System.Drawing.Point(100, 56);
            this.txeMinAlti.Name = "txeMinAlti";
            this.txeMinAlti.Size = new System.Drawing.Size(92, 20);
            this.txeMinAlti.TabIndex = 20;
            this.txeMinAlti.Enabled = false;
            this.txeMinAlti.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(8, 85);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.TabIndex = 21;
            this.labelControl10.Text = "最高標高(m)";
            // 
            // txeMaxAlti
            // 
            this.txeMaxAlti.Location = new System.Drawing.Point(100, 82);
            this.txeMaxAlti.Name = "txeMaxAlti";
            this.txeMaxAlti.Size = new System.Drawing.Size(92, 20);
            this.txeMaxAlti.TabIndex = 22;
            this.txeMaxAlti.Enabled = false;
            this.txeMaxAlti.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // 
            // sbtnShowAltitude
            // 
            this.sbtnShowAltitude.Location = new System.Drawing.Point(100, 106);
            this.sbtnShowAltitude.Name = "sbtnShowAltitude";
            this.sbtnShowAltitude.Size = new System.Drawing.Size(110, 26);
            this.sbtnShowAltitude.TabIndex = 23;
            this.sbtnShowAltitude.Text = "標高図を表示";
            this.sbtnShowAltitude.Click += new System.EventHandler(this.sbtnShowAltitude_Click);
            // 
            // grdMesh
            // 
            this.grdMesh.Location = new System.Drawing.Point(12, 160);
            this.grdMesh.Name = "grdMesh";
            this.grdMesh.Size = new System.Drawing.Size(548, 300);
            this.grdMesh.TabIndex = 24;
            this.grdMesh.AllowUserToAddRows = false;
            this.grdMesh.AllowUserToDeleteRows = false;
            this.grdMesh.AllowUserToResizeRows = false;
            this.grdMesh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdMesh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMesh.RowHeadersVisible = false;
            this.grdMesh.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdMesh_CellFormatting);
            this.grdMesh.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.RecordGrid_DataError);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Location = new System.Drawing.Point(478, 468);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 25;
            this.sbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // frmMeshGridEditer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 514);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.grdMesh);
            this.Controls.Add(this.AltitudeFrame);
            this.Controls.Add(this.MeshFrame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.Name = "frmMeshGridEditer";
            this.Text = "メッシュ状態";
            ((System.ComponentModel.ISupportInitialize)(this.MeshFrame)).EndInit();
            this.MeshFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txeMeshWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMeshHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMeshXCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMeshYCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMeshSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeValidMeshCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCoordinateNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeBottomLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AltitudeFrame)).EndInit();
            this.AltitudeFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkeUserAlti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMinAlti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMaxAlti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMesh)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl MeshFrame;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txeMeshWidth;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txeMeshHeight;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txeMeshXCount;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txeMeshYCount;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txeMeshSum;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txeValidMeshCount;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txeCoordinateNumber;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txeBottomLeft;
        private DevExpress.XtraEditors.GroupControl AltitudeFrame;
        private DevExpress.XtraEditors.CheckEdit chkeUserAlti;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txeMinAlti;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txeMaxAlti;
        private DevExpress.XtraEditors.SimpleButton sbtnShowAltitude;
        private System.Windows.Forms.DataGridView grdMesh;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
    }
}
