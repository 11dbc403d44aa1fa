/*
 * Shows one manhole's time series on a single Chart control: water level on the left Y axis, a
 * flat ground-elevation line on the same axis, and flow quantity on the right Y axis. InitGraph
 * rebuilds the chart area, palette, legend, title and the three named series. It must run before
 * DrawGraph, because DrawGraph looks up the area, series and title by those names. DrawGraph
 * stores a copy of the records and adds one point per record to each series, labelled "HH:mm". It
 * groups the records by calendar day into date labels on the X axis and opens a 24-point
 * scrollable view. Buttons copy the chart image to the clipboard or hide the form, and a check box
 * switches the left-axis scale break.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ObdeLin.Data;
using ObdeLin.Data.Graph;
using System.Windows.Forms.DataVisualization.Charting;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 時系列の人孔観測値（水位と流量）を表示する
    /// </summary>
    public class frmMHWaterLvGraph : frmGraphBaseSuccession
    {
        #region 定数
        /// <summary>
        /// チャートの名称
        /// </summary>
        public const string Defname_ChartName = "DefaultChart";
        /// <summary>
        /// 凡例の名称
        /// </summary>
        public const string Defname_LegendName = "DefaultLegend";
        /// <summary>
        /// タイトルの名称
        /// </summary>
        public const string Defname_TitleName = "ChartTitle";

        /// <summary>
        /// 水位の名称
        /// </summary>
        public const string Defname_Series_WaterLevel = "WaterLevel";
        /// <summary>
        /// 地盤高の名称
        /// </summary>
        public const string Defname_Series_Elevation = "Elevation";
        /// <summary>
        /// 流量の名称
        /// </summary>
        public const string Defname_Series_FlowQuantity = "FlowQuantity";

        /// <summary>
        /// Values 0 to 2 follow the same order as the series and palette colours set up in
        /// InitGraph: water level, ground elevation, flow.
        /// </summary>
        public enum DrawColorIndex
        {
            水位 = 0,
            地盤高 = 1,
            流量 = 2,
        }

        /// <summary>
        /// Holds the time-order index last passed to DrawGraph; Init resets it to -1.
        /// </summary>
        private int timeOrderSelectIndex = 0;

        #endregion

        //------------------------------------------------------------------------------------------
        #region 変数
        /// <summary>
        /// 人孔水位観測所データのリストを格納する変数
        /// </summary>
        private List<ManHoleWaterLvRecord> drawManHoleData
        {
            // Set by DrawGraph from GlobalMethod.DeepClone of the plotted list and emptied by
            // Init; GetMinValue reads it.
            get;
            set;
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private System.Windows.Forms.DataVisualization.Charting.Chart crtMHGraph;
        private DevExpress.XtraEditors.SimpleButton sbtnClipCopy;
        private DevExpress.XtraEditors.CheckEdit chkeUseScaleBreak;
        #endregion

        //=========================================================================================
        #region コンストラス
        /// <summary>
        /// コンストラクター
        /// </summary>
        public frmMHWaterLvGraph()
        {
            // The designer chart has an area named ChartArea1 and series named in Japanese, not
            // the Defname constants, so InitGraph has to replace them before DrawGraph can find
            // its series by name.
            InitializeComponent();
        }
        #endregion

        //------------------------------------------------------------------------------------------
        #region 入力支援用イベント
        /// <summary>
        /// フォーム初期化
        /// </summary>
        protected override void Init()
        {
            // Base initialisation runs first, then the graph data from any earlier display is
            // dropped.
            base.Init();
            
            // グラフデータを初期化
            if (drawManHoleData == null)
            {
                // Created only on first use; after that the same list is cleared and reused.
                drawManHoleData = new List<ManHoleWaterLvRecord>();
            }
            else
            {
                drawManHoleData.Clear();
            }

            // Stays -1 until DrawGraph stores a real index.
            timeOrderSelectIndex = -1;
        }

        /// <summary>
        /// グラフのベースを初期化する
        /// </summary>
        public void InitGraph()
        {
            try
            {
                // Layout is suspended while the whole chart is rebuilt, and the finally block
                // resumes it even if a setting throws.
                crtMHGraph.SuspendLayout();
                #region チャートの詳細を設定する

                // チャートをクリアする
                crtMHGraph.ChartAreas.Clear();

                // チャートを生成する
                // チャートエリアを作成する

                ChartArea chartArea = new ChartArea();
                // DrawGraph and the scale-break check box both look the area up by this name, so a
                // rename has to be made in all three places.
                chartArea.Name = Defname_ChartName;

                //x軸の設定
                chartArea.AxisX.IsLabelAutoFit = false;
                chartArea.AxisX.LabelStyle.Font = new Font("MS UI Gothic", 10.0f);
                // Labels are rotated upright and not auto-fitted. With interval 1, every indexed
                // point keeps its own HH:mm label.
                chartArea.AxisX.LabelStyle.Angle = -90;                     //角度(回転)
                chartArea.AxisX.LabelStyle.IsStaggered = false;             //間引き(有効)
                chartArea.AxisX.IsMarginVisible = false;
                chartArea.AxisX.LabelStyle.Interval = 1;                    //間隔
                // With IsXValueIndexed the points sit at positions 1..n. An offset of 1 lines the
                // labels and tick marks up with those positions.
                chartArea.AxisX.LabelStyle.IntervalOffset = 1;              //間隔オフセット
                chartArea.AxisX.MajorGrid.Enabled = false;
                chartArea.AxisX.MinorTickMark.Enabled = true;
                chartArea.AxisX.MinorTickMark.Interval = 1;
                chartArea.AxisX.MinorTickMark.IntervalOffset = 1;
                chartArea.AxisX.MajorTickMark.Enabled = true;
                chartArea.AxisX.MajorTickMark.Interval = 1;
                chartArea.AxisX.MajorTickMark.IntervalOffset = 1;

                //チャートエリア→Ａｘｉｓｙ→左軸の設定
                chartArea.AxisY.Title = "水" + System.Environment.NewLine + "位";
                // Each title is split with NewLine so its characters stack vertically while the
                // text stays horizontal.
                chartArea.AxisY.MajorGrid.Enabled = false;
                chartArea.AxisY.TextOrientation = TextOrientation.Horizontal;

                //チャートエリア→Ａｘｉｓｙ→右軸の設定
                chartArea.AxisY2.Title = "流" + System.Environment.NewLine + "量";
                chartArea.AxisY2.MajorGrid.Enabled = false;
                chartArea.AxisY2.TextOrientation = TextOrientation.Horizontal;

                chartArea.BackGradientStyle = GradientStyle.TopBottom;
                // The plot background fades from light blue at the top to white at the bottom.
                chartArea.BackColor = Color.LightBlue;
                chartArea.BackSecondaryColor = Color.White;


                // Smooths lines and text in the rendered chart and in the clipboard image.
                crtMHGraph.AntiAliasing = AntiAliasingStyles.All;

                //チャートエリアをチャートにセットする
                crtMHGraph.ChartAreas.Add(chartArea);

                //グラフの色パレットを設定する
                crtMHGraph.Palette = ChartColorPalette.None;
                // With Palette None, series take these colours in the order they are added below:
                // water level black, ground elevation tomato, flow deep sky blue.
                Color[] myPalette = { Color.Black,
                                      Color.Tomato, //地盤高
                                      Color.DeepSkyBlue // 流量
                                    };
                 // パレットにユーザー設定の色をセットする
                crtMHGraph.PaletteCustomColors = myPalette;

                //※以下引き続き、凡例などを設定していきます。
                crtMHGraph.Legends.Clear();
                // Replaces the designer's Legend1. Every series below points at this legend by
                // name.
                Legend mylegend_WaterLevel = new Legend(Defname_LegendName);


                crtMHGraph.Legends.Add(mylegend_WaterLevel);

                // タイトルを生成
                crtMHGraph.Titles.Clear();
                // Created with no text; DrawGraph writes the drain ward and manhole number into
                // it.
                Title title = new Title();
                title.Name = Defname_TitleName;
                title.Font = new Font("MS UI Gothic", 9.0f);

                crtMHGraph.Titles.Add(title);

                #region データ系列　定義

                //※以下データ系列を生成して表示方法やデータの持ち方を設定してチャートに反映させます
                //グラフのデータ系列を初期化する
                crtMHGraph.Series.Clear();

                // データ系列を生成してチャートの表示方法やデータ持ち方を定義する
                Series series_WaterLevel = new Series(Defname_Series_WaterLevel);
                // The series names are the Defname constants, which DrawGraph uses through
                // crtMHGraph.Series[name].
                Series series_Elevation = new Series(Defname_Series_Elevation);
                Series series_Flow = new Series(Defname_Series_FlowQuantity);

                series_WaterLevel.LegendText = "水位(m)";
                series_WaterLevel.Legend = Defname_LegendName;
                series_WaterLevel.Palette = ChartColorPalette.None;
                series_WaterLevel.ChartType = SeriesChartType.Line;
                // String X values with indexing place points by their order rather than their
                // value. A label like 10:00 that repeats on a later day still gets its own
                // position.
                series_WaterLevel.XValueType = ChartValueType.String;
                series_WaterLevel.ChartArea = crtMHGraph.ChartAreas[0].Name;
                series_WaterLevel.IsXValueIndexed = true;
                // Water level goes on the left axis and flow on the right, because their units and
                // ranges differ.
                series_WaterLevel.YAxisType = AxisType.Primary;

                series_Elevation.LegendText = "地盤高";
                series_Elevation.Legend = Defname_LegendName;
                series_Elevation.Palette = ChartColorPalette.None;
                series_Elevation.ChartType = SeriesChartType.Line;
                series_Elevation.XValueType = ChartValueType.String;
                series_Elevation.ChartArea = crtMHGraph.ChartAreas[0].Name;
                // No YAxisType is set, so the elevation line uses the default primary axis
                // together with water level.
                series_Elevation.IsXValueIndexed = true;

                series_Flow.LegendText = "流量(m3/s)";
                series_Flow.Legend = Defname_LegendName;
                series_Flow.Palette = ChartColorPalette.None;
                series_Flow.ChartType = SeriesChartType.Line;
                series_Flow.XValueType = ChartValueType.String;
                series_Flow.ChartArea = crtMHGraph.ChartAreas[0].Name;
                series_Flow.IsXValueIndexed = true;
                series_Flow.YAxisType = AxisType.Secondary;

                crtMHGraph.Series.Add(series_WaterLevel);
                crtMHGraph.Series.Add(series_Elevation);
                crtMHGraph.Series.Add(series_Flow);

                #endregion

                #endregion
            }
            finally
            {
                // Runs whether or not building the chart succeeded.
                crtMHGraph.ResumeLayout();
            }
        }

        /// <summary>
        /// グラフを描画する
        /// </summary>
        /// <param name="drawData"></param>
        /// <param name="dataStartDate"></param>
        /// <param name="timeOrderIndex"></param>
        public void DrawGraph(List<ManHoleWaterLvRecord> drawData,DateTime dataStartDate, int timeOrderIndex)
        {
            try
            {
                // Stored before anything else, so the index is recorded even if plotting later
                // throws.
                timeOrderSelectIndex = timeOrderIndex;
                
                crtMHGraph.SuspendLayout();

                // チャートにデータを表示する
                //データ系列のデータ点集合を初期化する
                DataPoint adp_R = new DataPoint();
                DataPoint adp_L = new DataPoint();
                DataPoint adp_K = new DataPoint();

                // Both times copy dataStartDate down to whole seconds. lastTime starts there so
                // the first record's day is compared against the requested start day.
                DateTime currentTime = new DateTime(dataStartDate.Year, dataStartDate.Month, dataStartDate.Day, dataStartDate.Hour, dataStartDate.Minute, dataStartDate.Second);
                DateTime lastTime = new DateTime(dataStartDate.Year, dataStartDate.Month, dataStartDate.Day, dataStartDate.Hour, dataStartDate.Minute, dataStartDate.Second);

                int counter = 0;

                // Needs at least one record: drawData[0] throws on an empty list. Elevation comes
                // from the first record only and is rounded to 3 decimals, e.g. 12.34567 becomes
                // 12.346.
                double elevation = Math.Round(drawData[0].ManHoleElevationt, 3, MidpointRounding.AwayFromZero);
                string timeStr = "";


                Series series1;
                Series series2;
                Series series3;
                series1 = crtMHGraph.Series[Defname_Series_WaterLevel];
                series2 = crtMHGraph.Series[Defname_Series_Elevation];
                series3 = crtMHGraph.Series[Defname_Series_FlowQuantity];

                List<DateEndList> dateEndList = new List<DateEndList>();
                DateEndList adateEnd = new DateEndList();

                // データを初期化しておく
                series1.Points.Clear();
                series2.Points.Clear();
                series3.Points.Clear();
                // The stored copy is what GetMinValue later sorts; the loop below plots the
                // caller's list directly.
                drawManHoleData = (List<ManHoleWaterLvRecord>)GlobalMethod.DeepClone(drawData);

                foreach (ManHoleWaterLvRecord wkRecord in drawData)
                {
                    //データ系列のデータ点集合を初期化する
                    adp_R = new DataPoint();
                    adp_L = new DataPoint();
                    adp_K = new DataPoint();

                    // グラフのX値を設定する
                    currentTime = wkRecord.OututTime;

                    // Month*100+Day turns the date into a day key, e.g. 3 Jan → 103 and 4 Jan →
                    // 104. The year is not part of the key.
                    if (currentTime.Month * 100 + currentTime.Day != lastTime.Month * 100 + lastTime.Day)
                    {
                        adateEnd = new DateEndList();
                        adateEnd.dataDateTime = new DateTime(lastTime.Year, lastTime.Month, lastTime.Day);
                        // Closes the previous day at the 1-based position of this record, the
                        // first of the new day. Example: two records on day A, then one on day B;
                        // at the third record counter is 2, so startIndex is 3. If the first
                        // record's day differs from dataStartDate's, an entry for dataStartDate's
                        // day is added with startIndex 1.
                        adateEnd.startIndex = counter + 1;
                        dateEndList.Add(adateEnd);
                        lastTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day);
                    }

                    // Only the time is shown per point; the date appears in the second label row
                    // built below.
                    timeStr = currentTime.ToString("HH:mm");
                    counter++;

                    
                    adp_R.IsValueShownAsLabel = false;
                    adp_R.SetValueXY(timeStr, wkRecord.ManHoleWaterLevel);
                    series1.Points.Add(adp_R);

                    adp_L.IsValueShownAsLabel = false;
                    // Every point gets the same elevation, so this series draws a horizontal line.
                    adp_L.SetValueXY(timeStr, elevation);
                    series2.Points.Add(adp_L);

                    adp_K.IsValueShownAsLabel = false;
                    adp_K.SetValueXY(timeStr, wkRecord.ManHoleFlowQuantity);
                    series3.Points.Add(adp_K);
                }

                // The scale break is switched on at every draw, whatever the check box shows; the
                // check box only changes it afterwards.
                crtMHGraph.ChartAreas[Defname_ChartName].AxisY.ScaleBreakStyle.Enabled = true;
                crtMHGraph.ChartAreas[Defname_ChartName].AxisY.ScaleBreakStyle.BreakLineStyle = BreakLineStyle.Wave;
                crtMHGraph.ChartAreas[Defname_ChartName].AxisY.ScaleBreakStyle.Spacing = 2.0;                   //線上の間隔
                crtMHGraph.ChartAreas[Defname_ChartName].AxisY.ScaleBreakStyle.LineWidth = 2;                   //線の幅
                crtMHGraph.ChartAreas[Defname_ChartName].AxisY.ScaleBreakStyle.LineColor = Color.Red;           //線(カラー)
                // A break is drawn when an empty stretch of the Y range is larger than 30% of it.
                crtMHGraph.ChartAreas[Defname_ChartName].AxisY.ScaleBreakStyle.CollapsibleSpaceThreshold = 30;  //余分な範囲を省略する(％)
                crtMHGraph.ChartAreas[Defname_ChartName].AxisY.IsStartedFromZero = true;
                adateEnd = new DateEndList();
                adateEnd.dataDateTime = new DateTime(lastTime.Year, lastTime.Month, lastTime.Day);
                // The last day is closed at counter, the position of the last point (n), instead
                // of n+1.
                adateEnd.startIndex = counter;
                dateEndList.Add(adateEnd);

                // Shows the rounded elevation in the legend, e.g. 68.2 gives 地盤高, (68.2m) on
                // separate lines.
                series2.LegendText = "地盤高" + System.Environment.NewLine + "(" + elevation.ToString() + "m)" + System.Environment.NewLine;

                int startedIndex = 1;

                crtMHGraph.ChartAreas[0].AxisX.CustomLabels.Clear();
                foreach (var item in dateEndList)
                {
                    // Each date label spans the previous boundary to this one in row 1, under the
                    // HH:mm labels. With boundaries A→3 and B→5, day A covers 1–3 and day B covers
                    // 3–5.
                    crtMHGraph.ChartAreas[0].AxisX.CustomLabels.Add(startedIndex, item.startIndex, item.dataDateTime.ToString("yyyy/MM/dd"), 1, LabelMarkStyle.LineSideMark);
                    // The next label starts where this one ended, so adjacent days share a
                    // boundary position.
                    startedIndex = item.startIndex;
                }


                // タイトルの文言を生成
                string str_Title = "排水区：" + drawData[0].DrainWardNumber.ToString() + @"　　人孔番号：" + drawData[0].ManHoleNumber.ToString();   

                // タイトルの文言を更新する
                Title a_Title = crtMHGraph.Titles[Defname_TitleName];
                a_Title.Text = str_Title;
                a_Title.Alignment = ContentAlignment.TopRight;

                // スクロールバーを付ける
                // ChartAreaを参照する（X座標）
                int viewSize = (drawData.Count > 24) ? 24 : drawData.Count;

                string chartAreaName = crtMHGraph.ChartAreas[0].Name;
                // Positions 1..viewSize are shown. With 100 records, points 1–24 are visible and
                // the rest are reached by scrolling.
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScaleView.Zoom(1,viewSize);
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScaleView.SmallScrollSize = double.NaN;
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScaleView.SmallScrollMinSize = 2;
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Auto;
                crtMHGraph.ChartAreas[chartAreaName].CursorX.IsUserEnabled = true;
                // The user can drag a range on the X axis to zoom into it.
                crtMHGraph.ChartAreas[chartAreaName].CursorX.IsUserSelectionEnabled = true;
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScaleView.Zoomable = true;

                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScrollBar.IsPositionedInside = true;
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScrollBar.Size = 15;
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.All;
                // This second assignment is the one that takes effect, so the scroll bar sits
                // outside the plot area.
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScrollBar.IsPositionedInside = false;
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScrollBar.BackColor = Color.LightGray;
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScrollBar.ButtonColor = Color.Gray;
                crtMHGraph.ChartAreas[chartAreaName].AxisX.ScrollBar.LineColor = Color.Black;

            }
            finally
            {
                crtMHGraph.ResumeLayout();
            }

        }


        

        /// <summary>
        /// 水位と流量のグラフ用の最小値を取得する
        /// </summary>
        /// <param name="waterLevel"></param>
        /// <param name="flowQuantity"></param>
        private void GetMinValue(out double waterLevel, out double flowQuantity )
        {
            // The out parameters are assigned first, as C# requires. Both are then replaced by the
            // sorted results.
            waterLevel = 0;
            flowQuantity = 0;

            // Sorting by each value and taking the first element gives the minimum. ToList()[0]
            // throws if drawManHoleData is empty.
            IOrderedEnumerable<ManHoleWaterLvRecord> wlRec = drawManHoleData.OrderBy(waterLevelRecord => waterLevelRecord.ManHoleWaterLevel);
            IOrderedEnumerable<ManHoleWaterLvRecord> fqRec = drawManHoleData.OrderBy(flowQuantityRecord => flowQuantityRecord.ManHoleFlowQuantity);

            waterLevel = wlRec.ToList()[0].ManHoleWaterLevel;
            flowQuantity = fqRec.ToList()[0].ManHoleFlowQuantity;
            

        }

        /// <summary>
        /// 後描画用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crtMHGraph_PostPaint(object sender, ChartPaintEventArgs e)
        {
            
        }
        #endregion

        //------------------------------------------------------------------------------------------
        #region ボタン押下イベント

        /// <summary>
        /// フォーム内の画像をクリップボードにコピーする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnClipCopy_Click(object sender, EventArgs e)
        {
            // The chart is rendered as a BMP into memory and reloaded as a Bitmap.
            // Clipboard.SetDataObject then receives an image object rather than the chart control.
            MemoryStream ms = new MemoryStream();
            // Clears the current clipboard contents before the chart image is placed on it.
            Clipboard.Clear();

            crtMHGraph.SaveImage(ms, ImageFormat.Bmp);

            Bitmap bm = new Bitmap(ms);
            Clipboard.SetDataObject(bm);
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            FormHide();
        }
        #endregion

        //------------------------------------------------------------------------------------------
        #region フォームのキーイベント

        /// <summary>
        /// ロードイベントです。不要です！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMHWaterLvGraph_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 余分な範囲を省略する(レイアウトが崩れるようになった)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkeUseScaleBreak_CheckedChanged(object sender, EventArgs e)
        {
            bool useBreak = false;

            // Only Checked turns the break on; Unchecked and Indeterminate both turn it off.
            if (chkeUseScaleBreak.CheckState == CheckState.Checked)
            {
                useBreak = true;
            }

            // Affects only the left axis, where water level and the elevation line share a range
            // that a break can shorten.
            crtMHGraph.ChartAreas[Defname_ChartName].AxisY.ScaleBreakStyle.Enabled = useBreak;

        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form always gets its own Dispose call, whether or not the container was
            // disposed.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.crtMHGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.sbtnClipCopy = new DevExpress.XtraEditors.SimpleButton();
            this.chkeUseScaleBreak = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.crtMHGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeUseScaleBreak.Properties)).BeginInit();
            this.SuspendLayout();
            // sbtnCancel
            this.sbtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(612, 346);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 1;
            this.sbtnCancel.Text = "閉じる";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // crtMHGraph
            this.crtMHGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.crtMHGraph.BorderlineWidth = 2;
            this.crtMHGraph.BorderSkin.BackColor = System.Drawing.SystemColors.GrayText;
            chartArea1.Name = "ChartArea1";
            this.crtMHGraph.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.crtMHGraph.Legends.Add(legend1);
            this.crtMHGraph.Location = new System.Drawing.Point(12, 12);
            this.crtMHGraph.Name = "crtMHGraph";
            this.crtMHGraph.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.crtMHGraph.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))))};
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.LegendText = "地盤高\\n(68.2m)\\n";
            series1.MarkerSize = 1;
            series1.Name = "地盤高";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "流量";
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Legend = "Legend1";
            series3.Name = "水位";
            this.crtMHGraph.Series.Add(series1);
            this.crtMHGraph.Series.Add(series2);
            this.crtMHGraph.Series.Add(series3);
            this.crtMHGraph.Size = new System.Drawing.Size(682, 328);
            this.crtMHGraph.TabIndex = 0;
            this.crtMHGraph.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.crtMHGraph_PostPaint);
            // sbtnClipCopy
            this.sbtnClipCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sbtnClipCopy.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnClipCopy.Appearance.Options.UseFont = true;
            this.sbtnClipCopy.Location = new System.Drawing.Point(12, 346);
            this.sbtnClipCopy.Name = "sbtnClipCopy";
            this.sbtnClipCopy.Size = new System.Drawing.Size(82, 34);
            this.sbtnClipCopy.TabIndex = 2;
            this.sbtnClipCopy.Text = "コピー";
            this.sbtnClipCopy.Click += new System.EventHandler(this.sbtnClipCopy_Click);
            // chkeUseScaleBreak
            this.chkeUseScaleBreak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkeUseScaleBreak.EditValue = true;
            this.chkeUseScaleBreak.Location = new System.Drawing.Point(118, 354);
            this.chkeUseScaleBreak.Name = "chkeUseScaleBreak";
            this.chkeUseScaleBreak.Properties.Caption = "余分な範囲を省略する";
            this.chkeUseScaleBreak.Size = new System.Drawing.Size(136, 19);
            this.chkeUseScaleBreak.TabIndex = 5;
            this.chkeUseScaleBreak.CheckedChanged += new System.EventHandler(this.chkeUseScaleBreak_CheckedChanged);
            // frmMHWaterLvGraph
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 392);
            this.Controls.Add(this.chkeUseScaleBreak);
            this.Controls.Add(this.sbtnClipCopy);
            this.Controls.Add(this.crtMHGraph);
            this.Controls.Add(this.sbtnCancel);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FMHWaterLvGraph", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = global::ObdeLin.Properties.Settings.Default.FMHWaterLvGraph;
            this.Name = "frmMHWaterLvGraph";
            this.Text = "人孔時系列水位グラフ";
            this.Load += new System.EventHandler(this.frmMHWaterLvGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.crtMHGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeUseScaleBreak.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        #endregion
    }
}
