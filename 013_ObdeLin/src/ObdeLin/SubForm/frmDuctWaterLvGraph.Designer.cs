using DevExpress.Utils;
using System.Windows.Forms.DataVisualization.Charting;
namespace ObdeLin.SubForm
{
    partial class frmDuctWaterLvGraph
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            sbtnClipCopy = new DevExpress.XtraEditors.SimpleButton();
            crtDuctGraph = new Chart();
            sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            cmbeTimeOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            pnlcOrderFrame = new DevExpress.XtraEditors.PanelControl();
            sbtnMovePrevious = new DevExpress.XtraEditors.SimpleButton();
            sbtnMoveNext = new DevExpress.XtraEditors.SimpleButton();
            sbtnMoveFirst = new DevExpress.XtraEditors.SimpleButton();
            sbtnMoveLast = new DevExpress.XtraEditors.SimpleButton();
            chkeUseScaleBreak = new DevExpress.XtraEditors.CheckEdit();
            chkeShowDepthPonding = new DevExpress.XtraEditors.CheckEdit();
            chkeShowPipeBottomElv = new DevExpress.XtraEditors.CheckEdit();
            chkeShowDepth = new DevExpress.XtraEditors.CheckEdit();
            chkeShowPipeTopElv = new DevExpress.XtraEditors.CheckEdit();
            chkeShowElev = new DevExpress.XtraEditors.CheckEdit();
            grpcDrawFrame = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(crtDuctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cmbeTimeOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pnlcOrderFrame)).BeginInit();
            pnlcOrderFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkeUseScaleBreak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkeShowDepthPonding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkeShowPipeBottomElv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkeShowDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkeShowPipeTopElv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkeShowElev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpcDrawFrame)).BeginInit();
            grpcDrawFrame.SuspendLayout();
            SuspendLayout();
            // 
            // sbtnClipCopy
            // 
            sbtnClipCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            sbtnClipCopy.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            sbtnClipCopy.Appearance.Options.UseFont = true;
            sbtnClipCopy.Location = new System.Drawing.Point(12, 348);
            sbtnClipCopy.Name = "sbtnClipCopy";
            sbtnClipCopy.Size = new System.Drawing.Size(82, 34);
            sbtnClipCopy.TabIndex = 3;
            sbtnClipCopy.Text = "コピー";
            sbtnClipCopy.Click += new System.EventHandler(sbtnClipCopy_Click);
            // 
            // crtDuctGraph
            // 
            crtDuctGraph.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            crtDuctGraph.BorderlineWidth = 2;
            crtDuctGraph.BorderSkin.BackColor = System.Drawing.SystemColors.GrayText;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Title = "距離(m)";
            chartArea1.AxisX2.MajorTickMark.Enabled = false;
            chartArea1.AxisY.Title = "標高(m)";
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorTickMark.Enabled = false;
            chartArea1.Name = "ChartArea1";
            crtDuctGraph.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            crtDuctGraph.Legends.Add(legend1);
            crtDuctGraph.Location = new System.Drawing.Point(12, 12);
            crtDuctGraph.Name = "crtDuctGraph";
            crtDuctGraph.Palette = ChartColorPalette.None;
            crtDuctGraph.PaletteCustomColors = new System.Drawing.Color[] { System.Drawing.Color.FromArgb(255, 192, 128), System.Drawing.Color.Black, System.Drawing.Color.FromArgb(192, 255, 255), System.Drawing.Color.Black, System.Drawing.Color.Blue };
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.LegendText = "地盤高";
            series1.MarkerSize = 1;
            series1.Name = "地盤高";
            series1.YValuesPerPoint = 6;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.LegendText = "管頂高";
            series2.Name = "管頂高";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = SeriesChartType.Line;
            series3.Legend = "Legend1";
            series3.LegendText = "計算水位";
            series3.Name = "計算水位";
            series4.BorderDashStyle = ChartDashStyle.Dash;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = SeriesChartType.Line;
            series4.Legend = "Legend1";
            series4.Name = "管底高";
            series4.YValuesPerPoint = 2;
            series5.ChartArea = "ChartArea1";
            series5.ChartType = SeriesChartType.Line;
            series5.Legend = "Legend1";
            series5.LegendText = "湛水位";
            series5.Name = "湛水位";
            crtDuctGraph.Series.Add(series1);
            crtDuctGraph.Series.Add(series2);
            crtDuctGraph.Series.Add(series3);
            crtDuctGraph.Series.Add(series4);
            crtDuctGraph.Series.Add(series5);
            crtDuctGraph.Size = new System.Drawing.Size(648, 332);
            crtDuctGraph.TabIndex = 0;
            title1.Alignment = System.Drawing.ContentAlignment.BottomRight;
            title1.Name = "排水区番号";
            title1.Text = "排水区番号：0";
            crtDuctGraph.Titles.Add(title1);
            // 
            // sbtnCancel
            // 
            sbtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            sbtnCancel.Appearance.Options.UseFont = true;
            sbtnCancel.Location = new System.Drawing.Point(698, 348);
            sbtnCancel.Name = "sbtnCancel";
            sbtnCancel.Size = new System.Drawing.Size(82, 34);
            sbtnCancel.TabIndex = 4;
            sbtnCancel.Text = "閉じる";
            sbtnCancel.Click += new System.EventHandler(sbtnCancel_Click);
            // 
            // cmbeTimeOrder
            // 
            cmbeTimeOrder.Location = new System.Drawing.Point(130, 4);
            cmbeTimeOrder.Name = "cmbeTimeOrder";
            cmbeTimeOrder.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            cmbeTimeOrder.Properties.Appearance.Options.UseFont = true;
            cmbeTimeOrder.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            cmbeTimeOrder.Properties.AppearanceDropDown.Options.UseFont = true;
            cmbeTimeOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbeTimeOrder.Properties.DropDownRows = 10;
            cmbeTimeOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbeTimeOrder.Size = new System.Drawing.Size(280, 26);
            cmbeTimeOrder.TabIndex = 2;
            cmbeTimeOrder.SelectedIndexChanged += new System.EventHandler(cmbeTimeOrder_SelectedIndexChanged);
            // 
            // pnlcOrderFrame
            // 
            pnlcOrderFrame.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            pnlcOrderFrame.Controls.Add(cmbeTimeOrder);
            pnlcOrderFrame.Controls.Add(sbtnMovePrevious);
            pnlcOrderFrame.Controls.Add(sbtnMoveNext);
            pnlcOrderFrame.Controls.Add(sbtnMoveFirst);
            pnlcOrderFrame.Controls.Add(sbtnMoveLast);
            pnlcOrderFrame.Location = new System.Drawing.Point(105, 350);
            pnlcOrderFrame.Name = "pnlcOrderFrame";
            pnlcOrderFrame.Size = new System.Drawing.Size(555, 34);
            pnlcOrderFrame.TabIndex = 1;
            // 
            // sbtnMovePrevious
            // 
            sbtnMovePrevious.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            sbtnMovePrevious.Appearance.Options.UseFont = true;
            sbtnMovePrevious.Location = new System.Drawing.Point(68, 5);
            sbtnMovePrevious.Name = "sbtnMovePrevious";
            sbtnMovePrevious.Size = new System.Drawing.Size(57, 23);
            sbtnMovePrevious.TabIndex = 1;
            sbtnMovePrevious.Text = "<";
            sbtnMovePrevious.Click += new System.EventHandler(sbtnMovePrevious_Click);
            // 
            // sbtnMoveNext
            // 
            sbtnMoveNext.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            sbtnMoveNext.Appearance.Options.UseFont = true;
            sbtnMoveNext.Location = new System.Drawing.Point(416, 5);
            sbtnMoveNext.Name = "sbtnMoveNext";
            sbtnMoveNext.Size = new System.Drawing.Size(57, 23);
            sbtnMoveNext.TabIndex = 3;
            sbtnMoveNext.Text = ">";
            sbtnMoveNext.Click += new System.EventHandler(sbtnMoveNext_Click);
            // 
            // sbtnMoveFirst
            // 
            sbtnMoveFirst.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            sbtnMoveFirst.Appearance.Options.UseFont = true;
            sbtnMoveFirst.Location = new System.Drawing.Point(5, 5);
            sbtnMoveFirst.Name = "sbtnMoveFirst";
            sbtnMoveFirst.Size = new System.Drawing.Size(57, 23);
            sbtnMoveFirst.TabIndex = 0;
            sbtnMoveFirst.Text = "<<";
            sbtnMoveFirst.Click += new System.EventHandler(sbtnMoveFirst_Click);
            // 
            // sbtnMoveLast
            // 
            sbtnMoveLast.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            sbtnMoveLast.Appearance.Options.UseFont = true;
            sbtnMoveLast.Location = new System.Drawing.Point(479, 5);
            sbtnMoveLast.Name = "sbtnMoveLast";
            sbtnMoveLast.Size = new System.Drawing.Size(57, 23);
            sbtnMoveLast.TabIndex = 4;
            sbtnMoveLast.Text = ">>";
            sbtnMoveLast.Click += new System.EventHandler(sbtnMoveLast_Click);
            // 
            // chkeUseScaleBreak
            // 
            chkeUseScaleBreak.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkeUseScaleBreak.EditValue = true;
            chkeUseScaleBreak.Location = new System.Drawing.Point(5, 163);
            chkeUseScaleBreak.Name = "chkeUseScaleBreak";
            chkeUseScaleBreak.Properties.Caption = "省略表示する";
            chkeUseScaleBreak.Size = new System.Drawing.Size(103, 19);
            chkeUseScaleBreak.TabIndex = 5;
            chkeUseScaleBreak.CheckedChanged += new System.EventHandler(chkeUseScaleBreak_CheckedChanged);
            // 
            // chkeShowDepthPonding
            // 
            chkeShowDepthPonding.EditValue = true;
            chkeShowDepthPonding.Location = new System.Drawing.Point(5, 130);
            chkeShowDepthPonding.Name = "chkeShowDepthPonding";
            chkeShowDepthPonding.Properties.Caption = "湛水位";
            chkeShowDepthPonding.Size = new System.Drawing.Size(75, 19);
            chkeShowDepthPonding.TabIndex = 4;
            chkeShowDepthPonding.CheckedChanged += new System.EventHandler(chkeShowDepthPonding_CheckedChanged);
            // 
            // chkeShowPipeBottomElv
            // 
            chkeShowPipeBottomElv.EditValue = true;
            chkeShowPipeBottomElv.Location = new System.Drawing.Point(5, 104);
            chkeShowPipeBottomElv.Name = "chkeShowPipeBottomElv";
            chkeShowPipeBottomElv.Properties.Caption = "管底高";
            chkeShowPipeBottomElv.Size = new System.Drawing.Size(75, 19);
            chkeShowPipeBottomElv.TabIndex = 3;
            chkeShowPipeBottomElv.CheckedChanged += new System.EventHandler(chkeShowPipeBottomElv_CheckedChanged);
            // 
            // chkeShowDepth
            // 
            chkeShowDepth.EditValue = true;
            chkeShowDepth.Location = new System.Drawing.Point(5, 78);
            chkeShowDepth.Name = "chkeShowDepth";
            chkeShowDepth.Properties.Caption = "計算水位";
            chkeShowDepth.Size = new System.Drawing.Size(75, 19);
            chkeShowDepth.TabIndex = 2;
            chkeShowDepth.CheckedChanged += new System.EventHandler(chkeShowDepth_CheckedChanged);
            // 
            // chkeShowPipeTopElv
            // 
            chkeShowPipeTopElv.EditValue = true;
            chkeShowPipeTopElv.Location = new System.Drawing.Point(5, 52);
            chkeShowPipeTopElv.Name = "chkeShowPipeTopElv";
            chkeShowPipeTopElv.Properties.Caption = "管頂高";
            chkeShowPipeTopElv.Size = new System.Drawing.Size(75, 19);
            chkeShowPipeTopElv.TabIndex = 1;
            chkeShowPipeTopElv.CheckedChanged += new System.EventHandler(chkeShowPipeTopElv_CheckedChanged);
            // 
            // chkeShowElev
            // 
            chkeShowElev.EditValue = true;
            chkeShowElev.Location = new System.Drawing.Point(5, 26);
            chkeShowElev.Name = "chkeShowElev";
            chkeShowElev.Properties.Caption = "地盤高";
            chkeShowElev.Size = new System.Drawing.Size(75, 19);
            chkeShowElev.TabIndex = 0;
            chkeShowElev.CheckedChanged += new System.EventHandler(chkeShowElev_CheckedChanged);
            // 
            // grpcDrawFrame
            // 
            grpcDrawFrame.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            grpcDrawFrame.AppearanceCaption.Options.UseTextOptions = true;
            grpcDrawFrame.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            grpcDrawFrame.Controls.Add(chkeShowDepthPonding);
            grpcDrawFrame.Controls.Add(chkeShowElev);
            grpcDrawFrame.Controls.Add(chkeUseScaleBreak);
            grpcDrawFrame.Controls.Add(chkeShowPipeBottomElv);
            grpcDrawFrame.Controls.Add(chkeShowPipeTopElv);
            grpcDrawFrame.Controls.Add(chkeShowDepth);
            grpcDrawFrame.Location = new System.Drawing.Point(672, 12);
            grpcDrawFrame.Name = "grpcDrawFrame";
            grpcDrawFrame.Size = new System.Drawing.Size(108, 187);
            grpcDrawFrame.TabIndex = 2;
            grpcDrawFrame.Text = "グラフ表示設定";
            // 
            // frmDuctWaterLvGraph
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(792, 394);
            Controls.Add(grpcDrawFrame);
            Controls.Add(sbtnCancel);
            Controls.Add(pnlcOrderFrame);
            Controls.Add(sbtnClipCopy);
            Controls.Add(crtDuctGraph);
            DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FDuctWtrLvGraph", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = global::ObdeLin.Properties.Settings.Default.FDuctWtrLvGraph;
            Name = "frmDuctWaterLvGraph";
            Text = "管路水位の縦断図";
            Load += new System.EventHandler(frmDuctWaterLvGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(crtDuctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cmbeTimeOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pnlcOrderFrame)).EndInit();
            pnlcOrderFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chkeUseScaleBreak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkeShowDepthPonding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkeShowPipeBottomElv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkeShowDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkeShowPipeTopElv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkeShowElev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpcDrawFrame)).EndInit();
            grpcDrawFrame.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton sbtnClipCopy;
        private System.Windows.Forms.DataVisualization.Charting.Chart crtDuctGraph;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.ComboBoxEdit cmbeTimeOrder;
        private DevExpress.XtraEditors.PanelControl pnlcOrderFrame;
        private DevExpress.XtraEditors.SimpleButton sbtnMovePrevious;
        private DevExpress.XtraEditors.SimpleButton sbtnMoveNext;
        private DevExpress.XtraEditors.SimpleButton sbtnMoveFirst;
        private DevExpress.XtraEditors.SimpleButton sbtnMoveLast;
        private DevExpress.XtraEditors.CheckEdit chkeUseScaleBreak;
        private DevExpress.XtraEditors.CheckEdit chkeShowDepthPonding;
        private DevExpress.XtraEditors.CheckEdit chkeShowPipeBottomElv;
        private DevExpress.XtraEditors.CheckEdit chkeShowDepth;
        private DevExpress.XtraEditors.CheckEdit chkeShowPipeTopElv;
        private DevExpress.XtraEditors.CheckEdit chkeShowElev;
        private DevExpress.XtraEditors.GroupControl grpcDrawFrame;

    }
}
