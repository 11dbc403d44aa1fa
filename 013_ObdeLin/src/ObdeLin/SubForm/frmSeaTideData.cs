/*
 * Shows a list of sea tide records as a three-column grid (date, time, level) beside a line chart
 * of level against elapsed time, and writes level edits back to the shared records.
 * DisplayIxravioSeaTideData rebuilds the grid and then calls DrawSeaTideGraph, which resets the
 * chart through InitGraph on every call. Edits flow back through
 * ParentCallBack.EditManager.IxravioSeaTide. A finished cell edit updates one record, and a paste
 * copies the whole level column; both then redraw the chart. Grid row r (r ≥ 1) stands for record
 * r-1, so the single header row and the record order must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using System.Linq;
using System.Diagnostics;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 潮位表示フォーム
    /// </summary>
    public class frmSeaTideData : frmBaseSuccession
    {
        //グリッドのヘッダ行数
        private const int MaxHeaderRowCount = 1;
        //グリッドのヘッダ列幅
        private const int MaxHeaderRainColWidth1 = 80;
        /// <summary>
        /// These give the time column 60 pixels and the level column 100; the date column gets 80.
        /// InitHeader applies them.
        /// </summary>
        private const int MaxHeaderRainColWidth2 = 60;
        private const int MaxHeaderRainColWidth3 = 100;

        //潮位のグラフ系列名
        private const string GraphSeriesNameOfSeaTide = "SeaTideSeries";

        //グラフ値領域名
        private const string GraphChartAeraName = "ChartEnv";

        //凡例領域名
        private const string GraphChartLegendName = "DefaultLegend";

        //グラフタイトル領域名
        private const string GraphChartTitleName = "ChartTitle";

        #region Designerコントロール⇒アクセス制限変更

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This grid holds the tide table. Column 2 carries the level that edits and pastes copy
        /// back into the shared record list.
        /// </summary>
        private SourceGrid.Grid grdPrecipitation;
        private SimpleButton sbtnCancel;
        private GroupControl grpRainTable;
        private ContextMenuStrip ctmSideMenu;
        private ToolStripMenuItem tsmiEdit_AllSelect;
        private ToolStripMenuItem tsmiEdit_UnAllSelect;
        private ToolStripSeparator tsmiEdit_Splitor001;
        private ToolStripMenuItem tsmiEdit_Copy;
        private ToolStripMenuItem tsmiEdit_Paste;
        private OpenFileDialog SeaTideCSVFileDialog;
        private System.Windows.Forms.DataVisualization.Charting.Chart SeaTideView;
        private LinkLabel GoJpnMeteorologicalAgency;
        private SimpleButton DrawGraph;
        private SimpleButton ChangeGraphMode;
        private LabelControl labelControl1;
        private SimpleButton CopyImageToClipBoard;
        private LabelControl labelControl2;

        #endregion

        /// <summary>
        /// The order matters. InitializeComponent creates the controls that InitGrid, InitGraph and
        /// LinkInit configure, and the key controller added last reads ParentCallBack, which is set
        /// before it.
        /// </summary>
        public frmSeaTideData(frmMain parentInstance)
        {
            InitializeComponent();

            //親インスタンスフォームをセット
            ParentInstance = parentInstance;
            // EditManager, which holds the shared tide records, is reached only through this typed
            // reference.
            ParentCallBack = parentInstance;
            
            //グリッドを初期化する。
            InitGrid();

            //グラフ初期化
            InitGraph();

            //リンク初期化
            LinkInit();

            //キー入力用イベント生成
            grdPrecipitation.Controller.AddController(new SeaTideInputKeyEvent(this));
        }

        //親インスタンス
        private frmMain ParentCallBack { get; set; }

        /// <summary>
        /// グリッドを初期化する。
        /// </summary>
        public sealed override void InitGrid()
        {
            //ヘッダ部分を初期化
            InitHeader();
        }

        /// <summary>
        /// Rebuilds the grid as just one header row with three captioned, fixed-width columns. It
        /// runs at construction and again before each data refill.
        /// </summary>
        protected override void InitHeader()
        {
            try
            {
                var cellHeaderColor = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = ElementsDrawMode.Covering,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter,
                    BackColor = SystemColors.Control,
                    ForeColor = Color.Black
                };

                // currentNo steps through column indexes 0, 1 and 2 as each caption is placed.
                int currentNo = 0;
                grdPrecipitation.SuspendLayout();
                // Clearing first drops any displayed data rows, so the grid ends with only the
                // header row.
                grdPrecipitation.Rows.Clear();
                grdPrecipitation.ColumnsCount = 3;
                grdPrecipitation.Rows.InsertRange(0,MaxHeaderRowCount);

                grdPrecipitation[0, currentNo] = new SourceGrid.Cells.Header("日付") {View = cellHeaderColor};
                currentNo++;
                grdPrecipitation[0, currentNo] = new SourceGrid.Cells.Header("時刻") {View = cellHeaderColor};
                currentNo++;
                grdPrecipitation[0, currentNo] = new SourceGrid.Cells.Header("潮位") {View = cellHeaderColor};

                // This is a grid-wide setting, reached through the header cell's Grid reference.
                grdPrecipitation[0, currentNo].Grid.AllowOverlappingCells = true;
                grdPrecipitation[0, currentNo].View = cellHeaderColor;

                grdPrecipitation.Columns[0].Width = MaxHeaderRainColWidth1;
                grdPrecipitation.Columns[1].Width = MaxHeaderRainColWidth2;
                grdPrecipitation.Columns[2].Width = MaxHeaderRainColWidth3;
            }
            finally
            {
                grdPrecipitation.ResumeLayout();
            }
        }

        /// <summary>
        /// Gives the label its text and registers one link over that whole text. IndexOf finds 0,
        /// because the label text is exactly the searched string. The link data holds the address
        /// that the click handler opens.
        /// </summary>
        private void LinkInit()
        {
            //リンクを貼付け
            GoJpnMeteorologicalAgency.Text = @"潮位データの入手";
            int start = GoJpnMeteorologicalAgency.Text.IndexOf("潮位データの入手", 0, GoJpnMeteorologicalAgency.Text.Length, StringComparison.Ordinal);
            GoJpnMeteorologicalAgency.Links.Add(start, "潮位データの入手".Length,
                                    "http://www.data.jma.go.jp/gmd/kaiyou/shindan/index.html");
        }

        //リンクをクリックした時の処理
        private void GoJpnMeteorologicalAgencyLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marks the link visited, then hands its data string to Process.Start, which opens it
            // with the system's default handler.
            e.Link.Visited = true;
            Process.Start(e.Link.LinkData.ToString());
        }
        
        /// <summary>
        /// 日付と潮位を表形式で表示する
        /// </summary>
        /// <param name="seaTideTbl"></param>
        public void DisplayIxravioSeaTideData(IxravioSeaTide seaTideTbl)
        {
            // An empty table returns at once, so the previous grid rows and chart stay as they
            // were.
            if (seaTideTbl.Values.Count <= 0)
            {
                return;
            }

            // EventStopFlg stays true while cells are rebuilt. The finally block resets it and
            // resumes layout even if filling throws.
            try
            {
                //エディットイベント停止
                EventStopFlg = true;

                //背景色データ用（入力ボックス用背景色）
                var customCellDataRow = new SourceGrid.Cells.Views.Cell
                {
                    BackColor = Color.White,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight
                };

                //テキスト部分編集
                var txtEdit = new TextBoxNumeric(typeof(Double))
                {
                    TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(Double), "#0.00"),
                    EnableEdit = true
                };

                //日付部分編集
                var dateTimePickerEdit = new SourceGrid.Cells.Editors.DateTimePicker
                {
                    TypeConverter = new DevAge.ComponentModel.Converter.DateTimeTypeConverter("yyyy/MM/dd"),
                    EnableEdit = false
                };

                //時刻部分編集
                var dateTimePickerEditTime = new SourceGrid.Cells.Editors.DateTimePicker
                {
                    TypeConverter = new DevAge.ComponentModel.Converter.DateTimeTypeConverter("HH:mm:ss"),
                    EnableEdit = false
                };

                //背景色データ用（時刻は編集禁止）
                var customCellDataRowLock = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = ElementsDrawMode.Covering,
                    BackColor = PublicDefine.GridBackColot_Lock,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight
                };

                //グリッドの表示をストップさせて高速表示
                grdPrecipitation.SuspendLayout();

                //一度グリッドをクリアしてヘッダ部を再描画
                grdPrecipitation.Rows.Clear();
                // InitHeader puts back header row 0. Data rows are inserted after it.
                InitHeader();

                int currentRows = seaTideTbl.Values.Count;
                // One row is added per record starting at row 1, so record i lands in grid row
                // i+1. OnEditEnded and UpdatePrecipitationAllRows rely on this mapping.
                grdPrecipitation.Rows.InsertRange(MaxHeaderRowCount, currentRows);
                grdPrecipitation.ColumnsCount = 3;

                int rows = MaxHeaderRowCount;
                // The sentinel "x" does not match a short date string, so the first record shows
                // its date.
                string beforeDate = "x";

                //データを挿入
                foreach (IxravioSeaTideRecord rec in seaTideTbl.Values)
                {
                    int cols = 0;
                    // Both strings are formatted with the current culture and stored as text.
                    // Their DateTimePicker editors have editing disabled.
                    string date = rec.ObservationDateTime.ToShortDateString();
                    string time = rec.ObservationDateTime.ToLongTimeString();

                    // A date is shown only when it differs from the row above. For example,
                    // records at 23:00 and 00:00 on the next day both show a date, and the rows
                    // between show blanks. Only the previous row is compared.
                    if (date != beforeDate)
                    {
                        grdPrecipitation[rows, cols] = new SourceGrid.Cells.Cell(date, typeof (String)) {View = customCellDataRowLock, Editor = dateTimePickerEdit};
                        beforeDate = date;
                    }
                    else
                    {
                        grdPrecipitation[rows, cols] = new SourceGrid.Cells.Cell("", typeof (String)) {View = customCellDataRowLock, Editor = dateTimePickerEdit};
                    }
                    
                    cols++;

                    //時刻を挿入
                    grdPrecipitation[rows, cols] = new SourceGrid.Cells.Cell(time, typeof(String)) { View = customCellDataRowLock, Editor = dateTimePickerEditTime };

                    cols++;
                    // The level is stored as a Double and shown through the "#0.00" converter, so
                    // 1.5 displays as 1.50. This is the only editable column.
                    grdPrecipitation[rows, cols] = new SourceGrid.Cells.Cell(rec.SeaTideLevel, typeof(Double)) { View = customCellDataRow, Editor = txtEdit };

                    rows++;
                }
                // The chart is drawn from the same table inside the try, so ResumeLayout and the
                // flag reset run after it.
                DrawSeaTideGraph(seaTideTbl);
            }
            finally
            {
                grdPrecipitation.ResumeLayout();
                //エディットイベント開始
                EventStopFlg = false;
            }
        }

        /// <summary>
        /// データをグリッドに表示する
        /// </summary>
        /// <param name="tblReference">データ参照</param>
        public override void DisplayData(FileBase tblReference)
        {
        }

        /// <summary>
        /// 潮位の全データ更新
        /// </summary>
        private void UpdatePrecipitationAllRows()
        {
            // The method assumes one grid row per record, in the same order. A header-only grid
            // has a RowsCount of 1, so the loop body never runs.
            if (grdPrecipitation.RowsCount <= 0)
            {
                return;
            }
            int allRows = grdPrecipitation.RowsCount;
            int iRecords = 0;

            for (int rows = MaxHeaderRowCount; rows < allRows; rows++)
            {
                IxravioSeaTideRecord rec = ParentCallBack.EditManager.IxravioSeaTide.Values[iRecords];
                rec.SeaTideLevel = Convert.ToDouble(grdPrecipitation[rows, 2].Value);
                ParentCallBack.EditManager.IxravioSeaTide.Values[iRecords] = rec;
                iRecords++;
            }
        }

        /// <summary>
        /// データを検証する。
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateData()
        {
            // Every grid state passes validation.
            return true;
        }


        /// <summary>
        /// グラフ表示画面の初期化を行う。
        /// </summary>
        private void InitGraph()
        {
            //系列、領域、凡例クリア
            SeaTideView.Series.Clear();
            // All series, areas and legends are removed, including the designer's ChartArea1 and
            // Series1. Because of this, each redraw starts from an empty chart.
            SeaTideView.ChartAreas.Clear();
            SeaTideView.Legends.Clear();

            //グラフ領域の定義
            var chartAera = new System.Windows.Forms.DataVisualization.Charting.ChartArea();

            //<X軸メモリ設定>
            chartAera.AxisX.IsLabelAutoFit = false;
            // The labels are rotated -45 degrees and not auto-fitted. Label and tick intervals of
            // 1 on the indexed X axis space them one point apart.
            chartAera.AxisX.LabelStyle.Font = new Font("MS UI Gothic", 10);
            chartAera.AxisX.LabelStyle.Angle = -45;
            chartAera.AxisX.LabelStyle.IsStaggered = false;
            chartAera.AxisX.IsMarginVisible = false;
            chartAera.AxisX.LabelStyle.Interval = 1;
            chartAera.AxisX.LabelStyle.IntervalOffset = 1;
            chartAera.AxisX.MajorGrid.Enabled = false;
            chartAera.AxisX.MinorTickMark.Enabled = true;
            chartAera.AxisX.MinorTickMark.Interval = 1;
            chartAera.AxisX.MinorTickMark.IntervalOffset = 1;
            chartAera.AxisX.MajorTickMark.Enabled = true;
            chartAera.AxisX.MajorTickMark.Interval = 1;
            chartAera.AxisX.MajorTickMark.IntervalOffset = 1;

            // The area background runs as a top-to-bottom gradient from Thistle to White.
            chartAera.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;

            //背景色
            chartAera.BackColor = Color.Thistle;
            chartAera.BackSecondaryColor = Color.White;

            //アンチエイリアスを使用化
            SeaTideView.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.All;

            //領域名
            chartAera.Name = GraphChartAeraName;

            //Y/X軸定義
            chartAera.AxisY.Title = "潮位" + Environment.NewLine + "(m)";
            chartAera.AxisY.MajorGrid.Enabled = false;
            chartAera.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;

            string aveTemperatureTitle = "経過時間" + Environment.NewLine + "(hh:mm)";
            chartAera.AxisX.Title = aveTemperatureTitle;
            chartAera.AxisX.MajorGrid.Enabled = false;
            chartAera.AxisX.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal; 
            // The area is registered under GraphChartAeraName, which DrawSeaTideGraph later uses
            // to look it up.
            SeaTideView.ChartAreas.Add(chartAera);

            //凡例の定義
            var legend = new System.Windows.Forms.DataVisualization.Charting.Legend
            {
                Enabled = false,
                Name = GraphChartLegendName
            };
            // The legend is added but disabled, and the series is also hidden from it.
            SeaTideView.Legends.Add(legend);

            //グラフタイトル
            SeaTideView.Titles.Clear();
            // The title is created with a name and font but no text.
            var chartTitle = new System.Windows.Forms.DataVisualization.Charting.Title
            {
                Name = GraphChartTitleName,
                Font = new Font("MS UI Gothic", 9),
            };
            SeaTideView.Titles.Add(chartTitle);
        }

        /// <summary>
        /// 潮位をグラフに描画する。
        /// </summary>
        /// <param name="seaTideTbl">潮位テーブル</param>
        private void DrawSeaTideGraph(IxravioSeaTide seaTideTbl)
        {
            try
            {
                SeaTideView.SuspendLayout();
                // InitGraph also creates a fresh chart area, so axis limits set by an earlier draw
                // do not carry over.
                InitGraph();

                //グラフ用系列を定義
                var series = new System.Windows.Forms.DataVisualization.Charting.Series(GraphSeriesNameOfSeaTide)
                {
                    ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line,
                    Color = Color.DodgerBlue,
                    XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String,
                    IsXValueIndexed = true,
                    IsVisibleInLegend = false
                };

                // The levels are copied to a list only to find the Y-axis bounds.
                List<double> dSeaTide = (from rec in seaTideTbl.Values
                                  select (double)rec.SeaTideLevel).ToList();

                //Yの最大値、最小値を取得しておく
                //最大値
                IEnumerable<double> maxSeaTide =
                    from topRec in dSeaTide
                    orderby topRec descending
                    select topRec;
                // Take(1) over the descending order yields the largest level. The query is
                // deferred and runs in the foreach below. An empty table yields nothing there.
                IEnumerable<double> top1SeaTide = maxSeaTide.Take(1);

                //最小値
                IEnumerable<double> minSeaTide =
                    from lowRec in dSeaTide
                    orderby lowRec ascending
                    select lowRec;
                // Take(1) over the ascending order yields the smallest level, evaluated the same
                // deferred way.
                IEnumerable<double> low1SeaTide = minSeaTide.Take(1);
                DateTime dateTime = DateTime.MinValue;

                //現在のインターバル取得
                IxravioTimeScale endTimeInterval = ParentCallBack.EditManager.IxravioDataInterval;

                //インターバルの区切り値を取得（60分なら60、10分なら10）
                int intervalMinutu = IxravioSeaTideIntervalClassification.ToIntValue(endTimeInterval.IntervalSeaTide);
                TimeSpan calcIntervalTimeSpan;
                calcIntervalTimeSpan = new TimeSpan();

                // Each point adds this span, built from ToMinutuValue as minutes, to the running
                // elapsed time.
                TimeSpan intervalTimeSpan = new TimeSpan(0, 0, IxravioSeaTideIntervalClassification.ToMinutuValue(endTimeInterval.IntervalSeaTide), 0);

                // The elapsed time grows before labelling, so the first point is one interval in.
                // With a 60-minute step the labels read 01:00, 02:00, and so on.
                foreach (IxravioSeaTideRecord rec in seaTideTbl.Values)
                {
                    var dataPoint = new System.Windows.Forms.DataVisualization.Charting.DataPoint();


                    //前回のインターバル時間をセットし、現在までの時間を算出する。
                    calcIntervalTimeSpan = calcIntervalTimeSpan.Add(intervalTimeSpan);
                    dateTime = dateTime.AddMinutes(intervalMinutu);


                    //グラフのX軸の時刻単位を生成            
                    string time;
                    switch (endTimeInterval.IntervalSeaTide) 
                    {
                        case IxravioSeaTideInterval.Interval60M:
                            // Whole hours are formatted with "00", so 3 hours reads "03:00" and 25
                            // hours reads "25:00".
                            time = calcIntervalTimeSpan.TotalHours.ToString("00") + ":" + "00";
                            break;
                        case IxravioSeaTideInterval.Interval10M:
                            // Under one hour only minutes are shown, so 50 minutes reads "00:50".
                            if (calcIntervalTimeSpan.TotalHours < 1)
                            {
                                time = "00:" + calcIntervalTimeSpan.TotalMinutes.ToString("00");
                            }
                            else
                            {
                                // From one hour on, the whole elapsed hours are shown, so 25 hours
                                // 10 minutes reads "25:10".
                                time = ((int)calcIntervalTimeSpan.TotalHours).ToString("00") + ":" + calcIntervalTimeSpan.Minutes.ToString("00");
                            }
                            break;
                        default:
                            // Other intervals get empty labels. Their points are still plotted in
                            // order, because the X values are indexed.
                            time = "";
                            break;
                    }

                    dataPoint.IsValueShownAsLabel = false;
                    // The string X value becomes the axis label. Because IsXValueIndexed is set,
                    // the position comes from insertion order.
                    dataPoint.SetValueXY(time, rec.SeaTideLevel);
                    series.Points.Add(dataPoint);
                }
                SeaTideView.Series.Add(series);
                // The series is bound to the area created by InitGraph, looked up by name.
                series.ChartArea = SeaTideView.ChartAreas[GraphChartAeraName].Name;

                //Yの最大値
                foreach (double dMax in top1SeaTide)
                {
                    // The maximum is set only for a positive peak. A peak of 2.0 gives an axis
                    // maximum of 2.2; otherwise automatic scaling applies.
                    if (dMax > 0)
                    {
                        SeaTideView.ChartAreas[GraphChartAeraName].AxisY.Maximum = dMax * 1.1;
                    }
                }
                //Yの最小値
                foreach (double dMin in low1SeaTide)
                {
                    if (dMin > 0)
                    {
                        // The minimum is set only for a positive low. A low of 0.5 gives an axis
                        // minimum of 0.45; zero or negative lows keep automatic scaling.
                        SeaTideView.ChartAreas[GraphChartAeraName].AxisY.Minimum = dMin - dMin * 0.1;
                    }
                }
            }
            finally
            {
                SeaTideView.ResumeLayout();
                // The finally block repaints the chart and its children even when drawing throws.
                SeaTideView.Invalidate(true);
            }
        }

        /// <summary>
        /// グラフ表示形式の変更
        /// </summary>
        private void ChangeGraphViewMode()
        {
            // 表示非表示を切替えて、その切り替えた状態によって、
            //その状態
            if (SeaTideView.Visible)
            {
                // Hiding the chart shrinks the form to the table width and moves the close button.
                // Showing it restores the wide layout.
                SeaTideView.Visible = false;
                Size = new Size(328,487);
                sbtnCancel.Location = new Point(203, 417);
            }
            else
            {
                SeaTideView.Visible = true;
                Size = new Size(773, 487);
                sbtnCancel.Location = new Point(674, 413);
            }
            // The image-copy button is visible only while the chart is.
            CopyImageToClipBoard.Visible = SeaTideView.Visible;
        }

        #region イベント

        private void tsmiEdit_AllSelect_Click(object sender, EventArgs e)
        {
            GridSelectALL(grdPrecipitation, 1);
        }

        private void tsmiEdit_UnAllSelect_Click(object sender, EventArgs e)
        {
            GridUnSelectALL(grdPrecipitation, 0);
        }

        private void tsmiEdit_Copy_Click(object sender, EventArgs e)
        {
            CopyGridToClipBoard(grdPrecipitation);
        }

        private void tsmiEdit_Paste_Click(object sender, EventArgs e)
        {
            try
            {
                // The paste targets the current selection region. A failure is caught and reported
                // in a message box.
                RangeRegion region = new RangeRegion(grdPrecipitation.Selection.GetSelectionRegion());
                grdPrecipitation.PerformPaste(region);
                MessageBox.Show("グリッドに貼り付けました。", "処理完了",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                MessageBox.Show("クリップボードに貼り付けできません。", "処理エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // This runs whether or not the paste succeeded, copying the whole level column back to
            // the records. Unlike the Ctrl+V path, the chart is not redrawn here.
            UpdatePrecipitationAllRows();
        }
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            FormHide();
        }
        private void DrawGraph_Click(object sender, EventArgs e)
        {
            // Without a parent form there are no records to draw.
            if (ParentCallBack == null)
            {
                return;
            }
            IxravioSeaTide seaTideTbl = ParentCallBack.EditManager.IxravioSeaTide;
            DrawSeaTideGraph(seaTideTbl);
        }
        private void ChangeGraphMode_Click(object sender, EventArgs e)
        {
           
        }

        private void CopyImageToClipBoard_Click(object sender, EventArgs e)
        {
            //グラフ画像をクリップボードにコピー
            var ms = new System.IO.MemoryStream();
            // The chart is rendered to PNG in memory, decoded into a Bitmap, and placed on the
            // cleared clipboard.
            Clipboard.Clear();
            SeaTideView.SaveImage(ms, System.Drawing.Imaging.ImageFormat.Png);
            var bmp = new Bitmap(ms);
            Clipboard.SetDataObject(bmp);
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Disposes the designer container, which owns the context menu, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.grdPrecipitation = new SourceGrid.Grid();
            this.ctmSideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit_AllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_UnAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Splitor001 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grpRainTable = new DevExpress.XtraEditors.GroupControl();
            this.SeaTideCSVFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SeaTideView = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.GoJpnMeteorologicalAgency = new System.Windows.Forms.LinkLabel();
            this.DrawGraph = new DevExpress.XtraEditors.SimpleButton();
            this.ChangeGraphMode = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.CopyImageToClipBoard = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ctmSideMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRainTable)).BeginInit();
            this.grpRainTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SeaTideView)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPrecipitation
            // 
            this.grdPrecipitation.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.grdPrecipitation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdPrecipitation.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.grdPrecipitation.ContextMenuStrip = this.ctmSideMenu;
            this.grdPrecipitation.EnableSort = true;
            this.grdPrecipitation.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdPrecipitation.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.grdPrecipitation.Location = new System.Drawing.Point(5, 24);
            this.grdPrecipitation.Name = "grdPrecipitation";
            this.grdPrecipitation.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdPrecipitation.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grdPrecipitation.Size = new System.Drawing.Size(263, 322);
            this.grdPrecipitation.TabIndex = 0;
            this.grdPrecipitation.TabStop = true;
            this.grdPrecipitation.ToolTipText = "";
            // 
            // ctmSideMenu
            // 
            this.ctmSideMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEdit_AllSelect,
            this.tsmiEdit_UnAllSelect,
            this.tsmiEdit_Splitor001,
            this.tsmiEdit_Copy,
            this.tsmiEdit_Paste});
            this.ctmSideMenu.Name = "ctmSideMenu";
            this.ctmSideMenu.Size = new System.Drawing.Size(125, 98);
            // 
            // tsmiEdit_AllSelect
            // 
            this.tsmiEdit_AllSelect.Name = "tsmiEdit_AllSelect";
            this.tsmiEdit_AllSelect.Size = new System.Drawing.Size(124, 22);
            this.tsmiEdit_AllSelect.Text = "全選択";
            this.tsmiEdit_AllSelect.Click += new System.EventHandler(this.tsmiEdit_AllSelect_Click);
            // 
            // tsmiEdit_UnAllSelect
            // 
            this.tsmiEdit_UnAllSelect.Name = "tsmiEdit_UnAllSelect";
            this.tsmiEdit_UnAllSelect.Size = new System.Drawing.Size(124, 22);
            this.tsmiEdit_UnAllSelect.Text = "選択解除";
            this.tsmiEdit_UnAllSelect.Click += new System.EventHandler(this.tsmiEdit_UnAllSelect_Click);
            // 
            // tsmiEdit_Splitor001
            // 
            this.tsmiEdit_Splitor001.Name = "tsmiEdit_Splitor001";
            this.tsmiEdit_Splitor001.Size = new System.Drawing.Size(121, 6);
            // 
            // tsmiEdit_Copy
            // 
            this.tsmiEdit_Copy.Name = "tsmiEdit_Copy";
            this.tsmiEdit_Copy.Size = new System.Drawing.Size(124, 22);
            this.tsmiEdit_Copy.Text = "コピー";
            this.tsmiEdit_Copy.Click += new System.EventHandler(this.tsmiEdit_Copy_Click);
            // 
            // tsmiEdit_Paste
            // 
            this.tsmiEdit_Paste.Name = "tsmiEdit_Paste";
            this.tsmiEdit_Paste.Size = new System.Drawing.Size(124, 22);
            this.tsmiEdit_Paste.Text = "貼り付け";
            this.tsmiEdit_Paste.Click += new System.EventHandler(this.tsmiEdit_Paste_Click);
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(645, 419);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 2;
            this.sbtnCancel.Text = "閉じる";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // grpRainTable
            // 
            this.grpRainTable.AppearanceCaption.Options.UseTextOptions = true;
            this.grpRainTable.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpRainTable.Controls.Add(this.grdPrecipitation);
            this.grpRainTable.Location = new System.Drawing.Point(12, 60);
            this.grpRainTable.Name = "grpRainTable";
            this.grpRainTable.Size = new System.Drawing.Size(273, 351);
            this.grpRainTable.TabIndex = 3;
            this.grpRainTable.Text = "潮位データ(m)";
            // 
            // SeaTideCSVFileDialog
            // 
            this.SeaTideCSVFileDialog.FileName = "DLNK22";
            this.SeaTideCSVFileDialog.Filter = "All Files|*.*|CSVﾌｧｲﾙ|*.CSV";
            this.SeaTideCSVFileDialog.FilterIndex = 2;
            this.SeaTideCSVFileDialog.Title = "潮位CSVファイルを選択してください。";
            // 
            // SeaTideView
            // 
            this.SeaTideView.BorderSkin.BackColor = System.Drawing.SystemColors.GrayText;
            chartArea1.Name = "ChartArea1";
            this.SeaTideView.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.SeaTideView.Legends.Add(legend1);
            this.SeaTideView.Location = new System.Drawing.Point(291, 36);
            this.SeaTideView.Name = "SeaTideView";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.SeaTideView.Series.Add(series1);
            this.SeaTideView.Size = new System.Drawing.Size(434, 370);
            this.SeaTideView.TabIndex = 4;
            this.SeaTideView.Text = "chart1";
            // 
            // GoJpnMeteorologicalAgency
            // 
            this.GoJpnMeteorologicalAgency.AutoSize = true;
            this.GoJpnMeteorologicalAgency.Location = new System.Drawing.Point(12, 427);
            this.GoJpnMeteorologicalAgency.Name = "GoJpnMeteorologicalAgency";
            this.GoJpnMeteorologicalAgency.Size = new System.Drawing.Size(91, 12);
            this.GoJpnMeteorologicalAgency.TabIndex = 5;
            this.GoJpnMeteorologicalAgency.TabStop = true;
            this.GoJpnMeteorologicalAgency.Text = "潮位データの入手";
            this.GoJpnMeteorologicalAgency.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.GoJpnMeteorologicalAgencyLinkClicked);
            // 
            // DrawGraph
            // 
            this.DrawGraph.Location = new System.Drawing.Point(554, 427);
            this.DrawGraph.Name = "DrawGraph";
            this.DrawGraph.Size = new System.Drawing.Size(70, 28);
            this.DrawGraph.TabIndex = 6;
            this.DrawGraph.Text = "グラフ描画";
            this.DrawGraph.Visible = false;
            this.DrawGraph.Click += new System.EventHandler(this.DrawGraph_Click);
            // 
            // ChangeGraphMode
            // 
            this.ChangeGraphMode.Location = new System.Drawing.Point(799, 332);
            this.ChangeGraphMode.Name = "ChangeGraphMode";
            this.ChangeGraphMode.Size = new System.Drawing.Size(25, 95);
            this.ChangeGraphMode.TabIndex = 6;
            this.ChangeGraphMode.Text = ">\r\n>\r\n>";
            this.ChangeGraphMode.Visible = false;
            this.ChangeGraphMode.Click += new System.EventHandler(this.ChangeGraphMode_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(457, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 19);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "潮位グラフ";
            // 
            // CopyImageToClipBoard
            // 
            this.CopyImageToClipBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CopyImageToClipBoard.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.CopyImageToClipBoard.Appearance.Options.UseFont = true;
            this.CopyImageToClipBoard.Location = new System.Drawing.Point(291, 420);
            this.CopyImageToClipBoard.Name = "CopyImageToClipBoard";
            this.CopyImageToClipBoard.Size = new System.Drawing.Size(82, 34);
            this.CopyImageToClipBoard.TabIndex = 8;
            this.CopyImageToClipBoard.Text = "コピー";
            this.CopyImageToClipBoard.Click += new System.EventHandler(this.CopyImageToClipBoard_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Location = new System.Drawing.Point(15, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(265, 48);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "・潮位について\r\n潮位を反映させるメッシュを指定してください。\r\nデータ入力のみでは、計算に考慮されません。";
            // 
            // frmSeaTideData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 460);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.CopyImageToClipBoard);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.GoJpnMeteorologicalAgency);
            this.Controls.Add(this.grpRainTable);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.ChangeGraphMode);
            this.Controls.Add(this.DrawGraph);
            this.Controls.Add(this.SeaTideView);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FSeaTidePos", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FSeaTidePos;
            this.Name = "frmSeaTideData";
            this.Text = "潮位";
            this.ctmSideMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpRainTable)).EndInit();
            this.grpRainTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SeaTideView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region グリッドで特殊なキーが押された場合の処理
       
        /// <summary>
        /// グリッドで特殊なキーが押された場合の処理
        /// </summary>
        private class SeaTideInputKeyEvent : ControllerBase
        {
            /// <summary>
            /// This is the owning form. As a nested class, the controller can reach its private
            /// grid, ParentCallBack and drawing methods.
            /// </summary>
            private readonly frmSeaTideData _myInstance;

            //コンストラクタ
            public SeaTideInputKeyEvent(frmSeaTideData formObject)
            {
                _myInstance = formObject;
            }

            /// <summary>
            /// Runs after any cell edit. Only the level column can be edited, so column 2 of the
            /// active row is written to record row-1, and the chart is redrawn. For example,
            /// editing grid row 3 updates record 2.
            /// </summary>
            public override void OnEditEnded(CellContext sender, EventArgs e)
            {
                base.OnEditEnded(sender, e);

                if (sender.Grid.Selection == null)
                {
                    return;
                }
                int row = sender.Grid.Selection.ActivePosition.Row;
                // Row 0 is the header and has no record.
                if (row == 0)
                {
                    return;
                }
                int wRow = row - 1;

                var seaTide = Convert.ToDouble(_myInstance.grdPrecipitation[row, 2].Value);
                _myInstance.ParentCallBack.EditManager.IxravioSeaTide.Values[wRow].SeaTideLevel = seaTide;

                _myInstance.DrawSeaTideGraph(_myInstance.ParentCallBack.EditManager.IxravioSeaTide);
            }


            /// <summary>
            /// Ctrl+V and Shift+Insert count as pastes. Because a paste can change many rows at
            /// once, the whole level column is copied back and the chart redrawn before the base
            /// handler runs.
            /// </summary>
            public override void OnKeyUp(CellContext sender, KeyEventArgs e)
            {
                //貼り付けイベント
                if ((e.KeyCode == System.Windows.Forms.Keys.V && e.Control == true) || (e.KeyCode == System.Windows.Forms.Keys.Insert && e.Shift == true))
                {
                    _myInstance.UpdatePrecipitationAllRows();
                    _myInstance.DrawSeaTideGraph(_myInstance.ParentCallBack.EditManager.IxravioSeaTide);
                }
                base.OnKeyUp(sender, e);
            }
        }
        #endregion
    }
}
