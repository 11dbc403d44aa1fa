namespace ObdeLin.SubForm
{
    partial class frmRainFallGraph
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.crtRainFall = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.cmbWeatherStation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sbtnClipCopy = new DevExpress.XtraEditors.SimpleButton();
            this.chkeShowValue = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.crtRainFall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWeatherStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeShowValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(725, 366);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 2;
            this.sbtnCancel.Text = "閉じる";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // crtRainFall
            // 
            this.crtRainFall.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.crtRainFall.BorderSkin.BackColor = System.Drawing.SystemColors.GrayText;
            chartArea1.Name = "ChartArea1";
            this.crtRainFall.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.crtRainFall.Legends.Add(legend1);
            this.crtRainFall.Location = new System.Drawing.Point(12, 12);
            this.crtRainFall.Name = "crtRainFall";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.crtRainFall.Series.Add(series1);
            this.crtRainFall.Size = new System.Drawing.Size(795, 348);
            this.crtRainFall.TabIndex = 0;
            this.crtRainFall.Text = "chart1";
            // 
            // cmbWeatherStation
            // 
            this.cmbWeatherStation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbWeatherStation.Location = new System.Drawing.Point(437, 373);
            this.cmbWeatherStation.Name = "cmbWeatherStation";
            this.cmbWeatherStation.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbWeatherStation.Properties.Appearance.Options.UseFont = true;
            this.cmbWeatherStation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbWeatherStation.Properties.DropDownRows = 10;
            this.cmbWeatherStation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbWeatherStation.Size = new System.Drawing.Size(251, 22);
            this.cmbWeatherStation.TabIndex = 1;
            this.cmbWeatherStation.SelectedIndexChanged += new System.EventHandler(this.cmbWeatherStation_SelectedIndexChanged);
            // 
            // sbtnClipCopy
            // 
            this.sbtnClipCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sbtnClipCopy.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnClipCopy.Appearance.Options.UseFont = true;
            this.sbtnClipCopy.Location = new System.Drawing.Point(12, 366);
            this.sbtnClipCopy.Name = "sbtnClipCopy";
            this.sbtnClipCopy.Size = new System.Drawing.Size(82, 34);
            this.sbtnClipCopy.TabIndex = 3;
            this.sbtnClipCopy.Text = "コピー";
            this.sbtnClipCopy.Click += new System.EventHandler(this.sbtnClipCopy_Click);
            // 
            // chkeShowValue
            // 
            this.chkeShowValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkeShowValue.Location = new System.Drawing.Point(117, 374);
            this.chkeShowValue.Name = "chkeShowValue";
            this.chkeShowValue.Properties.Caption = "グラフ上に値を表示する";
            this.chkeShowValue.Size = new System.Drawing.Size(141, 19);
            this.chkeShowValue.TabIndex = 4;
            this.chkeShowValue.Visible = false;
            this.chkeShowValue.Click += new System.EventHandler(this.chkeShowValue_Click);
            // 
            // frmRainFallGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(821, 408);
            this.Controls.Add(this.chkeShowValue);
            this.Controls.Add(this.sbtnClipCopy);
            this.Controls.Add(this.crtRainFall);
            this.Controls.Add(this.cmbWeatherStation);
            this.Controls.Add(this.sbtnCancel);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FRainFallGraph", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FRainFallGraph;
            this.Name = "frmRainFallGraph";
            this.Text = "雨量グラフ";
            ((System.ComponentModel.ISupportInitialize)(this.crtRainFall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWeatherStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeShowValue.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private System.Windows.Forms.DataVisualization.Charting.Chart crtRainFall;
        private DevExpress.XtraEditors.ComboBoxEdit cmbWeatherStation;
        private DevExpress.XtraEditors.SimpleButton sbtnClipCopy;
        private DevExpress.XtraEditors.CheckEdit chkeShowValue;

    }
}
