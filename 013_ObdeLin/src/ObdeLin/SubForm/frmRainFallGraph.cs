/*
 * Shows one station's rainfall as a scrollable column chart with HH:mm labels per point and a date
 * label under each day's block of points, for data held by a DataManager from either the Obnodor2
 * or the XIxravio engine. InitGraph must run before any drawing, since it creates the chart area
 * that DrawGraph looks up by name. CreateGraphData then takes the start time and interval from the
 * manager and fills the station combo box. A selection in the combo box calls DrawGraph. DrawGraph
 * copies that station's values into an indexed column series, works out day boundaries, and sets
 * the zoom and scrolling. EventStopFlg, from the base form, is raised whenever the code changes
 * the combo box itself, so DrawGraph returns at once instead of nesting a redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    public partial class frmRainFallGraph : frmGraphBaseSuccession
    {
        #region 定数

        /// <summary>
        /// Series names are fixed so DrawGraph can look a series up again after adding it, for
        /// example to set the Cylinder drawing style.
        /// </summary>
        private const string GraphSeriesNameIndividually = "WSNAME_Individually";
        private const string GraphSeriesNameTotal = "WSNAME_Total";
        /// <summary>
        /// The area created in InitGraph gets this name. DrawGraph indexes ChartAreas by it, so the
        /// lookup only resolves after InitGraph has replaced the designer's default area.
        /// </summary>
        private const string GraphchartAeraName = "ChartEnv";

        #endregion
        #region プロパティー

        /// <summary> データの開始日付 </summary>
        private DateTime _dataStartDate;

        /// <summary> データの時間間隔（分） </summary>
        private int _timeDistance;

        /// <summary> 編集管理クラス </summary>
        private DataManager _editManager;

        #endregion
        #region コンストラクター

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmRainFallGraph()
        {
            // InitializeComponent must run first so the controls exist before Init and the later
            // setup methods touch them.
            InitializeComponent();
            Init();
        }

        #endregion 

        #region オーバーライドメソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected override void Init()
        {
            base.Init();

            // MinValue means no start date is known yet; CreateGraphData returns false if the
            // manager still yields this value.
            _dataStartDate = DateTime.MinValue;
            // Ten minutes is only the default; CreateGraphData overwrites it from the manager for
            // both engines.
            _timeDistance = 10;
        }

        #region グラフイニシャライザ
        /// <summary>
        /// Replaces the designer's area, legend and series with one area named GraphchartAeraName
        /// and a disabled legend. The X axis puts one label and one tick at every index, offset to
        /// start at 1, which matches the 1-based positions of the indexed column series built in
        /// DrawGraph.
        /// </summary>
        public void InitGraph()
        {
            crtRainFall.Series.Clear();

            crtRainFall.ChartAreas.Clear();
            crtRainFall.Legends.Clear();
            {
                var chartArea = new ChartArea();

                //ー区間名文字部分ー
                chartArea.AxisX.IsLabelAutoFit = false;
                chartArea.AxisX.LabelStyle.Font = new Font("MS UI Gothic", 10.0f);
                // Vertical labels let one HH:mm text per point fit when the view shows 24 points.
                chartArea.AxisX.LabelStyle.Angle = -90;
                chartArea.AxisX.LabelStyle.IsStaggered = false;
                chartArea.AxisX.IsMarginVisible = false;
                chartArea.AxisX.LabelStyle.Interval = 1;
                chartArea.AxisX.LabelStyle.IntervalOffset = 1;
                chartArea.AxisX.MajorGrid.Enabled = false;
                chartArea.AxisX.MinorTickMark.Enabled = true;
                chartArea.AxisX.MinorTickMark.Interval = 1;
                chartArea.AxisX.MinorTickMark.IntervalOffset = 1;
                chartArea.AxisX.MajorTickMark.Enabled = true;
                chartArea.AxisX.MajorTickMark.Interval = 1;
                chartArea.AxisX.MajorTickMark.IntervalOffset = 1;

                //ーグラフの背景部分ー
                chartArea.BackGradientStyle = GradientStyle.TopBottom;
                chartArea.BackColor = Color.Thistle;
                chartArea.BackSecondaryColor = Color.White;
                crtRainFall.AntiAliasing = AntiAliasingStyles.All;

                chartArea.Name = GraphchartAeraName;

                crtRainFall.ChartAreas.Add(chartArea);
            }

            {
                //凡例はオフ
                var legend = new Legend();
                // The legend is added but switched off, so the fixed series names never show.
                legend.Enabled = false;

                crtRainFall.Legends.Add(legend);
            }
        }
        #endregion

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 初期化処理、表示データの編集
        /// </summary>
        /// <param name="editManagerObject"></param>
        public bool CreateGraphData(DataManager editManagerObject)
        {
            // Stored for later reads by CreateWeatherStationList and DrawGraph, so this method
            // must run before any station can be drawn.
            _editManager = editManagerObject;
            // Only the two engine kinds are handled; any other value throws
            // ArgumentOutOfRangeException after _editManager has already been replaced.
            switch (_editManager.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    _timeDistance = _editManager.InputOrderCount.TimeDistance;
                    _dataStartDate = _editManager.TimeDefinition.GetDataStartDate();
                    break;
                case AnalyzeEngine.XIxravio:
                    // The interval in minutes is taken from the classification; Ixravio data has a
                    // single series, so the station selector is hidden.
                    _timeDistance = IxravioRainFallIntervalClassification.ToIntValue(_editManager.IxravioDataInterval.IntervalRain);
                    _dataStartDate = _editManager.IxravioDataInterval.StartDateTime;
                    cmbWeatherStation.Visible = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Without a start date, the station list is not built and the caller gets false.
            if(_dataStartDate == DateTime.MinValue)
            {
                return false;
            }

            // Clearing and refilling the items can raise SelectedIndexChanged; with the flag set,
            // DrawGraph returns at once. No station is selected afterwards, so nothing is drawn
            // until an index is chosen.
            EventStopFlg = true;
            CreateWeatherStationList();

            EventStopFlg = false;

            return true;
        }

        /// <summary>
        /// 採用雨量観測所名リストの作成
        /// </summary>
        private void CreateWeatherStationList()
        {
            // try/finally keeps ResumeLayout paired with SuspendLayout even if reading the records
            // throws.
            try
            {
                cmbWeatherStation.SuspendLayout();

                cmbWeatherStation.Properties.Items.Clear();
                if (this._editManager.EngineClass == AnalyzeEngine.Obnodor2)
                {
                    // One entry per rain record in record order, so a combo index is also an index
                    // into RainRecords, which DrawGraph relies on.
                    foreach (RainDataRecord rainDataRecord in this._editManager.RainInfo.RainRecords)
                    {
                        cmbWeatherStation.Properties.Items.Add(rainDataRecord.WeatherStationName);
                    }
                }
                else
                {
                    // Ixravio data has one series only, so a single fixed entry keeps the index
                    // range check in DrawGraph valid for index 0.
                    cmbWeatherStation.Properties.Items.Add("Ixravio"); 
                }
            }
            finally
            {
                cmbWeatherStation.ResumeLayout();
            }
        }

        /// <summary>
        /// 降水量観測所のグラフを選択して表示
        /// </summary>
        /// <param name="displayIndex">降水量観測所のインデックス番号</param>
        public void DrawGraph(int displayIndex)
        {
            //ダイアログ起動直後なら抜ける
            if(EventStopFlg)
            {
                // Also reached from the SelectedIndex assignment further down, whose change event
                // calls back into this method while the flag is set.
                return;
            }

            //インデックス番号が負の値か、採用降水量観測所数以上であれば抜ける
            if(displayIndex < 0 || displayIndex >= cmbWeatherStation.Properties.Items.Count)
            {
                // An index of -1, as after the list is cleared, draws nothing and leaves the chart
                // as it was.
                return;
            }

            int dataCount;
            switch (_editManager.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    // For Obnodor2 this counts stations. A station with no precipitation values
                    // has nothing to draw: the chart is emptied and the station list stays usable.
                    dataCount = _editManager.RainInfo.RainRecords.Count;
                    if (_editManager.RainInfo.RainRecords[displayIndex].Precipitation.Count == 0)
                    {
                        crtRainFall.Series.Clear();
                        return;
                    }
                    break;
                case AnalyzeEngine.XIxravio:
                    dataCount = _editManager.IxravioRainFall.Values.Count;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // With a zero count every control on the form is disabled and nothing is drawn.
            if(dataCount == 0)
            {
                sbtnClipCopy.Enabled = false;
                chkeShowValue.Enabled = false;
                cmbWeatherStation.Enabled = false;
                crtRainFall.Enabled = false;
                return;
            }

            // Raised before SelectedIndex is set so the resulting event does not start a second
            // draw; finally clears it again.
            EventStopFlg = true;
            cmbWeatherStation.SelectedIndex = displayIndex;

            try
            {
                crtRainFall.SuspendLayout();

                //グラフの削除
                crtRainFall.Series.Clear();

                //各観測点共通で使う変数宣言と初期値代入
                int dataIndex = 0;
                string timeWS;

                //各観測所データ用時系列オブジェクトおよび、属性値等の設定
                //名称は　"WSNAME_Individually"　固定
                var seriesWsIndividually = new Series(GraphSeriesNameIndividually);

                //各観測所データ用時系列オブジェクトの値の追加
                DataPoint dataPoint;

                //グラフ折れ線用オブジェクトおよび、属性値等の設定
                //名称は　"WSNAME_Total"　固定
                var seriesTotalWorkSheet = new Series(GraphSeriesNameTotal);

                //グラフ折れ線用オブジェクトの値の追加
                DateTime dateOnePrevious = new DateTime(_dataStartDate.Year, _dataStartDate.Month, _dataStartDate.Day, _dataStartDate.Hour, _dataStartDate.Minute, _dataStartDate.Second);


                // Each entry holds a day that ended and the 1-based position of the first point
                // after it; the last entry holds the final day and the point count. Example: start
                // 23:40, 10 minutes, 5 values gives times 23:40, 23:50, 00:00, 00:10, 00:20 and
                // entries (first day, 3) then (second day, 5).
                var dateEndList = new List<DateEndList>();


                seriesTotalWorkSheet.ChartType = SeriesChartType.Spline;
                seriesTotalWorkSheet.Color = Color.Orange;
                seriesTotalWorkSheet.MarkerStyle = MarkerStyle.Diamond;
                seriesTotalWorkSheet.MarkerSize = 7;
                seriesWsIndividually.ChartType = SeriesChartType.Column;
                // String X values with IsXValueIndexed place points at positions 1, 2, 3… in the
                // order added, so the HH:mm text is only a label and equal times on different days
                // do not collide.
                seriesWsIndividually.XValueType = ChartValueType.String;
                seriesWsIndividually.IsXValueIndexed = true;
                seriesWsIndividually.Color = Color.DodgerBlue;

                DateEndList dateEndData;
                List<double> precipitatin = new List<double>();

                //--{雨量データ格納}
                switch (_editManager.EngineClass)
                {
                    case AnalyzeEngine.Obnodor2:
                        RainDataRecord rainDataRecord = _editManager.RainInfo.RainRecords[displayIndex];

                        // Copied into a local list so the Y axis maximum below is found the same
                        // way for both engines.
                        precipitatin.AddRange(rainDataRecord.Precipitation);

                        break;
                    case AnalyzeEngine.XIxravio:
                        IxravioRainFall ixravioRainFall = _editManager.IxravioRainFall;
                        precipitatin.AddRange(ixravioRainFall.Values.Select(rainValue => rainValue.RainFallValue));
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }


                List<double> pListTotalWorkSheet;

                pListTotalWorkSheet = new List<double>();

                switch (_editManager.EngineClass)
                {
                    case AnalyzeEngine.Obnodor2:
                        foreach (var data in precipitatin)
                        {
                            pListTotalWorkSheet.Add(data);

                            //--{列挙オブジェクト抽出値をグラフ追加}
                            dataPoint = new DataPoint();
                            // Obnodor2 times are derived as start plus index times interval, e.g.
                            // index 6 at 10 minutes is 60 minutes after the start.
                            DateTime date = _dataStartDate.AddMinutes(_timeDistance*dataIndex);

                            // Month*100+Day turns a date into one number, for example the 3rd of
                            // month 12 gives 1203, so a change of day or month is detected while
                            // the time of day is ignored.
                            if((date.Month*100 + date.Day) != (dateOnePrevious.Month*100 + dateOnePrevious.Day))
                            {
                                // dataIndex is still the 0-based index of the current point, so
                                // dataIndex + 1 is its 1-based chart position: the first point of
                                // the new day.
                                dateEndData = new DateEndList
                                                  {
                                                      dataDateTime = new DateTime(dateOnePrevious.Year, dateOnePrevious.Month, dateOnePrevious.Day),
                                                      startIndex = dataIndex + 1
                                                  };
                                dateEndList.Add(dateEndData);

                                // From here on, dateOnePrevious holds midnight of the current day
                                // rather than the start time.
                                dateOnePrevious = new DateTime(date.Year, date.Month, date.Day);
                            }

                            //--{WS用時系列オブジェクトの値を追加}
                            timeWS = date.ToString("HH:mm");
                            dataIndex++;

                            dataPoint.IsValueShownAsLabel = false;
                            dataPoint.SetValueXY(timeWS, data);
                            seriesWsIndividually.Points.Add(dataPoint);
                        }

                        //WSのループが終了したとき
                        dateEndData = new DateEndList
                                          {
                                              dataDateTime = new DateTime(dateOnePrevious.Year, dateOnePrevious.Month, dateOnePrevious.Day),
                                              startIndex = dataIndex
                                          };
                        // The closing entry's startIndex equals the number of points, which
                        // becomes the end of the last date label.
                        dateEndList.Add(dateEndData);
                        break;
                    case AnalyzeEngine.XIxravio:

                        foreach (var data in _editManager.IxravioRainFall.Values)
                        {
                            pListTotalWorkSheet.Add(data.RainFallValue);

                            //--{列挙オブジェクト抽出値をグラフ追加}
                            dataPoint = new DataPoint();
                            // Ixravio times come from each observation, not from start plus index
                            // times interval.
                            var date = data.ObservationDateTime;

                            if (date != dateOnePrevious)
                            {
                                dateEndData = new DateEndList
                                                  {
                                                      dataDateTime = new DateTime(dateOnePrevious.Year, dateOnePrevious.Month, dateOnePrevious.Day),
                                                      startIndex = dataIndex + 1
                                                  };
                                dateEndList.Add(dateEndData);

                                dateOnePrevious = new DateTime(date.Year, date.Month, date.Day);
                            }

                            //--{WS用時系列オブジェクトの値を追加}
                            timeWS = date.ToString("HH:mm");
                            dataIndex++;

                            dataPoint.IsValueShownAsLabel = false;
                            dataPoint.SetValueXY(timeWS, data.RainFallValue);
                            seriesWsIndividually.Points.Add(dataPoint);
                        }

                        //WSのループが終了したとき
                        {
                            dateEndData = new DateEndList
                            {
                                dataDateTime = new DateTime(dateOnePrevious.Year, dateOnePrevious.Month, dateOnePrevious.Day),
                                startIndex = dataIndex
                            };

                            dateEndList.Add(dateEndData);
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                //各観測点のデータを表示するための名称のつけたシリーズデータをグラフ表示情報にを追加
                crtRainFall.Series.Add(seriesWsIndividually);

                //グラフ折れ線部分のGraphオブジェクトをグラフ表示情報に追加
                crtRainFall.Series.Add(seriesTotalWorkSheet);

                //観測点系列データに描画先の指定のための名称、設定値を代入
                seriesWsIndividually.ChartArea = crtRainFall.ChartAreas[GraphchartAeraName].Name;

                // The column series' custom DrawingStyle attribute makes the bars draw as
                // cylinders; it is reached through the fixed series name.
                crtRainFall.Series[GraphSeriesNameIndividually]["DrawingStyle"] = "Cylinder";

                //キャラクターエリア定義
                ChartArea chartArea = crtRainFall.ChartAreas[0];

                chartArea.AxisX.CustomLabels.Clear();

                //月日境界の表示用の線
                //--{時刻カウント用}
                int startIndex = 1;
                int endIndex = 1;
                DateTime dateLast;

                //--{カウント用時刻}
                dateLast = dateEndList[0].dataDateTime;

                // endIndex follows the recorded point index of each entry, and a label from
                // startIndex to endIndex is added only when the date changes; the axis is indexed
                // from 1 because IsXValueIndexed is set.
                foreach (DateEndList dateData in dateEndList)
                {
                    //--{カスタムラベルの追加}
                    if(dateLast != dateData.dataDateTime)
                    {
                        // Tracing the example entries gives a label for the first day spanning
                        // positions 1 to 3. After the loop, a second label spans positions 3 to 5
                        // for the second day. Each label is drawn in row 1 with a side mark under
                        // its block of time labels.
                        chartArea.AxisX.CustomLabels.Add(startIndex, endIndex, dateLast.ToString("yyyy/MM/dd"), 1, LabelMarkStyle.LineSideMark);
                        startIndex = endIndex;
                        dateLast = dateData.dataDateTime;
                    }
                    endIndex = dateData.startIndex;
                }
                //--{最後の1データ分は足りないのでプログラムで足す}
                chartArea.AxisX.CustomLabels.Add(startIndex, endIndex, dateLast.ToString("yyyy/MM/dd"), 1, LabelMarkStyle.LineSideMark);


                //X軸目盛倍率を選んだグラフによって変える
                int displayDataCount;
                switch (_editManager.EngineClass)
                {
                    case AnalyzeEngine.Obnodor2:
                        displayDataCount = _editManager.RainInfo.RainRecords[displayIndex].Precipitation.Count;
                        break;
                    case AnalyzeEngine.XIxravio:
                        displayDataCount = _editManager.IxravioRainFall.Values.Count;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Caps the first view at 24 points. For example, 144 ten-minute values open on the
                // first four hours, and the rest is reached by scrolling.
                if(displayDataCount > 24)
                {
                    displayDataCount = 24;
                }

                //--{最大値を取得する}
                //--{Y方向のMax表示値}
                ChartArea pChartArea = crtRainFall.ChartAreas[GraphchartAeraName];

                // Both engines reach this line with at least one value, because empty data
                // returned earlier, so First has an element.
                double maxValue = precipitatin.OrderByDescending(t => t).First();
                // Adds 5% headroom, for example 20 gives 21. A maximum of 0 or less sets NaN,
                // which leaves the axis maximum to the chart.
                pChartArea.AxisY.Maximum = maxValue > 0 ? maxValue * 1.05 : double.NaN;

                //グラフ左に表示する最大24データ分を指定してズームする
                pChartArea.AxisX.ScaleView.Zoom(1, displayDataCount);

                //スクロールバーの速度を設定（最小は2になるらしい）
                pChartArea.AxisX.ScaleView.SmallScrollMinSize = 2;
                // NaN lets the chart pick the small scroll step, kept no smaller than the minimum
                // of 2 set above.
                pChartArea.AxisX.ScaleView.SmallScrollSize = double.NaN;
                pChartArea.AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Auto;

                // User cursor and selection let a drag across the X axis pick a range to zoom
                // into, on top of the initial 24-point view.
                pChartArea.CursorX.IsUserEnabled = true;
                pChartArea.CursorX.IsUserSelectionEnabled = true;
                pChartArea.AxisX.ScaleView.Zoomable = true;
                pChartArea.AxisX.ScrollBar.IsPositionedInside = true;
                pChartArea.AxisX.ScrollBar.Size = 15;
                pChartArea.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.All;
                // With false, the scroll bar is drawn below the plot area rather than over the
                // columns.
                pChartArea.AxisX.ScrollBar.IsPositionedInside = false;

                pChartArea.AxisX.ScrollBar.BackColor = Color.LightGray;
                pChartArea.AxisX.ScrollBar.ButtonColor = Color.Gray;
                pChartArea.AxisX.ScrollBar.LineColor = Color.Black;
            }
            finally
            {
                crtRainFall.ResumeLayout();

                // Cleared in finally so an exception while building the chart does not leave
                // DrawGraph ignoring every later selection.
                EventStopFlg = false;
            }
        }
        #endregion

        #region イベント処理
        private void sbtnClipCopy_Click(object sender, EventArgs e)
        {
            // Renders the chart as currently shown, including zoom and scroll position, to a
            // bitmap in memory and puts that bitmap on the clipboard.
            var stream = new MemoryStream();
            Clipboard.Clear();
            crtRainFall.SaveImage(stream, ImageFormat.Bmp);
            var bitmap = new Bitmap(stream);
            Clipboard.SetDataObject(bitmap);
        }

        private void cmbWeatherStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectIndex = cmbWeatherStation.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, which DrawGraph ignores through its
            // range check.
            DrawGraph(selectIndex);
        }

        private void chkeShowValue_Click(object sender, EventArgs e)
        {
        }

        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            FormHide();
        }
        #endregion
    }
}
