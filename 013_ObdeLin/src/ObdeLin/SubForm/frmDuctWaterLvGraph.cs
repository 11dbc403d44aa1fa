/*
 * Draws a longitudinal profile of a run of pipes for one analysis time step and lets the user step
 * through the time steps, show or hide each line, switch the Y-axis scale break and copy the chart
 * as an image. InitGraph discards the designer's chart elements and builds a named chart area,
 * legend, title and five line series. SetDisplayData deep-copies the pipe data and time list and
 * fills the time combo box, and DrawGraph then plots one time index. DrawGraph must run after
 * InitGraph, because it fetches the area, title and series by the names InitGraph gives them. The
 * shown index is kept in _timeOrderIndex, and EventStopFlg stops DrawGraph from re-entering itself
 * when it updates the combo box selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RenvoZa;
using ObdeLin.Data;
using ObdeLin.Data.Graph;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DevExpress.XtraEditors;
using ObdeLin.Properties;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// Title:管路縦断表示グラフウインドウクラスです。
    /// </summary>
    /// <remarks>
    /// 管路縦断表示におけるグラフ表示画面のクラスを定義します。
    /// </remarks>
    public partial class frmDuctWaterLvGraph : frmGraphBaseSuccession
    {
        /// <summary>
        /// Names given to the chart area, legend and title built in InitGraph. DrawGraph and the
        /// scale break handler look the area and title up by these strings, so the names must match
        /// on both sides or the lookups fail.
        /// </summary>
        private const string DefnameChartName = "DefaultChart";
        private const string DefnameLegendName = "DefaultLegend";
        private const string DefnameTitleName = "ChartTitle";
        /// <summary>
        /// Series names used when InitGraph creates the five lines and again when DrawGraph and the
        /// check box handlers fetch them from the chart's Series collection.
        /// </summary>
        private const string GraphSeriesNameElevation = "SeriesName_Elevation";
        private const string GraphSeriesNamePipeTopElevation = "SeriesName_PipeTopElevation";
        private const string GraphSeriesNameDepth = "SeriesName_Depth";
        private const string GraphSeriesNamePipeBottomElevation = "SeriesName_PipeBottomElevation";
        private const string GraphSeriesNameDepthPond = "SeriesName_DepthPond";
        private const string GraphSeriesNameDuctLength = "SeriesName_DuctLength";

        #region フィールド変数

        /// <summary>
        /// Index of the time step on screen. InitGraph sets it to -1, DrawGraph stores the index it
        /// drew, and the step buttons work out their target from it. From -1 the next button goes
        /// to 0 and the previous button does nothing.
        /// </summary>
        private int _timeOrderIndex;

        #endregion

        #region コンストラクタ

        /// <summary>標準コンストラクタ</summary>
        /// <remarks>標準コンストラクタです。</remarks>
        public frmDuctWaterLvGraph()
        {
            // Builds the designer layout, which includes a chart with its own area, legend, title
            // and series. InitGraph later clears all of these and replaces them with the named
            // elements this class depends on.
            InitializeComponent();
        }
        #endregion

        #region プライベートプロパティ

        /// <summary>水位縦断図表示用リスト</summary>
        /// <remarks>水位縦断図表示用リストを取得、設定します。</remarks>
        private List<DuctLineWaterLvTable> DrawDuctData { get; set; }

        /// <summary>日時順リスト</summary>
        /// <remarks>解析日時順のリストです。。</remarks>
        private List<DateTime> TimeOrderList { get; set; }
        #endregion

        #region スーパークラスオーバライドメソッド

        /// <summary>初期処理用関数</summary>
        /// <remarks>リソースやデータの初期化を行います。</remarks>
        protected override void Init()
        {
            // The base initialisation runs first. Lists that already exist are emptied and reused
            // rather than replaced, so any other holder of a reference to them also sees them
            // empty.
            base.Init();
            //グラフ表示用データのクリアり
            if (DrawDuctData == null)
            {
                DrawDuctData = new List<DuctLineWaterLvTable>();
            }
            else
            {
                DrawDuctData.Clear();
            }
            //日別配列のクリア
            if (TimeOrderList == null)
            {
                TimeOrderList = new List<DateTime>();
            }
            else
            {
                TimeOrderList.Clear();
            }
        }

        /// <summary>グラフ初期化</summary>
        /// <remarks>グラフ表示時に使用するレコードの内容で初期化を行います。</remarks>
        public void InitGraph()
        {
            #region プロセス記述部

            /* グラフ要素の初期化 */

            try
            {
                // Layout is suspended while the chart is rebuilt and resumed in the finally block,
                // even if building a series throws.
                crtDuctGraph.SuspendLayout();

                // Removing the designer's series, areas and legends (and its title further below)
                // leaves the named elements as the only ones in the chart, so each lookup by name
                // finds the element built here.
                crtDuctGraph.Series.Clear();
                crtDuctGraph.ChartAreas.Clear();
                crtDuctGraph.Legends.Clear();

                //パラメータの初期化を行います。

                _timeOrderIndex = -1;   //日時の初期化

                //ChartAreaの初期化

                crtDuctGraph.ChartAreas.Clear();
                ChartArea acaChartArea = new ChartArea();
                acaChartArea.Name = DefnameChartName;
                // Axis labels keep a fixed 10-point font, are turned -90 degrees to read
                // vertically and are not staggered. Automatic fitting is off, so the chart does
                // not resize or re-angle them by itself.
                acaChartArea.AxisX.IsLabelAutoFit = false;
                acaChartArea.AxisX.LabelStyle.Font = new Font("MS UI Gothic", 10);
                acaChartArea.AxisX.LabelStyle.Angle = -90;
                acaChartArea.AxisX.LabelStyle.IsStaggered = false;
                // No margin is added at the ends of the X axis, so the profile starts at the left
                // edge at distance 0 instead of after a gap.
                acaChartArea.AxisX.IsMarginVisible = false;
                acaChartArea.AxisX.MajorGrid.Enabled = false;
                acaChartArea.AxisX.Title = "距離";

                // This Auto orientation is overwritten by the Horizontal setting a few lines
                // below. Together with the line break in the title, that setting stacks the
                // title's two characters upright beside the axis.
                acaChartArea.AxisY.TextOrientation = TextOrientation.Auto;
                acaChartArea.AxisX.MinorTickMark.Enabled = false;
                acaChartArea.AxisX.MajorTickMark.Enabled = false;
                acaChartArea.AxisY.MajorGrid.Enabled = false;
                acaChartArea.AxisY.Title = "標" + Environment.NewLine + "高";
                acaChartArea.AxisY.TextOrientation = TextOrientation.Horizontal;

                acaChartArea.BackGradientStyle = GradientStyle.TopBottom;
                acaChartArea.BackColor = Color.AliceBlue;
                acaChartArea.BackSecondaryColor = Color.White;

                this.crtDuctGraph.AntiAliasing = AntiAliasingStyles.All;
                crtDuctGraph.ChartAreas.Add(acaChartArea);

                // With the built-in palette off, the chart takes series colors from this list in
                // the order the series are added below. That gives brown for ground, black for
                // pipe top, light blue for computed water level, black again for pipe bottom and
                // blue for ponding.
                crtDuctGraph.Palette = ChartColorPalette.None;
                Color[] palletColors = new[]
                {
                    Color.FromArgb(204, 102, 0),
                    Color.FromArgb(0, 0, 0),
                    Color.FromArgb(0, 200, 255),
                    Color.FromArgb(0, 0, 0),
                    Color.FromArgb(0, 0, 255)
                };
                this.crtDuctGraph.PaletteCustomColors = palletColors;


                crtDuctGraph.Legends.Clear();
                // The legend uses the constant name so that every series below can point its
                // Legend property at it.
                Legend lgdLegend = new Legend(DefnameLegendName);
                crtDuctGraph.Legends.Add(lgdLegend);

                // Clearing the titles also removes the designer's title, so the one named
                // DefnameTitleName is the only title left. DrawGraph fills in its text.
                crtDuctGraph.Titles.Clear();
                Title ttlTitle = new Title();
                ttlTitle.Name = DefnameTitleName;
                ttlTitle.Font = new Font("MS UI Gothic", 11);
                crtDuctGraph.Titles.Add(ttlTitle);

                // All five series start with no points. DrawGraph fills each of them with two
                // points per pipe.
                crtDuctGraph.Series.Clear();
                Series sesSeriesElev = new Series(GraphSeriesNameElevation); //地盤高
                Series sesSeriesPipeTop = new Series(GraphSeriesNamePipeTopElevation); //管頂高
                Series sesSeriesDepth = new Series(GraphSeriesNameDepth); //計算水位
                Series sesSeriesPipeBottom = new Series(GraphSeriesNamePipeBottomElevation); //管底高
                Series sesSeriesDepthPond = new Series(GraphSeriesNameDepthPond); //湛水位

                sesSeriesElev.LegendText = "地盤高";
                sesSeriesElev.Legend = DefnameLegendName;
                sesSeriesElev.Palette = ChartColorPalette.None;
                sesSeriesElev.ChartType = SeriesChartType.Line;
                // X and Y are plain doubles and IsXValueIndexed is false, so points sit at their
                // real cumulative distance. Pipes of different lengths are therefore drawn to
                // scale rather than evenly spaced.
                sesSeriesElev.XValueType = ChartValueType.Double;
                sesSeriesElev.YValueType = ChartValueType.Double;
                // Each series is bound to the single chart area just added, by reading its name
                // back from the collection.
                sesSeriesElev.ChartArea = crtDuctGraph.ChartAreas[0].Name;
                sesSeriesElev.IsXValueIndexed = false;
                sesSeriesElev.YAxisType = AxisType.Primary;
                sesSeriesPipeTop.LegendText = "管頂高";
                sesSeriesPipeTop.Legend = DefnameLegendName;
                sesSeriesPipeTop.Palette = ChartColorPalette.None;
                sesSeriesPipeTop.ChartType = SeriesChartType.Line;
                sesSeriesPipeTop.XValueType = ChartValueType.Double;
                sesSeriesPipeTop.YValueType = ChartValueType.Double;
                sesSeriesPipeTop.ChartArea = crtDuctGraph.ChartAreas[0].Name;
                sesSeriesPipeTop.IsXValueIndexed = false;
                sesSeriesPipeTop.YAxisType = AxisType.Primary;
                sesSeriesDepth.LegendText = "計算水位";
                sesSeriesDepth.Legend = DefnameLegendName;
                sesSeriesDepth.Palette = ChartColorPalette.None;
                sesSeriesDepth.ChartType = SeriesChartType.Line;
                sesSeriesDepth.XValueType = ChartValueType.Double;
                sesSeriesDepth.YValueType = ChartValueType.Double;
                sesSeriesDepth.ChartArea = crtDuctGraph.ChartAreas[0].Name;
                sesSeriesDepth.IsXValueIndexed = false;
                sesSeriesDepth.YAxisType = AxisType.Primary;
                sesSeriesPipeBottom.LegendText = "管底高";
                sesSeriesPipeBottom.Legend = DefnameLegendName;
                sesSeriesPipeBottom.Palette = ChartColorPalette.None;
                sesSeriesPipeBottom.ChartType = SeriesChartType.Line;
                sesSeriesPipeBottom.XValueType = ChartValueType.Double;
                sesSeriesPipeBottom.YValueType = ChartValueType.Double;
                sesSeriesPipeBottom.ChartArea = crtDuctGraph.ChartAreas[0].Name;
                sesSeriesPipeBottom.IsXValueIndexed = false;
                sesSeriesPipeBottom.YAxisType = AxisType.Primary;
                // Pipe bottom is the only dashed line, which keeps it apart from the pipe top line
                // that shares its black palette color.
                sesSeriesPipeBottom.BorderDashStyle = ChartDashStyle.Dash;
                sesSeriesDepthPond.LegendText = "湛水位";
                sesSeriesDepthPond.Legend = DefnameLegendName;
                sesSeriesDepthPond.Palette = ChartColorPalette.None;
                sesSeriesDepthPond.ChartType = SeriesChartType.Line;
                sesSeriesDepthPond.XValueType = ChartValueType.Double;
                sesSeriesDepthPond.YValueType = ChartValueType.Double;
                sesSeriesDepthPond.ChartArea = crtDuctGraph.ChartAreas[0].Name;
                sesSeriesDepthPond.IsXValueIndexed = false;
                sesSeriesDepthPond.YAxisType = AxisType.Primary;

                // The order of these Add calls decides which palette color each series gets and
                // the order of the legend entries.
                crtDuctGraph.Series.Add(sesSeriesElev);
                crtDuctGraph.Series.Add(sesSeriesPipeTop);
                crtDuctGraph.Series.Add(sesSeriesDepth);
                crtDuctGraph.Series.Add(sesSeriesPipeBottom);
                crtDuctGraph.Series.Add(sesSeriesDepthPond);
            }
            finally
            {
                crtDuctGraph.ResumeLayout();
            }
            #endregion
        }
        /// <summary> クラス内データを格納する </summary>
        /// <param name="ductLineData">水位縦断図表示データへの参照</param>
        /// <param name="timeOrderList">グラフ表示日時配列「変更可」</param>
        /// <remarks> クラス内データを格納する</remarks>
        public void SetDisplayData(List<DuctLineWaterLvTable> ductLineData, List<DateTime> timeOrderList)
        {
            //水位縦断図出力用リストを作成
            //※参照渡しを期待して呼出される為、
            //　（通常の使用での）DrawDuctData を DucLineopDatatと参照先を一致させないよう
            //　深いコピーをおこなう。

            //グラフ表示用データは深いコピーで作成
            object obj = GlobalMethod.DeepClone(ductLineData);
            DrawDuctData = (List<DuctLineWaterLvTable>)obj;
            //日時リストも深いコピーで作成
            obj = GlobalMethod.DeepClone(timeOrderList);
            // The time list is replaced as a whole, so the list instance that Init cleared is
            // dropped rather than refilled.
            TimeOrderList = (List<DateTime>)obj;

            //日時を解析日時リストから作成
            try
            {
                cmbeTimeOrder.SuspendLayout();

                // Items are rebuilt from scratch, one per time in list order, so combo index i
                // names TimeOrderList[i]. DrawGraph uses that same index to pick Records[i] of
                // every pipe, so the code relies on the time list and each pipe's record list
                // sharing one order.
                cmbeTimeOrder.Properties.Items.Clear();
                for (int loopCnt = 0; loopCnt < TimeOrderList.Count; loopCnt++)
                {
                    // Times are shown down to the second, so two times less than a second apart
                    // produce identical entries.
                    string tmpStr = TimeOrderList[loopCnt].ToString("yyyy年MM月dd日 HH時mm分ss秒");

                    cmbeTimeOrder.Properties.Items.Add(tmpStr);
                }
            }
            finally
            {
                cmbeTimeOrder.ResumeLayout();
            }
        }

        /// <summary> 管路縦断グラフの表示  </summary>
        /// <param name="displayIndex">日時配列の表示位置</param>
        /// <remarks>
        /// 現在クラス内保持しているデータに基づき、管渠延長に基づく
        /// 縦断グラフを描きます。
        /// </remarks>
        public void DrawGraph(int displayIndex)
        {
            // EventStopFlg acts as a re-entrancy guard here. Setting cmbeTimeOrder.SelectedIndex
            // near the end raises SelectedIndexChanged, which calls DrawGraph again, and that
            // nested call returns at once instead of redrawing.
            if (EventStopFlg)
            {
                return;
            }

            try
            {
                // The flag is set before any drawing and cleared in the finally block. An
                // exception or the early return inside the loop therefore still leaves the form
                // able to draw again.
                EventStopFlg = true;
                crtDuctGraph.SuspendLayout();

                // isFirst only forces curDistance to 0 on the first pipe. Because curDistance
                // already starts at 0, the profile always begins at the origin.
                bool isFirst = true;     //最初の継時点かの判断
                double curDistance = 0;     //距離
                // addDistance stays 0 throughout, so end points and label ranges stop exactly at
                // the cumulative distance.
                double addDistance = 0;     //ラベルを被せるためのダミーパラメータ

                Series sesSeriesElev = this.crtDuctGraph.Series[GraphSeriesNameElevation]; //地盤高
                Series sesSeriesPipeTop = this.crtDuctGraph.Series[GraphSeriesNamePipeTopElevation]; //管頂高
                Series sesSeriesDepth = this.crtDuctGraph.Series[GraphSeriesNameDepth]; //計算水位
                Series sesSeriesPipeBottom = this.crtDuctGraph.Series[GraphSeriesNamePipeBottomElevation]; //管底高
                Series sesSeriesDepthPond = this.crtDuctGraph.Series[GraphSeriesNameDepthPond]; //湛水位

                //ラインを再生成
                sesSeriesElev.Points.Clear();
                sesSeriesPipeTop.Points.Clear();
                sesSeriesDepth.Points.Clear();
                sesSeriesPipeBottom.Points.Clear();
                sesSeriesDepthPond.Points.Clear();
                // The pipe labels are cleared along with the points. Without this, each redraw
                // would add another set of labels on top of the last.
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.CustomLabels.Clear();
                //各ラインにポイントを追加
                foreach (DuctLineWaterLvTable ductLine in DrawDuctData)
                {
                    // A pipe with fewer records than displayIndex ends the whole method here.
                    // Points already added for earlier pipes stay, and the scale break, title,
                    // axis reset and combo selection below are skipped. The finally block still
                    // resumes layout and clears the flag.
                    if (ductLine.Records.Count < displayIndex)
                    {
                        return;
                    }
                    DataPoint dataPntElev = new DataPoint();
                    DataPoint dataPntPipeTop = new DataPoint();
                    DataPoint dataPntDepth = new DataPoint();
                    DataPoint dataPntPipeBottom = new DataPoint();
                    DataPoint dataPntDepthPond = new DataPoint();
                    // When Records.Count equals displayIndex, the check above lets the pipe
                    // through but there is no record. Its water level and ponding points are then
                    // plotted at 0, while the elevation lines still come from the pipe itself.
                    DuctLineWaterLvRecord ductLineRecord = (ductLine.Records.Count > displayIndex
                        ? ductLine.Records[displayIndex]
                        : null);
                    double tmpAxisXMin;
                    double tmpAxisXMax;

                    //'始点側
                    //最初の始点時はcurDistanceは0
                    if (isFirst)
                    {
                        isFirst = false;
                        curDistance = 0;
                    }
                    dataPntElev.IsValueShownAsLabel = false;
                    // Start-side points sit at the running distance and take the upper manhole and
                    // upper pipe values. The time-dependent water level and ponding come from the
                    // chosen record.
                    dataPntElev.SetValueXY(curDistance, ductLine.UpperManHoleElevation);
                    sesSeriesElev.Points.Add(dataPntElev);
                    dataPntPipeTop.IsValueShownAsLabel = false;
                    dataPntPipeTop.SetValueXY(curDistance, ductLine.UpperDuctPipeTopElevation);
                    sesSeriesPipeTop.Points.Add(dataPntPipeTop);
                    dataPntDepth.IsValueShownAsLabel = false;
                    dataPntDepth.SetValueXY(curDistance, (ductLineRecord != null ? ductLineRecord.GraphUpperDepth : 0));
                    sesSeriesDepth.Points.Add(dataPntDepth);
                    dataPntPipeBottom.IsValueShownAsLabel = false;
                    dataPntPipeBottom.SetValueXY(curDistance, ductLine.UpperDuctBottomElevation);
                    sesSeriesPipeBottom.Points.Add(dataPntPipeBottom);
                    dataPntDepthPond.IsValueShownAsLabel = false;
                    dataPntDepthPond.SetValueXY(curDistance,
                        (ductLineRecord != null ? ductLineRecord.GraphUpperDepthPonding : 0));
                    sesSeriesDepthPond.Points.Add(dataPntDepthPond);
                    // Each pipe covers curDistance to curDistance + DuctLength. For lengths 12.5
                    // and 30, the first pipe spans 0 to 12.5 and the second 12.5 to 42.5. The
                    // shared X of 12.5 carries both the first pipe's end value and the second
                    // pipe's start value, so any difference between them shows as a vertical step.
                    tmpAxisXMin = curDistance;
                    curDistance += ductLine.DuctLength;
                    tmpAxisXMax = curDistance;

                    //'終点側
                    dataPntElev = new DataPoint();
                    dataPntElev.IsValueShownAsLabel = false;
                    // End-side points use the bottom manhole and bottom pipe values at the
                    // advanced distance.
                    dataPntElev.SetValueXY(curDistance + addDistance, ductLine.BottomManHoleElevation);
                    sesSeriesElev.Points.Add(dataPntElev);

                    dataPntPipeTop = new DataPoint();
                    dataPntPipeTop.IsValueShownAsLabel = false;
                    dataPntPipeTop.SetValueXY(curDistance + addDistance, ductLine.BottomDuctPipeTopElevation);
                    sesSeriesPipeTop.Points.Add(dataPntPipeTop);
                    dataPntDepth = new DataPoint();
                    dataPntDepth.IsValueShownAsLabel = false;
                    dataPntDepth.SetValueXY(curDistance + addDistance,
                        (ductLineRecord != null ? ductLineRecord.GraphBottomDepth : 0));
                    sesSeriesDepth.Points.Add(dataPntDepth);

                    dataPntPipeBottom = new DataPoint();
                    dataPntPipeBottom.IsValueShownAsLabel = false;
                    dataPntPipeBottom.SetValueXY(curDistance + addDistance, ductLine.BottomDuctBottomElevation);
                    sesSeriesPipeBottom.Points.Add(dataPntPipeBottom);

                    dataPntDepthPond = new DataPoint();
                    dataPntDepthPond.IsValueShownAsLabel = false;
                    dataPntDepthPond.SetValueXY(curDistance + addDistance,
                        (ductLineRecord != null ? ductLineRecord.GraphBottomDepthPonding : 0));
                    sesSeriesDepthPond.Points.Add(dataPntDepthPond);

                    // With drain ward number 3 and pipe number 7, the label reads 3-7 and spans
                    // that pipe's distance range.
                    string strNumLabel =
                        ductLine.DrainWardNumber.ToString() + "-" + ductLine.DuctNumber.ToString();
                    // One custom label per pipe spans that pipe's X range on label row 1 and shows
                    // "drain ward-pipe number". These labels are cleared and added again on every
                    // redraw.
                    crtDuctGraph.ChartAreas[DefnameChartName].AxisX.CustomLabels.Add(tmpAxisXMin, tmpAxisXMax + addDistance, strNumLabel, 1, LabelMarkStyle.LineSideMark);
                }

                //省略グラフの表示可否を設定
                var isUseBreak = chkeUseScaleBreak.Checked;
                // The scale break follows the check box on every redraw, and the check box handler
                // also switches it directly.
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScaleBreakStyle.Enabled = isUseBreak;
                //省略グラフの表示方法を設定
                //波線で表示
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScaleBreakStyle.BreakLineStyle = BreakLineStyle.Wave;
                //起点に近い方の下領域は折れ線２点の間隔
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScaleBreakStyle.Spacing = 2;
                //折れ線の幅
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScaleBreakStyle.LineWidth = 2;
                //省略記号の色
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScaleBreakStyle.LineColor = Color.Red;
                //どの程度の省略表示を行うか ※大きいほど、省略が少なくなる
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScaleBreakStyle.CollapsibleSpaceThreshold = 30;
                //y軸は基本0を起点とする
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.IsStartedFromZero = true;

                /* Titleへの値設定 */

                string strTitleString = "排水区：" + DrawDuctData[0].DrainWardNumber.ToString();
                // The title shows only the first pipe's drain ward number and is moved to the top
                // right. The title object is the one InitGraph added under DefnameTitleName.
                Title ttlDuctTitle = crtDuctGraph.Titles[DefnameTitleName];
                //タイトル文字を設定
                ttlDuctTitle.Text = strTitleString;
                //タイトル文字を右寄せにして表示
                ttlDuctTitle.Alignment = ContentAlignment.TopRight;


                //グラフエリアの再描画と最大限閲覧モードを実施する
                //カーソル 
                //カーソル範囲
                //ズーム
                //スクロール
                //スクロール位置
                //スクロールボタン群
                //スクロール有効無効
                //拡縮用背景色
                //ボタン塗り色
                //線の色

                crtDuctGraph.ChartAreas[DefnameChartName].CursorX.IsUserEnabled = true;
                // User cursors, range selection and a zoomable scale view on X let the user drag
                // across part of the profile to zoom in, then scroll along it.
                crtDuctGraph.ChartAreas[DefnameChartName].CursorX.IsUserSelectionEnabled = true;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.ScaleView.Zoomable = true;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.ScrollBar.IsPositionedInside = true;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.ScrollBar.Size = 15;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.All;
                // IsPositionedInside is set twice and the later false value wins, so the scroll
                // bar is drawn outside the plot area. The Y axis below does the same.
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.ScrollBar.IsPositionedInside = false;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.ScrollBar.BackColor = Color.LightGray;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.ScrollBar.ButtonColor = Color.Gray;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.ScrollBar.LineColor = Color.Black;


                // Y gets the same cursor, zoom and scroll bar setup as X, so elevation ranges can
                // be zoomed separately from distance.
                crtDuctGraph.ChartAreas[DefnameChartName].CursorY.IsUserEnabled = true;
                crtDuctGraph.ChartAreas[DefnameChartName].CursorY.IsUserSelectionEnabled = true;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScaleView.Zoomable = true;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScrollBar.IsPositionedInside = true;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScrollBar.Size = 15;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScrollBar.ButtonStyle = ScrollBarButtonStyles.All;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScrollBar.IsPositionedInside = false;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScrollBar.BackColor = Color.LightGray;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScrollBar.ButtonColor = Color.Gray;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScrollBar.LineColor = Color.Black;

                // Setting the limits back to NaN returns both axes to automatic scaling. Each time
                // step is then sized to its own data instead of keeping fixed limits left on the
                // axes.
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.Maximum = Double.NaN;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.Minimum = Double.NaN;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisX.RoundAxisValues();
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.Maximum = Double.NaN;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.Minimum = Double.NaN;
                crtDuctGraph.ChartAreas[DefnameChartName].AxisY.RoundAxisValues();


                //日時を管理する変数と画面にも反映
                _timeOrderIndex = displayIndex;
                // Keeping _timeOrderIndex and the combo selection equal to displayIndex lets the
                // step buttons move relative to the shown time. This assignment raises
                // SelectedIndexChanged, and the flag turns that call away.
                cmbeTimeOrder.SelectedIndex = displayIndex;
            }
            finally
            {
                crtDuctGraph.ResumeLayout();
                EventStopFlg = false;

            }
        }

        /// <summary>フォームロードイベントハンドラ</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>フォームロード時の処理を定義します。</remarks>
        private void frmDuctWaterLvGraph_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ダイアログ　最初へボタンイベントハンドラ
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">パラメータ</param>
        /// <remarks>日付移動ボタンのCLICK処理を定義します。</remarks>
        private void sbtnMoveFirst_Click(object sender, EventArgs e)
        {
            // Index 0 is drawn even when the time list is empty. A pipe with no records then
            // passes the count check and is plotted with water levels of 0.
            DrawGraph(0);
        }

        /// <summary>
        /// ダイアログ 1つ前へボタンイベントハンドラ
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">パラメータ</param>
        /// <remarks>日付移動ボタンのCLICK処理を定義します。</remarks>
        private void sbtnMovePrevious_Click(object sender, EventArgs e)
        {
            //上限が超える場合処理終了
            int nextValue = _timeOrderIndex - 1;
            // Stops at the first entry: from index 0 the target is -1 and nothing changes.
            if (nextValue < 0)
            {
                return;
            }
            //一つ前へ移動
            _timeOrderIndex = nextValue;
            DrawGraph(_timeOrderIndex);
        }

        /// <summary>
        /// ダイアログ　1つ後へボタンイベントハンドラ
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">パラメータ</param>
        /// <remarks>日付移動ボタンのCLICK処理を定義します。</remarks>
        private void sbtnMoveNext_Click(object sender, EventArgs e)
        {
            //下限を超える場合処理終了
            int nextValue = _timeOrderIndex + 1;
            // The combo item count is the upper bound. With 5 times, moving on from index 4 gives
            // 5, which is rejected.
            if (nextValue >= cmbeTimeOrder.Properties.Items.Count)
            {
                return;
            }
            //一つ後へ移動
            _timeOrderIndex = nextValue;
            DrawGraph(_timeOrderIndex);
        }

        /// <summary>
        /// ダイアログ　最後へボタンイベントハンドラ
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">パラメータ</param>
        /// <remarks>日付移動ボタンのCLICK処理を定義します。</remarks>
        private void sbtnMoveLast_Click(object sender, EventArgs e)
        {
            //下限を超える場合処理終了
            int nextValue = (cmbeTimeOrder.Properties.Items.Count) - 1;
            // An empty combo box gives -1 and the click is ignored. Otherwise the last index is
            // drawn, for example 4 when there are 5 times.
            if (nextValue < 0)
            {
                return;
            }
            //一つ後へ移動
            _timeOrderIndex = nextValue;
            DrawGraph(_timeOrderIndex);
        }

        /// <summary>日時選択変更時のイベントハンドラです。</summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">「空」のイベント引数</param>
        /// <remarks>日時選択変更時のイベントハンドラです。</remarks>
        private void cmbeTimeOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means nothing is selected, as after the items are cleared, so nothing is drawn.
            // Selections made by DrawGraph itself also arrive here, but its flag stops them.
            int tmpSelectedIndex = cmbeTimeOrder.SelectedIndex;
            if (tmpSelectedIndex > -1)
            {
                DrawGraph(tmpSelectedIndex);
            }
        }

        /// <summary>クリップボードへのコピーボタンイベントハンドラ</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        /// <remarks>クリップボードへのコピーボタン押下時</remarks>
        private void sbtnClipCopy_Click(object sender, EventArgs e)
        {
            // The chart is rendered as a BMP into memory, read back as a Bitmap and placed on the
            // clipboard, replacing whatever the Clear call just removed.
            var ms=new System.IO.MemoryStream();
            Clipboard.Clear();
            crtDuctGraph.SaveImage(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            var bitmap=new Bitmap(ms);
            Clipboard.SetDataObject(bitmap);
        }

        /// <summary>キャンセルボタンイベントハンドラ</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        /// <remarks>キャンセルボタン押下時</remarks>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            // The close button hands off to the base class's FormHide and does nothing else here.
            FormHide();
        }
        /// <summary>省略グラフ表示可否変更時のイベントハンドラです。</summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">「空」のイベント引数</param>
        /// <remarks>省略グラフ表示可否変更時のイベントハンドラです。</remarks>
        private void chkeUseScaleBreak_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Checked state turns the break on, so an indeterminate state counts as off.
            // The change applies at once, and DrawGraph reapplies the box's value on each redraw.
            bool isUseBreak = chkeUseScaleBreak.CheckState == CheckState.Checked;
            crtDuctGraph.ChartAreas[DefnameChartName].AxisY.ScaleBreakStyle.Enabled = isUseBreak;
        }

        /// <summary>地盤高表示可否変更時イベントハンドラ</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        /// <remarks>地盤高表示可否変更時</remarks>
        private void chkeShowElev_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isUseGraph = chkeShowElev.CheckState == CheckState.Checked;
                // Series.Enabled shows or hides the whole line while keeping its points. A later
                // DrawGraph refills the points without changing whether the line is visible.
                crtDuctGraph.Series[GraphSeriesNameElevation].Enabled = isUseGraph;
            }
            finally
            {
                // The chart is invalidated in finally so it repaints even if the lookup by name
                // throws.
                crtDuctGraph.Invalidate();
            }
        }

        /// <summary>管頂高表示可否変更時イベントハンドラ</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        /// <remarks>管頂高表示可否変更時</remarks>
        private void chkeShowPipeTopElv_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isUseGraph = chkeShowPipeTopElv.CheckState == CheckState.Checked;
                // Same pattern as the ground elevation box, applied to the pipe top line.
                crtDuctGraph.Series[GraphSeriesNamePipeTopElevation].Enabled = isUseGraph;
            }
            finally
            {
                crtDuctGraph.Invalidate();
            }
        }

        /// <summary>計算水位表示可否変更時イベントハンドラ</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        /// <remarks>計算水位表示可否変更時</remarks>
        private void chkeShowDepth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isUseGraph = chkeShowDepth.CheckState == CheckState.Checked;
                // Same pattern, applied to the computed water level line.
                crtDuctGraph.Series[GraphSeriesNameDepth].Enabled = isUseGraph;
            }
            finally
            {
                crtDuctGraph.Invalidate();
            }
        }

        /// <summary>管底高表示可否変更時イベントハンドラ</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        /// <remarks>管底高表示可否変更時</remarks>
        private void chkeShowPipeBottomElv_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isUseGraph = chkeShowPipeBottomElv.CheckState == CheckState.Checked;
                // Same pattern, applied to the dashed pipe bottom line.
                crtDuctGraph.Series[GraphSeriesNamePipeBottomElevation].Enabled = isUseGraph;
            }
            finally
            {
                crtDuctGraph.Invalidate();
            }
        }

        /// <summary>湛水位表示可否変更時イベントハンドラ</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        /// <remarks>湛水位表示可否変更時</remarks>
        private void chkeShowDepthPonding_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isUseGraph = chkeShowDepthPonding.CheckState == CheckState.Checked;
                // Same pattern, applied to the ponding line.
                crtDuctGraph.Series[GraphSeriesNameDepthPond].Enabled = isUseGraph;
            }
            finally
            {
                crtDuctGraph.Invalidate();
            }
        }
        #endregion

    }
}
