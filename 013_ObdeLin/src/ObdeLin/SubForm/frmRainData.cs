/*
 * Lets the user view and edit rainfall input for the Obnodor2 or XIxravio engine while keeping a
 * line chart and the map in step. For Obnodor2, a station grid with two header rows lists each
 * record's name and X/Y location. Choosing a station fills a precipitation grid that has no
 * header, labels the station on the map's SelectWtrStaName layer and redraws the chart. For
 * XIxravio, one grid with a single header row shows the time series. Edits reach
 * ParentCallBack.EditManager per cell through the nested grid controllers, or in bulk through
 * UpdatePrecipitationAllRows and its siblings, and the chart is then redrawn.
 */
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using ObdeLin.Properties;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Geometries;
using SharpMap.Layers;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Point = SharpMap.Geometries.Point;
using DateTimePicker = SourceGrid.Cells.Editors.DateTimePicker;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// The form's half is chosen by EngineClass when the constructor calls InitGrid, so the
    /// parent's EditManager must already hold the engine before the form is built. EventStopFlg is
    /// raised while grids are rebuilt or a map selection is mirrored. WeatherStationGridRowIndex
    /// carries the selected record index that inserts, removes and precipitation writes rely on.
    /// </summary>
    public class frmRainData : frmBaseSuccession
    {
        //固定直
        private const int MaxHeaderColCount = 3;
        /// <summary>
        /// Header rows above the station records in grdWeatherStation, so grid row = record index +
        /// 2; for example, record 0 sits at grid row 2. Every conversion between a station row and
        /// a record index in this class adds or subtracts this value.
        /// </summary>
        private const int MaxHeaderRowCount = 2;

        //列幅
        private const int MaxHeaderWeatherStationColWidth1 = 50;
        /// <summary>
        /// Width of station column 0 (name); InitObnodorHeader sets columns 1 and 2 to a literal
        /// 90.
        /// </summary>
        private const int MaxHeaderWeatherStationColWidth2 = 102;
        private const int MaxHeaderWeatherStationColWidth3 = 90;
        private const int MaxHeaderWeatherStationColWidth4 = 90;

        /// <summary>
        /// Widths of the date, time and value columns, used by both the Obnodor2 and XIxravio
        /// precipitation grids.
        /// </summary>
        private const int MaxHeaderRainColWidth1 = 80;
        private const int MaxHeaderRainColWidth2 = 60;
        private const int MaxHeaderRainColWidth3 = 130;

        /// <summary>
        /// Column and record index (in Y) of the last station the row controllers acted on. They
        /// return early when focus or a click lands on the same record again. InitObnodorHeader
        /// resets it to (-1,-1) so that any record, including record 0, counts as new.
        /// </summary>
        private System.Drawing.Point _beforeActivePos;

        /// <summary>
        /// Name given to every record created by ActiveRowBeforeInsert.
        /// </summary>
        public static readonly string AddNewWsName = "観測所";

        //グラフ
        private const string GraphSeriesNameOfSeaTide = "SeaTideSeries";
        /// <summary>
        /// Names used to find the chart area, legend and title again after InitGraph rebuilds them;
        /// SetLabelInterval and both draw methods index ChartAreas by GraphChartAeraName.
        /// </summary>
        private const string GraphChartAeraName = "ChartEnv";
        private const string GraphChartLegendName = "DefaultLegend";
        private const string GraphChartTitleName = "ChartTitle";

        /// <summary>
        /// Holds the context menus so that Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Obnodor2 precipitation grid, with no header rows: grid row i shows Precipitation[i] of
        /// the selected record, with date and time in columns 0-1 and the value in column 2.
        /// </summary>
        private SourceGrid.Grid grdObnodorPrecipitation;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.GroupControl grpMainFrame;
        private DevExpress.XtraEditors.GroupControl grpRainTable;
        /// <summary>
        /// Obnodor2 station grid: rows 0-1 are headers, then one row per record, with name, X and Y
        /// in columns 0-2.
        /// </summary>
        private SourceGrid.Grid grdWeatherStation;
        private System.Windows.Forms.ContextMenuStrip ctmSideMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_AllSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_UnAllSelect;
        private System.Windows.Forms.ToolStripSeparator tsmiEdit_Splitor001;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Copy;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Paste;
        private DevExpress.XtraEditors.SimpleButton sbtnRemoveRow;
        private DevExpress.XtraEditors.SimpleButton sbtnInsertNewRow;
        private DevExpress.XtraEditors.GroupControl grpcFrame;
        private System.Windows.Forms.OpenFileDialog ofdObnodor2RainFile;
        private System.Windows.Forms.ContextMenuStrip ctmSideMenuWs;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_AllSelectWs;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_UnAllSelectWs;
        private System.Windows.Forms.ToolStripSeparator tsmiEdit_Splitor002;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_CopyWs;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_PasteWs;
        private DevExpress.XtraEditors.GroupControl ixravioRainFrame;
        /// <summary>
        /// XIxravio grid: row 0 is the header and grid row i shows IxravioRainFall.Values[i-1].
        /// </summary>
        private SourceGrid.Grid IxravioPrecipitation;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Line chart rebuilt by InitGraph and filled by DrawIxravioRainFallGraph or
        /// DrawObnodorRainFallGraph.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart RainFallView;
        private DevExpress.XtraEditors.SimpleButton DrawGraph;
        private DevExpress.XtraEditors.SimpleButton UpdateLayout;
        private DevExpress.XtraEditors.PanelControl FrameOfRainGraph;

        //降雨グラフの表示がOn/Off
        private bool _isViewRainGraph = true;

        //観測所グリッドのコントローラ登録済み
        private bool _isObnodorControllerAdded;

        /// <summary>
        /// InitializeComponent must come first because InitGrid writes into the grids it creates.
        /// ParentCallBack must be set before InitGrid, because EngineClass reads through
        /// ParentCallBack.EditManager and InitHeader switches on it.
        /// </summary>
        public frmRainData(frmMain parentInstance)
        {
            InitializeComponent();

            ParentInstance = parentInstance;
            //触接
            ParentCallBack = parentInstance;

            //グリッドの初期化
            InitGrid();
        }

        /// <summary>
        /// 解析エンジンクラス
        /// </summary>
        private AnalyzeEngine EngineClass => ParentCallBack.EditManager.EngineClass;

        /// <summary>
        /// フォーム表示初期化
        /// </summary>
        private void InitViewOfObnodor()
        {
            // Moves the Obnodor2 frame to the spot the designer gives the Ixravio frame, so
            // whichever frame is visible sits in the same place inside grpcFrame; only one of the
            // two is shown at a time.
            grpMainFrame.Location = new System.Drawing.Point(5, 11);
            grpMainFrame.Visible = true;
            ixravioRainFrame.Visible = false;
        }

        /// <summary>
        /// フォーム表示初期化
        /// </summary>
        private void InitViewOfIxravio()
        {
            // Mirror of InitViewOfObnodor: the Ixravio frame takes the shared position and the
            // Obnodor2 frame is hidden.
            ixravioRainFrame.Location = new System.Drawing.Point(5, 11);
            ixravioRainFrame.Visible = true;
            grpMainFrame.Visible = false;
        }

        /// <summary>
        /// Runs from InitHeader, which DisplayData calls again for every non-empty table.
        /// ClearObnodorEvents first, then a single += keeps the map-selection handler subscribed
        /// once however often this runs. The grid controllers are added only on the first call,
        /// under _isObnodorControllerAdded.
        /// </summary>
        private void InitObnodorEvent()
        {
            // Detaches before re-subscribing so that repeated calls don't stack handlers on the
            // parent's event.
            ClearObnodorEvents();

            ParentCallBack.SelectedWeatherStation += ParentCallBackSelectedWeatherStation;

            //降雨観測所の入力チェック
            grdWeatherStation.Controller.RemoveController(new WtrStationRecordKeyEvent(this));

            //時間雨量引強度の入力チェック
            grdObnodorPrecipitation.Controller.RemoveController(new RainInputKeyEvent(this));

            // Controllers stay on the grids once added, so they are added only on the first call.
            if (_isObnodorControllerAdded) { return; }
            // Set before the AddController calls, so every later call of this method returns at
            // the guard above.
            _isObnodorControllerAdded = true;

            // WtrStationRecordKeyEvent turns focus on a station row into a full selection and
            // handles paste keys on the station grid.
            grdWeatherStation.Controller.AddController(new WtrStationRecordKeyEvent(this));

            // RainInputKeyEvent writes precipitation edits back into the record at
            // WeatherStationGridRowIndex and redraws the chart.
            grdObnodorPrecipitation.Controller.AddController(new RainInputKeyEvent(this));

            //表示列のクリック
            grdWeatherStation.Controller.AddController(new RainRecordCellClickEvent(this));

            // WtrStationRecordEditEnded writes station name or coordinate edits back into the
            // record and refreshes the map.
            grdWeatherStation.Controller.AddController(new WtrStationRecordEditEnded(this));
        }

        /// <summary>
        /// C# ignores -= for a handler that was never added, so this can run before the first
        /// subscription.
        /// </summary>
        private void ClearObnodorEvents()
        {
            ParentCallBack.SelectedWeatherStation -=
                ParentCallBackSelectedWeatherStation;

            //降雨観測所の入力チェック
            grdWeatherStation.Controller.RemoveController(new WtrStationRecordKeyEvent(this));

            //時間雨量引強度の入力チェック
            grdObnodorPrecipitation.Controller.RemoveController(new RainInputKeyEvent(this));

            //表示列のクリック
            grdWeatherStation.Controller.RemoveController(
                new RainRecordCellClickEvent(this));

            grdObnodorPrecipitation.Controller.RemoveController(
                new WtrStationRecordEditEnded(this));
        }

        /// <summary>
        /// Unlike the Obnodor2 path, this adds its controller on every call, right after
        /// ClearIxravioEvents.
        /// </summary>
        private void InitIxravioEvent()
        {
            ClearIxravioEvents();

            //時間雨量引強度の入力チェック
            IxravioPrecipitation.Controller.AddController(new IxravioRainInputKeyEvent(this));
        }

        private void ClearIxravioEvents()
        {
            //時間雨量引強度の入力チェック
            IxravioPrecipitation.Controller.RemoveController(new IxravioRainInputKeyEvent(this));
        }

        /// <summary>
        /// Lets the owner detach this form from the parent's SelectedWeatherStation event; it
        /// returns without effect when no parent is set.
        /// </summary>
        public override void ReleaseEvent()
        {
            if (ParentCallBack == null) { return; }

            // Only Obnodor2 subscribes to SelectedWeatherStation, so only that engine
            // unsubscribes.
            if (EngineClass != AnalyzeEngine.Obnodor2) { return; }

            ParentCallBack.SelectedWeatherStation -= ParentCallBackSelectedWeatherStation;
        }

        /// <summary>
        /// Removes the map highlight when the parent reports a cancelled station selection; for any
        /// engine other than Obnodor2 it does nothing.
        /// </summary>
        private void ParentCallBackCancelFeatherStationSelection(EventArgs args)
        {
            if (EngineClass != AnalyzeEngine.Obnodor2) { return; }

            ClearHighLightWeatherStation();
        }

        /// <summary>
        /// Mirrors a station picked on the map into the station grid. A hidden form ignores the
        /// event. While EventStopFlg is up, a nested arrival (for example one raised while
        /// SetGridFocus moves grid focus) returns at once, so the grid and the map don't keep
        /// re-selecting each other.
        /// </summary>
        private void ParentCallBackSelectedWeatherStation(RainDataRecord rainData)
        {
            if (EngineClass != AnalyzeEngine.Obnodor2) { return; }

            if (Visible)
            {
                if (EventStopFlg) { return; }

                // Raised only around SetGridFocus and lowered before map focus is restored.
                EventStopFlg = true;
                SetGridFocus(rainData);

                EventStopFlg = false;
                // After the grid row is set, focus is returned to the map so that map
                // interaction can continue there.
                ParentCallBack.MapViewObj.Focus();
            }
        }

        /// <summary>
        /// 降雨観測所の選択行
        /// </summary>
        public int WeatherStationGridRowIndex { get; set; }

        /// <summary>
        /// 親の対応付
        /// </summary>
        public frmMain ParentCallBack { get; set; }

        /// <summary>
        /// 編集が有ったかのフラグ
        /// </summary>
        public bool EditRecordFlg { get; set; }

        /// <summary>
        /// グラフの初期化
        /// </summary>
        private void InitGraph()
        {
            // Everything is cleared, including the designer's ChartArea1, Legend1 and Series1, and
            // rebuilt under the name constants. Code that reads the area afterwards must use
            // GraphChartAeraName.
            RainFallView.Series.Clear();
            RainFallView.ChartAreas.Clear();
            RainFallView.Legends.Clear();

            // X values are strings, one label per point, drawn at -45 degrees with one major and
            // one minor tick per point and no grid lines.
            var area = new ChartArea
            {
                AxisX =
                {
                    IsLabelAutoFit = false,
                    LabelStyle =
                    {
                        Font = new Font("MS UI Gothic", 10),
                        Angle = -45,
                        IsStaggered = false
                    },
                    IsMarginVisible = true,
                    MajorGrid = {Enabled = false},
                    MinorTickMark = {Enabled = true, Interval = 1, IntervalOffset = 1},
                    MajorTickMark = {Enabled = true, Interval = 1, IntervalOffset = 1}
                },

                BackGradientStyle = GradientStyle.TopBottom,
                BackColor = Color.Thistle,
                BackSecondaryColor = Color.White,
            };


            RainFallView.AntiAliasing = AntiAliasingStyles.All;
            area.Name = GraphChartAeraName;

            // The Y title is split over two lines by Environment.NewLine; the X title below is
            // split the same way.
            area.AxisY.Title = "降雨量" + Environment.NewLine + "(mm/h)";
            area.AxisY.MajorGrid.Enabled = false;
            area.AxisY.TextOrientation = TextOrientation.Horizontal;

            var ss = "経過時間" + Environment.NewLine + "(hh:mm)";
            area.AxisX.Title = ss; 
            area.AxisX.MajorGrid.Enabled = false;
            area.AxisX.TextOrientation = TextOrientation.Horizontal;

            //////カーソルを使用して、表示範囲を設定する。
            area.CursorX.IsUserEnabled = true;
            // Dragging a selection with the X cursor zooms the axis, and the scroll bar lets a
            // zoomed view be moved along it.
            area.CursorX.IsUserSelectionEnabled = true;
            area.AxisX.ScaleView.Zoomable = true;

            // enable auto scrolling
            area.AxisX.ScrollBar.IsPositionedInside = true;
            area.AxisX.ScrollBar.Size = 15;
            area.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.All;

            // This later assignment is the one kept, so the scroll bar is drawn outside the plot
            // area.
            area.AxisX.ScrollBar.IsPositionedInside = false;
            area.AxisX.ScrollBar.BackColor = Color.LightGray;
            area.AxisX.ScrollBar.ButtonColor = Color.Gray;
            area.AxisX.ScrollBar.LineColor = Color.Black;
            // The area must be in the chart before the legend, title and series refer to it.
            RainFallView.ChartAreas.Add(area);

            //凡例
            var leg = new Legend
            {
                Enabled = false,
                Name = GraphChartLegendName
            };
            //凡例
            RainFallView.Legends.Add(leg);


            //タイトル
            RainFallView.Titles.Clear();
            // The title has a name and font but no text, so it takes no visible space until text
            // is set.
            var title = new Title
            {
                Name = GraphChartTitleName,
                Font = new Font("MS UI Gothic", 9)
            };
            RainFallView.Titles.Add(title);
        }


        /// <summary>
        /// isIxravio defaults to true, so Obnodor2 callers must pass false. For Obnodor2, the
        /// record drawn is the one under the station grid's active row, not
        /// WeatherStationGridRowIndex. For example, active grid row 4 gives record 2, while an
        /// active header row (0 or 1) gives -2 or -1 and falls back to record 0.
        /// </summary>
        private void DrawRainFallGraph(DataManager dataMgr, bool isIxravio = true)
        {
            if (isIxravio)
            {
                var tblRef = dataMgr.IxravioRainFall;
                DrawIxravioRainFallGraph(tblRef);
                return;
            }

            var rainTable = dataMgr.RainInfo;

            // Without a selection object there is no row to draw from, so the chart is left as it
            // is.
            if (grdWeatherStation.Selection == null) { return; }

            var row = grdWeatherStation.Selection.ActivePosition.Row;

            // The header shift is applied only when EditManager reports Obnodor2.
            if (dataMgr.EngineClass == AnalyzeEngine.Obnodor2)
            {
                // The Obnodor2 station grid has two header rows, so the active grid row is
                // shifted to a record index.
                row -= MaxHeaderRowCount;
            }

            if (row < 0)
            {
                // An empty table leaves the chart unchanged; otherwise a header row selects the
                // first record.
                if (rainTable.RainRecords.Count == 0) { return; }

                //1行目まで選択した場合
                row = 0;
            }

            var record = rainTable.RainRecords[row];

            DrawObnodorRainFallGraph(record);
        }

        /// <summary>
        /// Aims for about ten labels across the axis: itemCount / 10, rounded with Math.Round's
        /// default to-even rule, with a minimum of 1. For example, 144 points give 14 (every 14th
        /// label shown), 25 give 2.5, which rounds to 2, and 4 give 0, which becomes 1.
        /// </summary>
        private void SetLabelInterval(double itemCount)
        {
            var interval = Convert.ToInt32((Math.Round(itemCount / 10)));
            if (interval < 1) { interval = 1; }

            RainFallView.ChartAreas[GraphChartAeraName].AxisX.LabelStyle.Interval = interval;
            RainFallView.ChartAreas[GraphChartAeraName].AxisX.LabelStyle.IntervalOffset = 100;
        }

        /// <summary>
        /// Rebuilds the chart from IxravioRainFall.Values with one point per entry. The X labels
        /// are clock times computed from EditManager.IxravioDataInterval, not each entry's own
        /// ObservationDateTime.
        /// </summary>
        private void DrawIxravioRainFallGraph(IxravioRainFall rainfallTbl)
        {
            try
            {
                // Layout is suspended while the chart is rebuilt; the finally block resumes it
                // even if drawing throws.
                RainFallView.SuspendLayout();

                InitGraph();

                // IsXValueIndexed places points by their order, so a time label that repeats (for
                // example, the same HH:mm on the next day) still gets its own position.
                var sTideSeries = new Series(GraphSeriesNameOfSeaTide)
                {
                    ChartType = SeriesChartType.Line,
                    Color = Color.DodgerBlue,
                    XValueType = ChartValueType.String,
                    IsXValueIndexed = true,
                    IsVisibleInLegend = false
                };

                // The values are collected into a list so that the max and min queries below read
                // the same snapshot.
                var queryResult = rainfallTbl.Values.Select(rec => rec.RainFallValue).ToList();

                // The largest and smallest values, each as a sequence of at most one element; both
                // are empty when Values is empty, which leaves the Y axis on automatic bounds.
                var before = queryResult.OrderByDescending(topRec => topRec).Take(1);
                var behind = queryResult.OrderBy(lowRec => lowRec).Take(1);

                var beforeTime = DateTime.MinValue;

                var wtInterval = ParentCallBack.EditManager.IxravioDataInterval;
                // The interval in minutes that ToIntValue gives for IntervalRain; addSpan below is
                // built from the same value, as (days, hours, minutes, seconds).
                var japaneseDate = IxravioRainFallIntervalClassification.ToIntValue(wtInterval.IntervalRain);
                var timeSpan = new TimeSpan();
                var addSpan = new TimeSpan(0, 0, IxravioRainFallIntervalClassification.ToIntValue(wtInterval.IntervalRain),
                    0);
                // Labels are offsets from this start; only HH:mm is printed, so the date part is
                // dropped.
                var okaStatTime = ParentCallBack.EditManager.IxravioDataInterval.StartDateTime;
                // The first point is labelled with the start itself (00:00 while no start is set);
                // the interval is added after each label.
                foreach (var rec in rainfallTbl.Values)
                {
                    var dataPoint = new DataPoint();

                    beforeTime = beforeTime.AddMinutes(japaneseDate);
                    string addTimeString;
                    // Only the 60- and 10-minute intervals produce labels, and any other
                    // IntervalRain leaves every label empty. For example, start 09:00 with 10
                    // minutes gives 09:00, 09:10, 09:20, and so on.
                    switch (wtInterval.IntervalRain)
                    {
                        case IxravioRainFallInterval.Interval60M:
                            addTimeString = okaStatTime.AddMinutes(timeSpan.TotalMinutes).ToString("HH:mm");
                            break;
                        case IxravioRainFallInterval.Interval10M:
                            addTimeString = okaStatTime.AddMinutes(timeSpan.TotalMinutes).ToString("HH:mm");
                            break;
                        default:
                            addTimeString = "";
                            break;
                    }

                    // The step is added after the label is formed, so the first point carries the
                    // start time itself.
                    timeSpan = timeSpan.Add(addSpan);
                    dataPoint.IsValueShownAsLabel = false;
                    // Each point takes its X label and the entry's RainFallValue; value labels on
                    // the points are turned off.
                    dataPoint.SetValueXY(addTimeString, rec.RainFallValue);
                    sTideSeries.Points.Add(dataPoint);
                }

                RainFallView.Series.Add(sTideSeries);

                // The series is tied by name to the rebuilt area, since the designer's ChartArea1
                // no longer exists.
                sTideSeries.ChartArea = RainFallView.ChartAreas[GraphChartAeraName].Name;

                // The Y maximum is the peak plus 10 percent (a peak of 12 gives 13.2). It is set
                // only when the peak is above zero, so an all-zero series keeps automatic scaling.
                foreach (var topRec in before)
                {
                    if (topRec > 0)
                    {
                        RainFallView.ChartAreas[GraphChartAeraName].AxisY.Maximum = topRec * 1.1;
                    }
                }
                // The Y minimum is the lowest value less 10 percent (2 gives 1.8). It is set only
                // when that value is above zero, so a single zero reading leaves the minimum
                // automatic.
                foreach (var lowRec in behind)
                {
                    if (lowRec > 0)
                    {
                        RainFallView.ChartAreas[GraphChartAeraName].AxisY.Minimum = (lowRec - lowRec * 0.1);
                    }
                }


                // The label step follows the number of points actually added.
                SetLabelInterval(sTideSeries.Points.Count);
            }
            finally
            {
                // Runs on every path, so the chart leaves the suspended state and repaints with
                // whatever was built.
                RainFallView.ResumeLayout();
                RainFallView.Invalidate(true);
            }
        }

        /// <summary>
        /// Same chart as the Ixravio graph, built from one record's Precipitation list. Labels
        /// start at TimeDefinition.DataStartTime and step by InputOrderCount.TimeDistance minutes,
        /// with no branch on the interval type. For example, start 00:00 with 60 minutes gives
        /// 00:00, 01:00, 02:00.
        /// </summary>
        private void DrawObnodorRainFallGraph(RainDataRecord rainfallTbl)
        {
            try
            {
                RainFallView.SuspendLayout();

                InitGraph();

                var sTideSeries = new Series(GraphSeriesNameOfSeaTide)
                {
                    ChartType = SeriesChartType.Line,
                    Color = Color.DodgerBlue,
                    XValueType = ChartValueType.String,
                    IsXValueIndexed = true,
                    IsVisibleInLegend = false
                };

                // A record with no precipitation values yields an empty series and leaves the axis
                // bounds automatic.
                var queryResult = rainfallTbl.Precipitation;

                var before = queryResult.OrderByDescending(topRec => topRec).Take(1);
                var behind = queryResult.OrderBy(lowRec => lowRec).Take(1);

                var beforeTime = DateTime.MinValue;

                var wtInterval = ParentCallBack.EditManager.InputOrderCount;
                var japaneseDate = wtInterval.TimeDistance;
                var timeSpan = new TimeSpan();
                // TimeDistance is taken as minutes here: the four-argument TimeSpan is (days,
                // hours, minutes, seconds).
                var addSpan = new TimeSpan(0, 0, japaneseDate, 0);
                var okaStatTime = ParentCallBack.EditManager.TimeDefinition.DataStartTime;
                // The first label is the start itself (00:00 while no start is set), as in the time
                // series; the interval is added after each label.
                foreach (var rec in rainfallTbl.Precipitation)
                {
                    var dataPoint = new DataPoint();

                    beforeTime = beforeTime.AddMinutes(japaneseDate);
                    // The label is formed before the step is added, so point 0 shows the start
                    // time.
                    var addTimeString = okaStatTime.AddMinutes(timeSpan.TotalMinutes).ToString("HH:mm");
                    timeSpan = timeSpan.Add(addSpan);


                    dataPoint.IsValueShownAsLabel = false;
                    dataPoint.SetValueXY(addTimeString, rec);
                    sTideSeries.Points.Add(dataPoint);
                }

                RainFallView.Series.Add(sTideSeries);

                sTideSeries.ChartArea = RainFallView.ChartAreas[GraphChartAeraName].Name;

                // Same 10-percent margins and above-zero conditions as in the Ixravio graph.
                foreach (var topRec in before)
                {
                    if (topRec > 0)
                    {
                        RainFallView.ChartAreas[GraphChartAeraName].AxisY.Maximum = topRec * 1.1;
                    }
                }
                foreach (var lowRec in behind)
                {
                    if (lowRec > 0)
                    {
                        RainFallView.ChartAreas[GraphChartAeraName].AxisY.Minimum = (lowRec - lowRec * 0.1);
                    }
                }


                // For example, 24 hourly values give 2.4, which rounds to 2, so every second label
                // is shown.
                SetLabelInterval(sTideSeries.Points.Count);
            }
            finally
            {
                RainFallView.ResumeLayout();
                RainFallView.Invalidate(true);
            }
        }

        /// <summary>
        /// Finds the station grid row whose X and Y cells equal the record's location, scanning
        /// from the first data row. On the first match it focuses and scrolls to column 0, fills
        /// the precipitation grid with that record and highlights it on the map. With no match,
        /// nothing changes.
        /// </summary>
        public void SetGridFocus(RainDataRecord rainData)
        {
            double x = -1;
            double y = -1;

            // Coordinates are compared as numbers with the values held in the grid cells, so
            // matching depends on both sides holding the same value.
            x = rainData.LocationX;
            y = rainData.LocationY;

            //対応する位置を見つけて、選択状態にする
            var rowCount = grdWeatherStation.Rows.Count;
            for (var index = MaxHeaderRowCount; index < rowCount; index++)
            {
                var cellLon = Convert.ToDouble(grdWeatherStation[index, 1].Value);
                var cellLat = Convert.ToDouble(grdWeatherStation[index, 2].Value);

                if (x == cellLon && y == cellLat)
                {
                    // Moving focus can raise the station grid's focus controller; the caller holds
                    // EventStopFlg while this runs.
                    grdWeatherStation.Selection.Focus(new Position(index, 0), true);
                    grdWeatherStation.ShowCell(new Position(index, 0), true);


                    // Grid row back to record index; for example, grid row 3 gives record 1.
                    var displayIndex = index - MaxHeaderRowCount;

                    //入力明細欄の更新
                    DisplayRainGrid(ParentCallBack.EditManager.RainInfo, displayIndex);

                    //マップ上対応をハイライトさせる。
                    var rainlocation = new Point(rainData.LocationX, rainData.LocationY);
                    // The highlight uses the record's own name and location rather than the grid
                    // cells.
                    SetHighLightWeatherStation(rainData.WeatherStationName, rainlocation);
                    return;
                }
            }
        }

        /// <summary>
        /// 編集エリアの表示をクリアする。
        /// </summary>
        public sealed override void InitGrid()
        {
            // Sealed and reached from the constructor, so a derived form can't change what runs
            // before it is built. Header setup also chooses the visible frame and attaches the
            // grid controllers.
            InitHeader();
        }

        /// <summary>
        /// Any engine other than Obnodor2 or XIxravio throws. Since the constructor reaches this
        /// method through InitGrid, the form can't be created for such an engine.
        /// </summary>
        protected override void InitHeader()
        {
            switch (EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    InitViewOfObnodor();
                    InitObnodorHeader();
                    InitObnodorEvent();
                    break;
                case AnalyzeEngine.XIxravio:
                    InitViewOfIxravio();
                    InitIxravioHeader();
                    InitIxravioEvent();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Rebuilds the two header rows and removes all data rows. The column 0 header spans both
        /// rows, the column 1 header spans columns 1-2 in row 0, and row 1 holds separate headers
        /// for columns 1 and 2. The texts come from RainDataTable.RowHeader1 and RowHeader2.
        /// </summary>
        private void InitObnodorHeader()
        {
            try
            {
                var cellView = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter,
                    BackColor = SystemColors.Control,
                    ForeColor = Color.Black
                };

                int colIdx, rowIndex;
                colIdx = rowIndex = 0;

                grdWeatherStation.SuspendLayout();

                // Clearing drops data rows as well as headers; DisplayData inserts data rows after
                // this returns.
                grdWeatherStation.Rows.Clear();

                grdWeatherStation.ColumnsCount = MaxHeaderColCount;
                // The fixed rows stay in view when the grid scrolls vertically.
                grdWeatherStation.FixedRows = MaxHeaderRowCount;
                grdWeatherStation.Rows.InsertRange(0, MaxHeaderRowCount);

                grdWeatherStation[rowIndex, colIdx] = new Header(RainDataTable.RowHeader1[0])
                {
                    RowSpan = 2,
                    View = cellView
                };

                colIdx++;

                grdWeatherStation[rowIndex, colIdx] = new Header(RainDataTable.RowHeader1[1]);
                // Spanning cells need overlapping cells enabled on the grid.
                grdWeatherStation[rowIndex, colIdx].Grid.AllowOverlappingCells = true;
                grdWeatherStation[rowIndex, colIdx].ColumnSpan = 2;
                grdWeatherStation[rowIndex, colIdx].View = cellView;

                // Row 1 column 0 is left empty because the row-spanning header above covers it.
                colIdx = 0;
                rowIndex++;

                colIdx++;
                grdWeatherStation[rowIndex, colIdx] = new Header(RainDataTable.RowHeader2[1])
                {
                    View = cellView
                };
                colIdx++;
                grdWeatherStation[rowIndex, colIdx] = new Header(RainDataTable.RowHeader2[2])
                {
                    View = cellView
                };

				grdWeatherStation.Columns[0].Width = MaxHeaderWeatherStationColWidth2;
				grdWeatherStation.Columns[1].Width = 90;
				grdWeatherStation.Columns[2].Width = 90;

                // Reset so that the next focus or click on any record, including record 0 (Y = 0),
                // is treated as a new selection.
                _beforeActivePos = new System.Drawing.Point(-1, -1);
            }
            finally
            {
                grdWeatherStation.ResumeLayout();
            }
        }

        /// <summary>
        /// Builds the single header row after clearing every row, so callers must insert data rows
        /// from index 1. The first two columns both show 時刻, and the third shows 降雨量.
        /// </summary>
        private void InitIxravioHeader()
        {
            try
            {
                var cellView = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter,
                    BackColor = SystemColors.Control,
                    ForeColor = Color.Black
                };

                int colIdx, rowIndex;
                colIdx = rowIndex = 0;

                IxravioPrecipitation.SuspendLayout();

                IxravioPrecipitation.Rows.Clear();

                // Three columns, the same as the station grid: date, time and value.
                IxravioPrecipitation.ColumnsCount = MaxHeaderColCount;
                // The Ixravio grid has a single header row, so its data rows start at grid row 1,
                // and Values[i] is shown at grid row i + 1.
                IxravioPrecipitation.Rows.InsertRange(0, 1);

                IxravioPrecipitation[rowIndex, colIdx] = new Header("時刻")
                {
                    View = cellView
                };
                colIdx++;

                rowIndex = 0;
                IxravioPrecipitation[rowIndex, colIdx] = new Header("時刻")
                {
                    View = cellView
                };
                colIdx++;

                rowIndex = 0;
                IxravioPrecipitation[rowIndex, colIdx] = new Header("降雨量")
                {
                    View = cellView
                };
                IxravioPrecipitation[0, colIdx].Grid.AllowOverlappingCells = true;
                IxravioPrecipitation[0, colIdx].View = cellView;



				IxravioPrecipitation.Columns[0].Width = MaxHeaderRainColWidth1;
				IxravioPrecipitation.Columns[1].Width = MaxHeaderRainColWidth2;
				IxravioPrecipitation.Columns[2].Width = MaxHeaderRainColWidth3;
            }
            finally
            {
                IxravioPrecipitation.ResumeLayout();
            }
        }

        /// <summary>
        /// Fills the precipitation grid with record displayIndex. Row i gets the date and time of
        /// EditManager.DateTimeArray[i] in locked cells, and Precipitation[i] in an editable
        /// numeric cell. A negative index returns without touching the grid, and an empty table
        /// leaves the grid cleared. DateTimeArray must have at least as many entries as the record
        /// has values.
        /// </summary>
        private void DisplayRainGrid(RainDataTable rainTbl, int displayIndex)
        {
            if (displayIndex < 0) { return; }

            try
            {
                // Raised while cells are replaced and lowered in the finally block, whether or not
                // filling succeeds.
                EventStopFlg = true;

                var valueView = new SourceGrid.Cells.Views.Cell
                {
                    BackColor = Color.White,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight,
                };

                // Each editor is shared by every cell of its column. The date and time editors are
                // created with editing off, so only the value column accepts input.
                var numEdtr = new TextBoxNumeric(typeof(double))
                {
                    TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(double), "###0.00"),
                    EnableEdit = true
                };

                var dateEdtr = new DateTimePicker()
                {
                    TypeConverter = new DevAge.ComponentModel.Converter.DateTimeTypeConverter("yyyy/MM/dd"),
                    EnableEdit = false
                };

                var timeEdtr = new DateTimePicker
                {
                    TypeConverter =
                        new DevAge.ComponentModel.Converter.DateTimeTypeConverter("HH:mm:ss"),
                    EnableEdit = false
                };

                // Locked look for the date and time columns, using PublicDefine.GridBackColot_Lock
                // as the background.
                var borderView = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    BackColor = PublicDefine.GridBackColot_Lock,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight
                };


                grdObnodorPrecipitation.SuspendLayout();

                // Old rows go first, even when the table turns out to be empty.
                grdObnodorPrecipitation.Rows.Clear();

                if (rainTbl.RainRecords.Count > 0)
                {
                    var record = rainTbl.RainRecords[displayIndex];
                    var precipitation = record.Precipitation.Count;

                    //列1,2は日付,時間
                    grdObnodorPrecipitation.ColumnsCount = 3;

                    grdObnodorPrecipitation.Columns[0].Width = MaxHeaderRainColWidth1;
                    grdObnodorPrecipitation.Columns[1].Width = MaxHeaderRainColWidth2;
                    grdObnodorPrecipitation.Columns[2].Width = MaxHeaderRainColWidth3;

                    //行の準備
                    grdObnodorPrecipitation.Rows.InsertRange(0, precipitation);

                    // A seed that no formatted date equals, so row 0 always shows its date and
                    // later rows show it only when it changes. For example, 23:00, 00:00 and 01:00
                    // across midnight show the date on rows 0 and 1 only.
                    var beforDate = "x";

                    var row = 0;
                    for (var index = 0; index < precipitation; index++)
                    {
                        row = 0;
                        var date = ParentCallBack.EditManager.DateTimeArray[index];
                        var dateStr = date.ToShortDateString();
                        var timeStr = date.ToLongTimeString();

                        if (dateStr == beforDate)
                        {
                            dateStr = "";
                        }
                        else
                        {
                            beforDate = dateStr;
                        }

                        //年月日
                        grdObnodorPrecipitation[index, row] = new Cell(dateStr, typeof(string));
                        grdObnodorPrecipitation[index, row].View = borderView;
                        grdObnodorPrecipitation[index, row].Editor = dateEdtr;
                        row++;

                        //時間
                        grdObnodorPrecipitation[index, row] = new Cell(timeStr, typeof(string));
                        grdObnodorPrecipitation[index, row].View = borderView;
                        grdObnodorPrecipitation[index, row].Editor = timeEdtr;
                        row++;

                        //降雨記録
                        grdObnodorPrecipitation[index, row] = new Cell(record.Precipitation[index], typeof(double));
                        grdObnodorPrecipitation[index, row].View = valueView;
                        grdObnodorPrecipitation[index, row].Editor = numEdtr;
                    }
                }
            }
            finally
            {
                // Layout resumes and the flag drops even if an index lookup throws partway
                // through.
                grdObnodorPrecipitation.ResumeLayout();
                EventStopFlg = false;
            }
        }
        #region DataBase Function

        /// <summary>
        /// Rebuilds the station grid from a RainDataTable. The chart is reset, headers and
        /// controllers are reapplied, one row per record is added under the headers, and the
        /// precipitation grid is emptied until a station is chosen. Any other FileBase type returns
        /// after only the chart reset. WeatherStationGridRowIndex ends at -1 on every path.
        /// </summary>
        public override void DisplayData(FileBase tblReference)
        {
            InitGraph();
            try
            {
                var rainTbl = tblReference as RainDataTable;
                if (rainTbl == null) { return; }

                EventStopFlg = true;

                var valueView = new SourceGrid.Cells.Views.Cell
                {
                    BackColor = Color.White,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight
                };

                grdWeatherStation.SuspendLayout();
                grdObnodorPrecipitation.SuspendLayout();

                // With no records, the grid keeps no rows at all, not even headers, because
                // InitHeader runs only when count > 0.
                var count = rainTbl.RainRecords.Count;
                //雨量観測所データ
                grdWeatherStation.Rows.Clear();
                if (count > 0)
                {
                    InitHeader();

                    // For example, with 3 records, rows 2, 3 and 4 are filled and lastRowIndex is
                    // 5.
                    grdWeatherStation.Rows.InsertRange(MaxHeaderRowCount, count);

                    var lastRowIndex = MaxHeaderRowCount + count;

                    var tblIndex = -1;

                    for (var index = MaxHeaderRowCount; index < lastRowIndex; index++)
                    {
                        var colindex = 0;
                        tblIndex++;

                        var wtrIndex = rainTbl.RainRecords[tblIndex];

                        grdWeatherStation[index, colindex] = new Cell(wtrIndex.WeatherStationName, typeof(string));
                        grdWeatherStation[index, colindex].View = valueView;
                        // Name, X and Y are left editable; WtrStationRecordEditEnded writes each
                        // edit back into the record.
                        grdWeatherStation[index, colindex].Editor.EnableEdit = true;

                        colindex++;
                        grdWeatherStation[index, colindex] = new Cell(wtrIndex.LocationX, typeof(double));
                        grdWeatherStation[index, colindex].View = valueView;
                        grdWeatherStation[index, colindex].Editor.EnableEdit = true;

                        colindex++;
                        grdWeatherStation[index, colindex] = new Cell(wtrIndex.LocationY, typeof(double));
                        grdWeatherStation[index, colindex].View = valueView;
                        grdWeatherStation[index, colindex].Editor.EnableEdit = true;
                    }
                }

                // The precipitation grid stays empty until a station row is focused or clicked.
                grdObnodorPrecipitation.Rows.Clear();
            }
            finally
            {
                // Any earlier selection index is dropped because the rows it pointed at were
                // rebuilt.
                WeatherStationGridRowIndex = -1;
                grdWeatherStation.ResumeLayout();
                grdObnodorPrecipitation.ResumeLayout();
                EventStopFlg = false;
            }
        }

        /// <summary>
        /// Fills the Ixravio grid with header row 0 and then one row per entry in Values: its
        /// ObservationDateTime's date (shown only where it changes), the time, and the value. It
        /// then draws the graph. With no entries it returns at once and leaves the grid as it was.
        /// </summary>
        public void DisplayIxravioData(DataManager dataroot)
        {
            var tblRef = dataroot.IxravioRainFall;
            if (tblRef.Values.Count == 0) { return; }
            try
            {
                EventStopFlg = true;

                InitGraph();

                var valueView = new SourceGrid.Cells.Views.Cell
                {
                    BackColor = Color.White,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight
                };

                var numEdtr = new TextBoxNumeric(typeof(double))
                {
                    TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(double), "###0.00"),
                    EnableEdit = true
                };
                var dateEdtr = new DateTimePicker()
                {
                    TypeConverter = new DevAge.ComponentModel.Converter.DateTimeTypeConverter("yyyy/MM/dd"),
                    EnableEdit = false
                };
                var timeEdtr = new DateTimePicker
                {
                    TypeConverter = new DevAge.ComponentModel.Converter.DateTimeTypeConverter("HH:mm:ss"),
                    EnableEdit = false
                };
                var borderView = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    BackColor = PublicDefine.GridBackColot_Lock,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight
                };

                IxravioPrecipitation.SuspendLayout();

                IxravioPrecipitation.Rows.Clear();

                // InitIxravioHeader clears the rows and inserts only the header, so data rows go
                // in at index 1.
                InitIxravioHeader();

                var recCount = tblRef.Values.Count;
                IxravioPrecipitation.Rows.InsertRange(1, recCount);

                //列1,2は日付,時間
                IxravioPrecipitation.ColumnsCount = 3;

                var rowIndex = 1;
                var beforDate = "x";
                // rowIndex starts at 1 and follows Values order, keeping grid row r paired with
                // Values[r-1].
                foreach (var rec in tblRef.Values)
                {
                    var colIndex = 0;
                    var dateStr = rec.ObservationDateTime.ToShortDateString();
                    var timeStr = rec.ObservationDateTime.ToLongTimeString();

                    //年月日
                    if (dateStr != beforDate)
                    {
                        IxravioPrecipitation[rowIndex, colIndex] =
                            new Cell(dateStr, typeof(string)) {View = borderView, Editor = dateEdtr};
                        beforDate = dateStr;
                    }
                    else
                    {
                        // The date cell is still created when the date repeats, so every row has a
                        // cell in column 0.
                        IxravioPrecipitation[rowIndex, colIndex] =
                            new Cell("", typeof(string)) { View = borderView, Editor = dateEdtr };

                    }
                    colIndex++;

                    //時間
                    IxravioPrecipitation[rowIndex, colIndex] =
                        new Cell(timeStr, typeof(string)) {View = borderView, Editor = timeEdtr};
                    colIndex++;

                    //降雨記録
                    IxravioPrecipitation[rowIndex, colIndex] =
                        new Cell(rec.RainFallValue, typeof(double)) {View = valueView, Editor = numEdtr};
                    rowIndex++;
                }

                // The graph is drawn inside the try block, while EventStopFlg is still set.
                DrawRainFallGraph(dataroot, true);
            }
            finally
            {
                IxravioPrecipitation.ResumeLayout();
                EventStopFlg = false;
            }
        }

        #endregion

        /// <summary>
        /// Copies every value cell (column 2) back into Values in row order, grid row r to
        /// Values[r-1]. It returns without change when the parent or Values is missing, the grid
        /// has no rows, or Values is empty. The grid must have no more data rows than Values has
        /// entries.
        /// </summary>
        public void UpdateIxravioPrecipitationAllRows()
        {
            if (ParentCallBack == null) { return; }
            var tblRef = ParentCallBack.EditManager.IxravioRainFall;
            if (tblRef.Values == null) { return; }

            //IxravioPrecipitationが未初期化
            if (IxravioPrecipitation.RowsCount < 1 || tblRef.Values.Count == 0) { return; }

            var lastRowIndex = IxravioPrecipitation.RowsCount;
            var index = 0;
            for (var rowIndex = 1; rowIndex < lastRowIndex; rowIndex++)
            {
                tblRef.Values[index].RainFallValue = Convert.ToDouble(IxravioPrecipitation[rowIndex, 2].Value);
                index++;
            }
        }

        /// <summary>
        /// Copies column 2 of every precipitation grid row into the selected record's Precipitation
        /// at the same index (grid row i to Precipitation[i]). It returns unless
        /// WeatherStationGridRowIndex is at least 0 and below the precipitation grid's row count.
        /// </summary>
        public void UpdatePrecipitationAllRows()
        {
            if (WeatherStationGridRowIndex < 0
                || WeatherStationGridRowIndex >= grdObnodorPrecipitation.RowsCount)
            {
                return;
            }

            var rainTableIndex = WeatherStationGridRowIndex;

            const int colIndex = 2;

            var rowcount = grdObnodorPrecipitation.RowsCount;
            var rainTbl = ParentCallBack.EditManager.RainInfo;
            for (var rowindex = 0; rowindex < rowcount; rowindex++)
            {
                var rainfallValue = Convert.ToDouble(grdObnodorPrecipitation[rowindex, colIndex].Value);
                // The record is looked up on each pass, but it is the same record throughout the
                // loop.
                var record = rainTbl.RainRecords[rainTableIndex];
                record.Precipitation[rowindex] = rainfallValue;
            }
        }

        public void UpdateWeatherStationAllRows()
        {
            var rainTable = ParentCallBack.EditManager.RainInfo;

            if (rainTable.RainRecords.Count == 0) { return; }

            var counts = rainTable.RainRecords.Count;

            var rowindex = MaxHeaderRowCount;

            for (var index = 0; index < counts; index++)
            {
                var rainTableIndex = rainTable.RainRecords[index];

                var indexColindex = 0;
                var workStr = Convert.ToString(grdWeatherStation[rowindex, indexColindex].Value);

                rainTableIndex.WeatherStationName = workStr;
                indexColindex++;

                workStr = Convert.ToString(grdWeatherStation[rowindex, indexColindex].Value);
                rainTableIndex.LocationX = Convert.ToDouble(workStr);
                indexColindex++;

                workStr = Convert.ToString(grdWeatherStation[rowindex, indexColindex].Value);
                rainTableIndex.LocationY = Convert.ToDouble(workStr);

                rowindex++;
            }
        }

        /// <summary>
        /// Creates a record named AddNewWsName at (0,0) with number -1 and a precipitation list
        /// sized by EditManager.RequestCount. An empty table gets it appended. Otherwise it is
        /// inserted before the selected record, which moves down one place. With no selection a
        /// message is shown and nothing is inserted, but the map layer and grid are rebuilt anyway.
        /// </summary>
        public void ActiveRowBeforeInsert()
        {
            var insertpoint = new Point(0, 0);

            //初期情報での挿入データ
            var newRecord = new RainDataRecord
            {
                LocationX = 0,
                LocationY = 0,
                WeatherStationName = AddNewWsName,
                WeatherStationNumber = -1
            };

            // The list is sized before insertion so that the new station can be shown and edited
            // like the others.
            newRecord.CreatePrecipitationTable(ParentCallBack.EditManager.RequestCount);


            //line追加
            var rainTable = ParentCallBack.EditManager.RainInfo;
            if (rainTable.RainRecords.Count == 0)
            {
                rainTable.RainRecords.Add(newRecord);
            }
            else
            {
                //位置指定 
                var insertIndex = WeatherStationGridRowIndex;
                // Insert at index i puts the new record at i; for example, with record 1 selected,
                // the new record becomes 1 and the old one becomes 2.
                if (insertIndex > -1)
                {
                    //row->index
                    rainTable.RainRecords.Insert(insertIndex, newRecord);
                }
                else
                {
                    MessageBox.Show(@"挿入位置が未選択です。",@"入力チェック",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                }
            }

            //Layer更新
            ParentCallBack.MakeRainLayer(insertpoint, false);
            //画面描写
            ParentCallBack.ReDrawMap(false);
            // DisplayData rebuilds the grid and resets the selection to -1, so the next insert or
            // remove needs a new selection.
            DisplayData(rainTable);
        }

        /// <summary>
        /// Removes the selected record when its index is in range. It then clears the map highlight
        /// and the parent's selection, rebuilds the rain layer, and redraws the map and the grid. A
        /// negative or out-of-range index returns with nothing changed.
        /// </summary>
        public void ActiveRowRemove()
        {
            var rainTbl = ParentCallBack.EditManager.RainInfo;
            int removeIndex;

            removeIndex = WeatherStationGridRowIndex;

            // For example, with 3 records an index of 3 is rejected, since 3 - 1 < 3.
            if (removeIndex < 0 || rainTbl.RainRecords.Count - 1 < removeIndex) { return; }

            //0ベースindex
            rainTbl.RainRecords.RemoveAt(removeIndex);

            //選択状態を解除しておく。
            var lp = new Point(0, 0);

            //高輝度解除
            ClearHighLightWeatherStation();

            //選択解除
            ParentCallBack.MakeRainLayer(lp, false);
            // The parent's selection is cleared because it may point at the removed record.
            ParentCallBack.SelectWeatherStation(null);

            //画面描写
            ParentCallBack.ReDrawMap(false);

            // Rebuilding resets WeatherStationGridRowIndex to -1 and empties the precipitation
            // grid.
            DisplayData(rainTbl);
        }

        /// <summary>
        /// This form makes no checks of its own and reports success on every call.
        /// </summary>
        protected override bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Shows one label on the map's SelectWtrStaName layer by replacing its data source with a
        /// one-row table holding the name and point. The location goes through WorldToImage and
        /// back through ImageToWorld, so the label sits at the world position of the pixel the
        /// location maps to. The layer must exist and be a LabelLayer, or the cast fails.
        /// </summary>
        public void SetHighLightWeatherStation(string targetName, Point targetLocation)
        {
            ExMapImage mapViewObj = ParentCallBack.MapViewObj;

            var checkpoint = new FeatureDataTable();
            // The same column name is used by ClearHighLightWeatherStation, which keeps the
            // layer's source the same shape.
            checkpoint.Columns.Add("SelectWeatherStaionName", typeof(string));

            var featureRow = checkpoint.NewRow();
            featureRow["SelectWeatherStaionName"] = targetName;

            var pointf = mapViewObj.Map.WorldToImage(new Point(targetLocation.X, targetLocation.Y));
            var targetPoint = mapViewObj.Map.ImageToWorld(pointf);

            featureRow.Geometry = new Point(targetPoint.X, targetPoint.Y);
            checkpoint.AddRow(featureRow);

            var checkWtstLayer = ((LabelLayer)mapViewObj.Map.Layers["SelectWtrStaName"]);
            checkWtstLayer.DataSource = new GeometryFeatureProvider(checkpoint);

            //画面描写
            ParentCallBack.ReDrawMap(false);
        }

        /// <summary>
        /// Replaces the layer's source with an empty table of the same shape, so the label
        /// disappears while the layer stays in place.
        /// </summary>
        public void ClearHighLightWeatherStation()
        {
            ExMapImage mapViewObj = ParentCallBack.MapViewObj;
            var checkpoint = new FeatureDataTable();
            checkpoint.Columns.Add("SelectWeatherStaionName", typeof(string));

            var checkWtstLayer = ((LabelLayer)mapViewObj.Map.Layers["SelectWtrStaName"]);
            checkWtstLayer.DataSource = new GeometryFeatureProvider(checkpoint);

            //画面描写
            ParentCallBack.ReDrawMap(false);
        }

        #region DetailEvent

        /// <summary>
        /// Wired to Load but does no work; setup happens in the constructor.
        /// </summary>
        private void frmRainData_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The start row for select-all follows each grid's header count, as the note below
        /// explains; any engine other than the two known ones throws.
        /// </summary>
        private void tsmiEdit_AllSelect_Click(object sender, EventArgs e)
        {
            switch (EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    GridSelectALL(grdObnodorPrecipitation, 0);
                    break;
                case AnalyzeEngine.XIxravio:
                    // Select-all starts at row 1 in the Ixravio grid to skip its header. The
                    // Obnodor grid has no header, so it starts at row 0.
                    GridSelectALL(IxravioPrecipitation, 1);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Both grids are cleared from row 0, which includes the Ixravio header.
        /// </summary>
        private void tsmiEdit_UnAllSelect_Click(object sender, EventArgs e)
        {
            switch (EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    GridUnSelectALL(grdObnodorPrecipitation, 0);
                    break;
                case AnalyzeEngine.XIxravio:
                    GridUnSelectALL(IxravioPrecipitation, 0);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Copies the precipitation grid of the current engine.
        /// </summary>
        private void tsmiEdit_Copy_Click(object sender, EventArgs e)
        {
            switch (EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    CopyGridToClipBoard(grdObnodorPrecipitation);
                    break;
                case AnalyzeEngine.XIxravio:
                    CopyGridToClipBoard(IxravioPrecipitation);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Pastes over the current selection, writes the whole grid back into the data, and redraws
        /// the graph; for Obnodor2 the graph follows the station grid's active row. Any exception,
        /// including one from a write-back conversion, is caught and reported as a paste failure,
        /// and the success message appears only when every step finishes.
        /// </summary>
        private void tsmiEdit_Paste_Click(object sender, EventArgs e)
        {
            try
            {
                RangeRegion winRegion;
                var dataMngr = ParentCallBack.EditManager;

                switch (EngineClass)
                {
                    case AnalyzeEngine.Obnodor2:
                        winRegion =
                            new RangeRegion(grdObnodorPrecipitation.Selection.GetSelectionRegion());
                        // Cells change first, and the UpdatePrecipitationAllRows call after it
                        // copies them into the record.
                        grdObnodorPrecipitation.PerformPaste(winRegion);

                        //入力した記録を再度画面に反映する。
                        UpdatePrecipitationAllRows();

                        //グラフ描画
                        DrawRainFallGraph(dataMngr, false);
                        break;
                    case AnalyzeEngine.XIxravio:
                        winRegion =
                            new RangeRegion(IxravioPrecipitation.Selection.GetSelectionRegion());
                        IxravioPrecipitation.PerformPaste(winRegion);
                        UpdateIxravioPrecipitationAllRows();

                        //グラフ描画
                        DrawRainFallGraph(dataMngr, true);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }


                MessageBox.Show("グリッドに貼り付けました。", "処理完了",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                MessageBox.Show("クリップボードに貼り付けできません。", "処理エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Selection starts at row 2, skipping the two header rows.
        /// </summary>
        private void tsmiEdit_AllSelectWs_Click(object sender, EventArgs e)
        {
            GridSelectALL(grdWeatherStation, MaxHeaderRowCount);
        }

        private void tsmiEdit_UnAllSelectWs_Click(object sender, EventArgs e)
        {
            GridUnSelectALL(grdWeatherStation, 0);
        }

        private void tsmiEdit_CopyWs_Click(object sender, EventArgs e)
        {
            CopyGridToClipBoard(grdWeatherStation);
        }

        /// <summary>
        /// After pasting, every station row is written back, the map highlight is removed and the
        /// rain layer is rebuilt, since names and locations may have changed. Unlike the
        /// precipitation paste, nothing here catches exceptions.
        /// </summary>
        private void tsmiEdit_PasteWs_Click(object sender, EventArgs e)
        {
            PasteClipBoardToGrid(grdWeatherStation);

            //入力した記録を再度画面に反映する。
            UpdateWeatherStationAllRows();
            ClearHighLightWeatherStation();
            //Layer更新
            ParentCallBack.MakeRainLayer(new Point(0, 0), false);
            //画面描写
            ParentCallBack.ReDrawMap(false);
        }

        /// <summary>
        /// Closes by hiding the form. For XIxravio the grid is written back first; for Obnodor2 the
        /// parent's station label layer is cleared after hiding.
        /// </summary>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            //時間雨量引強度のデータの書き込み
            if (EngineClass == AnalyzeEngine.XIxravio)
            {
                // On close, the Ixravio grid is written back to the data in full, so values typed
                // but not yet committed through a cell edit are kept.
                UpdateIxravioPrecipitationAllRows();
            }

            FormHide();

            //雨量観測所
            if (EngineClass == AnalyzeEngine.Obnodor2)
            {
                ParentCallBack.ClearWeatherStatLabelLayer();
            }
        }


        private void sbtnInsertNewRow_Click(object sender, EventArgs e)
        {
            ActiveRowBeforeInsert();
        }

        /// <summary>
        /// Checks that records exist and that one is selected, with a message for each failed
        /// check, before ActiveRowRemove repeats its own silent range check.
        /// </summary>
        private void sbtnRemoveRow_Click(object sender, EventArgs e)
        {
            var rainTbl = ParentCallBack.EditManager.RainInfo;

            //データチェック 
            if (rainTbl.RainRecords.Count == 0)
            {
                MessageBox.Show("データが未登録です。", "削除チェック", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //選択状態チェック
            if (WeatherStationGridRowIndex < 0)
            {
                MessageBox.Show("削除する行が選択されていません。", "削除チェック", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ActiveRowRemove();
        }

        /// <summary>
        /// Redraws for the engine reported by EditManager; any other engine does nothing. The
        /// designer sets the button hidden.
        /// </summary>
        private void DrawGraph_Click(object sender, EventArgs e)
        {
            if (ParentCallBack == null) { return; }
            var dataMngr = ParentCallBack.EditManager;
            if (dataMngr.EngineClass == AnalyzeEngine.Obnodor2)
            {
                DrawRainFallGraph(dataMngr, false);
            }
            else if (dataMngr.EngineClass == AnalyzeEngine.XIxravio)
            {
                DrawRainFallGraph(dataMngr);
            }
        }

        /// <summary>
        /// Picks the frame opposite the current EngineClass and shows it, hiding the other; data
        /// and controllers are left as they are. The designer sets the button hidden.
        /// </summary>
        private void UpdateLayout_Click(object sender, EventArgs e)
        {
            switch (EngineClass == AnalyzeEngine.Obnodor2 ? AnalyzeEngine.XIxravio : AnalyzeEngine.Obnodor2)
            {
                case AnalyzeEngine.Obnodor2:
                    InitViewOfObnodor();
                    break;
                case AnalyzeEngine.XIxravio:
                    InitViewOfIxravio();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container (the context menus) before the base class cleans up
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls. Both precipitation grids use row selection and share ctmSideMenu,
        /// while the station grid has its own menu with sorting off. The form's Location is bound
        /// to the FRainPos setting, so the position carries over between sessions. The chart's
        /// default area, legend and series made here are replaced by InitGraph.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.ctmSideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit_AllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_UnAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Splitor001 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmSideMenuWs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit_AllSelectWs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_UnAllSelectWs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Splitor002 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit_CopyWs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_PasteWs = new System.Windows.Forms.ToolStripMenuItem();
            this.ofdObnodor2RainFile = new System.Windows.Forms.OpenFileDialog();
            this.DrawGraph = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.RainFallView = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.grpcFrame = new DevExpress.XtraEditors.GroupControl();
            this.ixravioRainFrame = new DevExpress.XtraEditors.GroupControl();
            this.IxravioPrecipitation = new SourceGrid.Grid();
            this.grpMainFrame = new DevExpress.XtraEditors.GroupControl();
            this.sbtnRemoveRow = new DevExpress.XtraEditors.SimpleButton();
            this.grpRainTable = new DevExpress.XtraEditors.GroupControl();
            this.grdObnodorPrecipitation = new SourceGrid.Grid();
            this.sbtnInsertNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.grdWeatherStation = new SourceGrid.Grid();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.UpdateLayout = new DevExpress.XtraEditors.SimpleButton();
            this.FrameOfRainGraph = new DevExpress.XtraEditors.PanelControl();
            this.ctmSideMenu.SuspendLayout();
            this.ctmSideMenuWs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RainFallView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcFrame)).BeginInit();
            this.grpcFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ixravioRainFrame)).BeginInit();
            this.ixravioRainFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpMainFrame)).BeginInit();
            this.grpMainFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRainTable)).BeginInit();
            this.grpRainTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfRainGraph)).BeginInit();
            this.FrameOfRainGraph.SuspendLayout();
            this.SuspendLayout();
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
            this.ctmSideMenu.Size = new System.Drawing.Size(123, 98);
            // 
            // tsmiEdit_AllSelect
            // 
            this.tsmiEdit_AllSelect.Name = "tsmiEdit_AllSelect";
            this.tsmiEdit_AllSelect.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_AllSelect.Text = "全選択";
            this.tsmiEdit_AllSelect.Click += new System.EventHandler(this.tsmiEdit_AllSelect_Click);
            // 
            // tsmiEdit_UnAllSelect
            // 
            this.tsmiEdit_UnAllSelect.Name = "tsmiEdit_UnAllSelect";
            this.tsmiEdit_UnAllSelect.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_UnAllSelect.Text = "選択解除";
            this.tsmiEdit_UnAllSelect.Click += new System.EventHandler(this.tsmiEdit_UnAllSelect_Click);
            // 
            // tsmiEdit_Splitor001
            // 
            this.tsmiEdit_Splitor001.Name = "tsmiEdit_Splitor001";
            this.tsmiEdit_Splitor001.Size = new System.Drawing.Size(119, 6);
            // 
            // tsmiEdit_Copy
            // 
            this.tsmiEdit_Copy.Name = "tsmiEdit_Copy";
            this.tsmiEdit_Copy.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_Copy.Text = "コピー";
            this.tsmiEdit_Copy.Click += new System.EventHandler(this.tsmiEdit_Copy_Click);
            // 
            // tsmiEdit_Paste
            // 
            this.tsmiEdit_Paste.Name = "tsmiEdit_Paste";
            this.tsmiEdit_Paste.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_Paste.Text = "貼り付け";
            this.tsmiEdit_Paste.Click += new System.EventHandler(this.tsmiEdit_Paste_Click);
            // 
            // ctmSideMenuWs
            // 
            this.ctmSideMenuWs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEdit_AllSelectWs,
            this.tsmiEdit_UnAllSelectWs,
            this.tsmiEdit_Splitor002,
            this.tsmiEdit_CopyWs,
            this.tsmiEdit_PasteWs});
            this.ctmSideMenuWs.Name = "ctmSideMenu";
            this.ctmSideMenuWs.Size = new System.Drawing.Size(123, 98);
            // 
            // tsmiEdit_AllSelectWs
            // 
            this.tsmiEdit_AllSelectWs.Name = "tsmiEdit_AllSelectWs";
            this.tsmiEdit_AllSelectWs.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_AllSelectWs.Text = "全選択";
            this.tsmiEdit_AllSelectWs.Click += new System.EventHandler(this.tsmiEdit_AllSelectWs_Click);
            // 
            // tsmiEdit_UnAllSelectWs
            // 
            this.tsmiEdit_UnAllSelectWs.Name = "tsmiEdit_UnAllSelectWs";
            this.tsmiEdit_UnAllSelectWs.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_UnAllSelectWs.Text = "選択解除";
            this.tsmiEdit_UnAllSelectWs.Click += new System.EventHandler(this.tsmiEdit_UnAllSelectWs_Click);
            // 
            // tsmiEdit_Splitor002
            // 
            this.tsmiEdit_Splitor002.Name = "tsmiEdit_Splitor002";
            this.tsmiEdit_Splitor002.Size = new System.Drawing.Size(119, 6);
            // 
            // tsmiEdit_CopyWs
            // 
            this.tsmiEdit_CopyWs.Name = "tsmiEdit_CopyWs";
            this.tsmiEdit_CopyWs.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_CopyWs.Text = "コピー";
            this.tsmiEdit_CopyWs.Click += new System.EventHandler(this.tsmiEdit_CopyWs_Click);
            // 
            // tsmiEdit_PasteWs
            // 
            this.tsmiEdit_PasteWs.Name = "tsmiEdit_PasteWs";
            this.tsmiEdit_PasteWs.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_PasteWs.Text = "貼り付け";
            this.tsmiEdit_PasteWs.Click += new System.EventHandler(this.tsmiEdit_PasteWs_Click);
            // 
            // ofdObnodor2RainFile
            // 
            this.ofdObnodor2RainFile.FileName = "DLNK22";
            this.ofdObnodor2RainFile.Filter = "All Files|*.*|OBNODOR ﾒｯｼｭﾌｧｲﾙ|dlnk22";
            this.ofdObnodor2RainFile.FilterIndex = 2;
            this.ofdObnodor2RainFile.Title = "メッシュファイルを選択してください。";
            // 
            // DrawGraph
            // 
            this.DrawGraph.Location = new System.Drawing.Point(12, 564);
            this.DrawGraph.Name = "DrawGraph";
            this.DrawGraph.Size = new System.Drawing.Size(70, 28);
            this.DrawGraph.TabIndex = 10;
            this.DrawGraph.Text = "グラフ描画";
            this.DrawGraph.Visible = false;
            this.DrawGraph.Click += new System.EventHandler(this.DrawGraph_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(287, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 19);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "降雨グラフ";
            // 
            // RainFallView
            // 
            this.RainFallView.BorderSkin.BackColor = System.Drawing.SystemColors.GrayText;
            chartArea1.Name = "ChartArea1";
            this.RainFallView.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.RainFallView.Legends.Add(legend1);
            this.RainFallView.Location = new System.Drawing.Point(9, 26);
            this.RainFallView.Name = "RainFallView";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.RainFallView.Series.Add(series1);
            this.RainFallView.Size = new System.Drawing.Size(606, 514);
            this.RainFallView.TabIndex = 8;
            this.RainFallView.Text = "chart1";
            // 
            // grpcFrame
            // 
            this.grpcFrame.Controls.Add(this.ixravioRainFrame);
            this.grpcFrame.Controls.Add(this.grpMainFrame);
            this.grpcFrame.Location = new System.Drawing.Point(12, 12);
            this.grpcFrame.Name = "grpcFrame";
            this.grpcFrame.ShowCaption = false;
            this.grpcFrame.Size = new System.Drawing.Size(328, 546);
            this.grpcFrame.TabIndex = 4;
            // 
            // ixravioRainFrame
            // 
            this.ixravioRainFrame.AppearanceCaption.Options.UseTextOptions = true;
            this.ixravioRainFrame.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ixravioRainFrame.Controls.Add(this.IxravioPrecipitation);
            this.ixravioRainFrame.Location = new System.Drawing.Point(5, 11);
            this.ixravioRainFrame.Name = "ixravioRainFrame";
            this.ixravioRainFrame.Size = new System.Drawing.Size(315, 529);
            this.ixravioRainFrame.TabIndex = 3;
            this.ixravioRainFrame.Text = "時間雨量強度データ(mm/hour)";
            this.ixravioRainFrame.Visible = false;
            // 
            // IxravioPrecipitation
            // 
            this.IxravioPrecipitation.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.IxravioPrecipitation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IxravioPrecipitation.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.IxravioPrecipitation.ContextMenuStrip = this.ctmSideMenu;
            this.IxravioPrecipitation.EnableSort = true;
            this.IxravioPrecipitation.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IxravioPrecipitation.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.IxravioPrecipitation.Location = new System.Drawing.Point(5, 24);
            this.IxravioPrecipitation.Name = "IxravioPrecipitation";
            this.IxravioPrecipitation.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.IxravioPrecipitation.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.IxravioPrecipitation.Size = new System.Drawing.Size(305, 495);
            this.IxravioPrecipitation.TabIndex = 0;
            this.IxravioPrecipitation.TabStop = true;
            this.IxravioPrecipitation.ToolTipText = "";
            // 
            // grpMainFrame
            // 
            this.grpMainFrame.AppearanceCaption.Options.UseTextOptions = true;
            this.grpMainFrame.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpMainFrame.Controls.Add(this.sbtnRemoveRow);
            this.grpMainFrame.Controls.Add(this.grpRainTable);
            this.grpMainFrame.Controls.Add(this.sbtnInsertNewRow);
            this.grpMainFrame.Controls.Add(this.grdWeatherStation);
            this.grpMainFrame.Location = new System.Drawing.Point(326, 11);
            this.grpMainFrame.Name = "grpMainFrame";
            this.grpMainFrame.Size = new System.Drawing.Size(315, 526);
            this.grpMainFrame.TabIndex = 0;
            this.grpMainFrame.Text = "雨量観測所一覧";
            // 
            // sbtnRemoveRow
            // 
            this.sbtnRemoveRow.Location = new System.Drawing.Point(231, 129);
            this.sbtnRemoveRow.Name = "sbtnRemoveRow";
            this.sbtnRemoveRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnRemoveRow.TabIndex = 2;
            this.sbtnRemoveRow.Text = "削除";
            this.sbtnRemoveRow.Click += new System.EventHandler(this.sbtnRemoveRow_Click);
            // 
            // grpRainTable
            // 
            this.grpRainTable.AppearanceCaption.Options.UseTextOptions = true;
            this.grpRainTable.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpRainTable.Controls.Add(this.grdObnodorPrecipitation);
            this.grpRainTable.Location = new System.Drawing.Point(5, 158);
            this.grpRainTable.Name = "grpRainTable";
            this.grpRainTable.Size = new System.Drawing.Size(301, 363);
            this.grpRainTable.TabIndex = 3;
            this.grpRainTable.Text = "時間雨量強度データ(mm/hr)";
            // 
            // grdObnodorPrecipitation
            // 
            this.grdObnodorPrecipitation.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.grdObnodorPrecipitation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdObnodorPrecipitation.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.grdObnodorPrecipitation.ContextMenuStrip = this.ctmSideMenu;
            this.grdObnodorPrecipitation.EnableSort = true;
            this.grdObnodorPrecipitation.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdObnodorPrecipitation.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.grdObnodorPrecipitation.Location = new System.Drawing.Point(5, 24);
            this.grdObnodorPrecipitation.Name = "grdObnodorPrecipitation";
            this.grdObnodorPrecipitation.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdObnodorPrecipitation.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grdObnodorPrecipitation.Size = new System.Drawing.Size(291, 334);
            this.grdObnodorPrecipitation.TabIndex = 0;
            this.grdObnodorPrecipitation.TabStop = true;
            this.grdObnodorPrecipitation.ToolTipText = "";
            // 
            // sbtnInsertNewRow
            // 
            this.sbtnInsertNewRow.Location = new System.Drawing.Point(139, 129);
            this.sbtnInsertNewRow.Name = "sbtnInsertNewRow";
            this.sbtnInsertNewRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnInsertNewRow.TabIndex = 1;
            this.sbtnInsertNewRow.Text = "行挿入";
            this.sbtnInsertNewRow.Click += new System.EventHandler(this.sbtnInsertNewRow_Click);
            // 
            // grdWeatherStation
            // 
            this.grdWeatherStation.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.grdWeatherStation.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.grdWeatherStation.ContextMenuStrip = this.ctmSideMenuWs;
            this.grdWeatherStation.EnableSort = false;
            this.grdWeatherStation.Location = new System.Drawing.Point(5, 24);
            this.grdWeatherStation.Name = "grdWeatherStation";
            this.grdWeatherStation.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdWeatherStation.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grdWeatherStation.Size = new System.Drawing.Size(301, 99);
            this.grdWeatherStation.TabIndex = 0;
            this.grdWeatherStation.TabStop = true;
            this.grdWeatherStation.ToolTipText = "";
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(891, 564);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 2;
            this.sbtnCancel.Text = "閉じる";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // UpdateLayout
            // 
            this.UpdateLayout.Location = new System.Drawing.Point(88, 564);
            this.UpdateLayout.Name = "UpdateLayout";
            this.UpdateLayout.Size = new System.Drawing.Size(83, 28);
            this.UpdateLayout.TabIndex = 10;
            this.UpdateLayout.Text = "レイアウト更新";
            this.UpdateLayout.Visible = false;
            this.UpdateLayout.Click += new System.EventHandler(this.UpdateLayout_Click);
            // 
            // FrameOfRainGraph
            // 
            this.FrameOfRainGraph.Controls.Add(this.RainFallView);
            this.FrameOfRainGraph.Controls.Add(this.labelControl1);
            this.FrameOfRainGraph.Location = new System.Drawing.Point(346, 12);
            this.FrameOfRainGraph.Name = "FrameOfRainGraph";
            this.FrameOfRainGraph.Size = new System.Drawing.Size(627, 546);
            this.FrameOfRainGraph.TabIndex = 11;
            // 
            // frmRainData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 605);
            this.Controls.Add(this.grpcFrame);
            this.Controls.Add(this.FrameOfRainGraph);
            this.Controls.Add(this.UpdateLayout);
            this.Controls.Add(this.DrawGraph);
            this.Controls.Add(this.sbtnCancel);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", Settings.Default, "FRainPos", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = Settings.Default.FRainPos;
            this.Name = "frmRainData";
            this.Text = "降雨";
            this.Load += new System.EventHandler(this.frmRainData_Load);
            this.ctmSideMenu.ResumeLayout(false);
            this.ctmSideMenuWs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RainFallView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcFrame)).EndInit();
            this.grpcFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ixravioRainFrame)).EndInit();
            this.ixravioRainFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpMainFrame)).EndInit();
            this.grpMainFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpRainTable)).EndInit();
            this.grpRainTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfRainGraph)).EndInit();
            this.FrameOfRainGraph.ResumeLayout(false);
            this.FrameOfRainGraph.PerformLayout();
            this.ResumeLayout(false);
        }

        #region nestClass

        /// <summary>
        /// After a station cell edit, it writes the edited column into the record at
        /// WeatherStationGridRowIndex, reading the value from the active grid row; column 0 is the
        /// name, 1 is X and 2 is Y. It then clears the parent's selection and the highlight,
        /// rebuilds the rain layer, reselects the record on the map and redraws. With no station
        /// selected it does nothing.
        /// </summary>
        public class WtrStationRecordEditEnded : ControllerBase
        {
            /// <summary>
            /// The form whose grids and parent this controller reads, set once in the constructor;
            /// each nested controller holds one the same way.
            /// </summary>
            private readonly frmRainData _myInstance;

            public WtrStationRecordEditEnded(frmRainData formObject)
            {
                _myInstance = formObject;
            }

            public override void OnEditEnded(CellContext sender, EventArgs e)
            {
                base.OnEditEnded(sender, e);

                var row_index = _myInstance.WeatherStationGridRowIndex;
                var tableIndex = sender.Grid.Selection.ActivePosition.Row;
                if (row_index < 0) { return; }
                var datachange = false;
                var workStr = "";

                // The record comes from the stored selection, while the cell value comes from the
                // active grid row; both point at the same station after a focus change.
                var record = _myInstance.ParentCallBack.EditManager.RainInfo.RainRecords[row_index];

                switch (sender.Position.Column)
                {
                    case 0: //観測所名
                        workStr = Convert.ToString(_myInstance.grdWeatherStation[tableIndex, 0].Value);
                        record.WeatherStationName = workStr;
                        datachange = true;
                        break;
                    case 1: //経度
                        workStr = Convert.ToString(_myInstance.grdWeatherStation[tableIndex, 1].Value);
                        record.LocationX = Convert.ToDouble(workStr);
                        datachange = true;
                        break;
                    case 2: //緯度
                        workStr = Convert.ToString(_myInstance.grdWeatherStation[tableIndex, 2].Value);
                        record.LocationY = Convert.ToDouble(workStr);
                        datachange = true;
                        break;
                }

                if (datachange)
                {
                    var point = new Point(0, 0);

                    //選択解除
                    _myInstance.ParentCallBack.ClearSelectedLayer(false);
                    _myInstance.ClearHighLightWeatherStation();
                    // The layer is rebuilt so that a renamed or moved station shows at its new
                    // place.
                    _myInstance.ParentCallBack.MakeRainLayer(point, false);

                    //データ変更あり
                    _myInstance.ParentCallBack.SelectWeatherStation(record);
                    _myInstance.ParentCallBack.ReDrawMap(false);
                }
            }
        }
        /// <summary>
        /// 特殊キーイベントを設定
        /// </summary>
        public class WtrStationRecordKeyEvent : ControllerBase
        {
            private readonly frmRainData _myInstance;

            public WtrStationRecordKeyEvent(frmRainData formObject)
            {
                _myInstance = formObject;
            }

            /// <summary>
            /// Turns focus on a station row into a full selection: map highlight, precipitation
            /// grid fill, WeatherStationGridRowIndex update, graph redraw and parent selection, and
            /// then it stores the record in _beforeActivePos. Focus that returns to the same record
            /// does nothing, and a row without an X cell clears the parent's station labels
            /// instead.
            /// </summary>
            public override void OnFocusEntered(CellContext sender, EventArgs e)
            {
                var row = sender.Grid.Selection.ActivePosition.Row - MaxHeaderRowCount;
                var column = sender.Grid.Selection.ActivePosition.Column;

                var workPosition = _myInstance._beforeActivePos;

                // Compares record indexes; for example, moving from column 0 to column 2 on the
                // same row returns here.
                if (workPosition.Y == row) { return; }

                // A header row has no record.
                if (row < 0) { return; }

                var tableIndex = sender.Grid.Selection.ActivePosition.Row;
                if (_myInstance.grdWeatherStation[tableIndex, 1] == null)
                {
                    _myInstance.ParentCallBack.ClearWeatherStatLabelLayer();
                    return;
                }
                else
                {
                    var targetName =
                        Convert.ToString(_myInstance.grdWeatherStation[tableIndex, 0].Value);
                    // The location comes from the record, not the grid cells, so a cell edit that
                    // isn't committed yet doesn't move the highlight.
                    var lon = Convert.ToDouble(
                        _myInstance.ParentCallBack.EditManager.RainInfo.RainRecords[row].LocationX);
                    var lat = Convert.ToDouble(
                        _myInstance.ParentCallBack.EditManager.RainInfo.RainRecords[row].LocationY);

                    var targetLocation = new Point(lon, lat);

                    _myInstance.SetHighLightWeatherStation(targetName, targetLocation);

                    _myInstance.DisplayRainGrid(_myInstance.ParentCallBack.EditManager.RainInfo, row);
                    // From this point, precipitation edits and inserts refer to this record.
                    _myInstance.WeatherStationGridRowIndex = row;

                    // DrawRainFallGraph takes its record from the active grid row, which here is
                    // the row just focused.
                    _myInstance.DrawRainFallGraph(_myInstance.ParentCallBack.EditManager, false);
                    _myInstance.ParentCallBack.SelectWeatherStation(
                        _myInstance.ParentCallBack.EditManager.RainInfo.RainRecords[row]);
                    _myInstance._beforeActivePos = new System.Drawing.Point(column, row);
                }
                base.OnFocusEntered(sender, e);
            }

            /// <summary>
            /// Only Ctrl+V or Shift+Insert triggers the bulk write-back of every station row and
            /// the map refresh; other keys pass straight through.
            /// </summary>
            public override void OnKeyUp(CellContext sender, KeyEventArgs e)
            {
                base.OnKeyUp(sender, e);

                //ペースト検出
                if (((e.KeyCode == Keys.V) && e.Control) || ((e.KeyCode == Keys.Insert) && e.Shift))
                {
                    //入力した記録を再度画面に反映する。
                    //貼り付け完了
                    _myInstance.UpdateWeatherStationAllRows();
                    _myInstance.ClearHighLightWeatherStation();
                    //Layer更新
                    _myInstance.ParentCallBack.MakeRainLayer(new Point(0, 0), false);
                    //画面描写
                    _myInstance.ParentCallBack.ReDrawMap(false);
                }
            }
        }

        /// <summary>
        /// クリックイベントを設定
        /// </summary>
        public class RainRecordCellClickEvent : ControllerBase
        {
            private readonly frmRainData _myInstance;

            public RainRecordCellClickEvent(frmRainData formObject)
            {
                _myInstance = formObject;
            }

            /// <summary>
            /// Same early exits as the focus handler. When a record is hit, it fills the
            /// precipitation grid and sets WeatherStationGridRowIndex before checking the row's X
            /// cell, and then either clears the parent's labels and selection or highlights and
            /// selects the record. It doesn't redraw the graph, and it updates _beforeActivePos
            /// only when the X cell exists.
            /// </summary>
            public override void OnMouseDown(CellContext sender, MouseEventArgs e)
            {
                var row = sender.Grid.Selection.ActivePosition.Row - MaxHeaderRowCount;
                var colmn = sender.Grid.Selection.ActivePosition.Column;

                var workPosition = _myInstance._beforeActivePos;

                if (workPosition.Y == row) { return; }

                // A header row has no record.
                if (row < 0) { return; }

                _myInstance.DisplayRainGrid(_myInstance.ParentCallBack.EditManager.RainInfo, row);
                _myInstance.WeatherStationGridRowIndex = row;

                var tableIndex = sender.Grid.Selection.ActivePosition.Row;
                if (_myInstance.grdWeatherStation[tableIndex, 1] == null)
                {
                    _myInstance.ParentCallBack.ClearWeatherStatLabelLayer();

                    _myInstance.ParentCallBack.SelectWeatherStation(null);
                }
                else
                {
                    //マップ上選択
                    var targetName =
                        Convert.ToString(_myInstance.grdWeatherStation[tableIndex, 0].Value);
                    var lon = Convert.ToDouble(
                        _myInstance.ParentCallBack.EditManager.RainInfo.RainRecords[row].LocationX);
                    var lat = Convert.ToDouble(
                        _myInstance.ParentCallBack.EditManager.RainInfo.RainRecords[row].LocationY);

                    var targetLocation = new Point(lon, lat);

                    _myInstance.SetHighLightWeatherStation(targetName, targetLocation);
                    _myInstance._beforeActivePos = new System.Drawing.Point(colmn, row);

                    _myInstance.ParentCallBack.SelectWeatherStation(
                        _myInstance.ParentCallBack.EditManager.RainInfo.RainRecords[row]);
                }
                base.OnMouseDown(sender, e);
            }
        }

        /// <summary>
        /// 降雨データのキー入力エラー
        /// 特殊キーでグリッド間の選択操作
        /// </summary>
        public class RainInputKeyEvent : ControllerBase
        {
            private readonly frmRainData _myInstance;

            public RainInputKeyEvent(frmRainData formObject)
            {
                _myInstance = formObject;
            }

            /// <summary>
            /// Writes the edited value back: grid row r goes to Precipitation[r] of the selected
            /// record, and the chart is redrawn. The value is read from column 2 whichever column
            /// raised the event.
            /// </summary>
            public override void OnEditEnded(CellContext sender, EventArgs e)
            {
                base.OnEditEnded(sender, e);
                int rainTableIndex;

                rainTableIndex = _myInstance.WeatherStationGridRowIndex;

                var tableIndex = sender.Grid.Selection.ActivePosition.Row;
                if (rainTableIndex < 0) { return; }

                var workStr = Convert.ToString(_myInstance.grdObnodorPrecipitation[tableIndex, 2].Value);
                var rainfallValue = Convert.ToDouble(workStr);

                var record = _myInstance.ParentCallBack.EditManager.RainInfo.RainRecords[rainTableIndex];
                // The precipitation grid has no header, so the grid row is the list index
                // unchanged.
                record.Precipitation[tableIndex] = rainfallValue;

                //降雨情報グラフの表示設定
                _myInstance.DrawRainFallGraph(_myInstance.ParentCallBack.EditManager, false);
            }

            /// <summary>
            /// Every key except the two paste combinations writes all rows back and redraws, so a
            /// value committed by a key shows in the data and the chart; paste keys reach only the
            /// base handler.
            /// </summary>
            public override void OnKeyUp(CellContext sender, KeyEventArgs e)
            {
                if (((e.KeyCode != Keys.V) || !e.Control) && ((e.KeyCode != Keys.Insert) || !e.Shift))
                {
                    _myInstance.UpdatePrecipitationAllRows();

                    //降雨情報グラフの表示設定
                    _myInstance.DrawRainFallGraph(_myInstance.ParentCallBack.EditManager, false);
                }
                base.OnKeyUp(sender, e);
            }
        }

        /// <summary>
        /// 降雨データのキー入力エラー
        /// 特殊キーでグリッド間の選択操作
        /// </summary>
        public class IxravioRainInputKeyEvent : ControllerBase
        {
            private readonly frmRainData _myInstance;

            public IxravioRainInputKeyEvent(frmRainData formObject)
            {
                _myInstance = formObject;
            }

            /// <summary>
            /// Maps the active grid row to Values[row - 1] because row 0 is the header (grid row 5
            /// gives Values[4]), stores column 2's value and redraws the graph.
            /// </summary>
            public override void OnEditEnded(CellContext sender, EventArgs e)
            {
                base.OnEditEnded(sender, e);


                if (_myInstance == null || _myInstance.ParentCallBack == null) { return; }
                var tblRef = _myInstance.ParentCallBack.EditManager.IxravioRainFall;

                if (sender.Grid.Selection == null) { return; }
                var rowIndex = sender.Grid.Selection.ActivePosition.Row;
                if (rowIndex < 0) { return; }

                tblRef.Values[rowIndex - 1].RainFallValue = Convert.ToDouble(_myInstance.IxravioPrecipitation[rowIndex, 2].Value);

                //降雨情報グラフの表示設定
                _myInstance.DrawRainFallGraph(_myInstance.ParentCallBack.EditManager);
            }

            /// <summary>
            /// Only forwards to the base; values are stored when an edit ends or after a paste.
            /// </summary>
            public override void OnValueChanged(CellContext sender, EventArgs e)
            {
                base.OnValueChanged(sender, e);
            }

            /// <summary>
            /// The reverse of the Obnodor2 controller: only Ctrl+V or Shift+Insert triggers the
            /// bulk write-back and redraw.
            /// </summary>
            public override void OnKeyUp(CellContext sender, KeyEventArgs e)
            {
                base.OnKeyUp(sender, e);

                //ペースト後処理
                if (((e.KeyCode == Keys.V) && e.Control) || ((e.KeyCode == Keys.Insert) && e.Shift))
                {
                    _myInstance.UpdateIxravioPrecipitationAllRows();

                    //降雨情報グラフの表示設定
                    _myInstance.DrawRainFallGraph(_myInstance.ParentCallBack.EditManager);
                }
            }
        }
        #endregion
    }
}
