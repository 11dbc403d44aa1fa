/*
 * Edits the sewer-calculation parameters held in DataManager.SewerCalcParam: one grid row per
 * drainage ward, plus a set of shared numeric fields. The constructor builds a one-row,
 * five-column header. DisplayData then refreshes or rebuilds the ward list from the manhole and
 * duct-line data, fills one row per ward and copies the scalar values into the text boxes, keeping
 * EventStopFlg raised while it works. The base-flow radio group decides two things: whether grid
 * column 4 holds an editable per-ward flow or a "-" placeholder, and whether the unit-area panel
 * is shown. On OK, ValidateData checks the text boxes, UpdateFields rebuilds DrainageWardInfo from
 * the grid rows in the order DisplayData wrote them, and the form hides only when that succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;
using DevAge.Drawing;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using ObdeLin.Data;
using ObdeLin;



namespace ObdeLin.SubForm
{
    /// <summary>
    /// 表示モード
    /// </summary>
    enum editMode
    {
        /// <summary>
        /// Listed in the same order as the two items of radgRuleFlowQuantity: 0 is the per-ward
        /// base flow and 1 is one rule for all wards.
        /// </summary>
        排水区別 = 0,
        全排水区一定 = 1,
    }

    /// <summary>
    /// 排水区単位の流量を入力するためのフォーム
    /// </summary>
    public partial class frmSewerCalcParam : frmBaseSuccession
    {
        /// <summary>
        /// Five grid columns: serial number, duct-line count, manhole count, planned rainfall and
        /// base flow. InitHeader fills exactly this many header cells.
        /// </summary>
        const int csMaxHeaderColCount = 5;
        /// <summary>
        /// Row 0 is the header, so ward data always starts at row index 1, and every remove or
        /// insert below offsets by this count.
        /// </summary>
        const int csMaxHeaderRowCount = 1;

        const int csMinCellWidth      = 70;

        /// <summary>
        /// 親画面へのリファレンス
        /// </summary>
        private frmMain ParentCallBack { get; set; }

        public frmSewerCalcParam(frmMain parentInstance)
        {
            InitializeComponent();
            // Both the base-class ParentInstance and the local ParentCallBack point at the main
            // form. ParentCallBack supplies AppConfig defaults and the EditManager that OK writes
            // into.
            this.ParentInstance = parentInstance;
            this.ParentCallBack = parentInstance;

            // Must follow InitializeComponent, because InitHeader works on
            // grdDrainageDistinctionEdit, which the designer code creates.
            this.InitGrid();

            // Default index until DisplayData replaces it with the stored MultiFilter value.
            this.cmbeMultiFilter.SelectedIndex = 0;
        }

        /// <summary>
        /// グリッドを初期化
        /// </summary>
        protected override void InitHeader()
        {
            //ヘッダー部分のスタイル
            SourceGrid.Cells.Views.Cell hccStyle = new SourceGrid.Cells.Views.Cell();
            // One view object shared by all five header cells, so changing it restyles the whole
            // header row.
            hccStyle.ElementsDrawMode = ElementsDrawMode.Align;
            hccStyle.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            hccStyle.BackColor     = SystemColors.Control;
            hccStyle.ForeColor     = Color.Black;

            // Despite its name, iRow is the column index. SourceGrid indexes as [row, col], so the
            // five headers go to row 0, columns 0 to 4, taken from RowHeader1[0] to RowHeader1[4].
            int iRow = 0;
            try
            {
                //描画停止
                this.grdDrainageDistinctionEdit.SuspendLayout();

                //選択されたら表示する場所を指定
                this.grdDrainageDistinctionEdit.Rows.Clear();

                //グリッドの列数を指定
                this.grdDrainageDistinctionEdit.ColumnsCount = csMaxHeaderColCount;

                //ヘッダー行を追加して見出しを1列づつ設定していく

                this.grdDrainageDistinctionEdit.Rows.InsertRange(0, csMaxHeaderRowCount);
                this.grdDrainageDistinctionEdit[0, iRow] = new Header(SewerCalcParamTable.RowHeader1[0]);
                this.grdDrainageDistinctionEdit[0, iRow].View = hccStyle;
                iRow++;
                this.grdDrainageDistinctionEdit[0, iRow] = new Header(SewerCalcParamTable.RowHeader1[1]);
                this.grdDrainageDistinctionEdit[0, iRow].View = hccStyle;
                iRow++;
                this.grdDrainageDistinctionEdit[0, iRow] = new Header(SewerCalcParamTable.RowHeader1[2]);
                this.grdDrainageDistinctionEdit[0, iRow].View = hccStyle;
                iRow++;
                this.grdDrainageDistinctionEdit[0, iRow] = new Header(SewerCalcParamTable.RowHeader1[3]);
                this.grdDrainageDistinctionEdit[0, iRow].View = hccStyle;
                iRow++;
                this.grdDrainageDistinctionEdit[0, iRow] = new Header(SewerCalcParamTable.RowHeader1[4]);
                this.grdDrainageDistinctionEdit[0, iRow].View = hccStyle;
                iRow++;

                //ここでグリッドサイズの再計算
                this.grdDrainageDistinctionEdit.AutoSizeCells();

                //ヘッダーはリサイズできないようにする
                this.grdDrainageDistinctionEdit.AutoScroll = false;
                // The cast works because every cell in row 0 was created above as a Header, and
                // turning off ResizeEnabled locks each column's header.
                for (int i = 0; i < csMaxHeaderColCount; i++)
                {
                    Header headercell = (Header)this.grdDrainageDistinctionEdit[0, i];
                    headercell.ResizeEnabled = false;
                }
            }
            finally
            {
                //描画再開
                this.grdDrainageDistinctionEdit.ResumeLayout();

            }
        }

        /// <summary>
        /// グリッドに行を追加
        /// </summary>
        /// <param name="AddRowCount">追加する行数</param>
        /// <param name="ClearRows">元々の行を消去してから追加するとき</param>
        public void InsertRow(int AddRowCount, bool ClearRows)
        {
            try
            {
                int iStart = 0;
                int iEnd = 0;

                //グリッド描画を一旦中止する
                this.grdDrainageDistinctionEdit.SuspendLayout();

                SourceGrid.Cells.Views.Cell cell = new SourceGrid.Cells.Views.Cell();
                cell.BackColor = Color.White;
                cell.ForeColor = Color.Black;
                cell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

                // With ClearRows, all data rows are removed and new rows span indexes 1 to
                // AddRowCount-1; for example, AddRowCount 4 yields rows 1, 2 and 3. Otherwise rows
                // are appended after the last one: with RowsCount 3 and AddRowCount 2, they become
                // rows 3 and 4.
                if (ClearRows)
                {
                    iStart = 1; //ヘッダー部は残すため1から開始
                    iEnd = AddRowCount;

                    this.grdDrainageDistinctionEdit.Rows.RemoveRange(csMaxHeaderRowCount, this.grdDrainageDistinctionEdit.RowsCount - csMaxHeaderRowCount);
                }
                else
                {
                    iStart = this.grdDrainageDistinctionEdit.RowsCount;
                    iEnd = iStart + AddRowCount;
                }

                // Inserts only for a positive count. AddRowCount 0, or 1 in clear mode, adds
                // nothing and the loop below does not run.
                if (iEnd > iStart) this.grdDrainageDistinctionEdit.Rows.InsertRange(iStart, iEnd - iStart);

                // Only column 0 of each new row is filled, because iCol is reset to 0 on every
                // pass. Each such cell is typed Double, starts at 0.0 and shares the single view
                // `cell`.
                for (int iRow = iStart; iRow < iEnd; iRow++)
                {
                    int iCol = 0;
                    this.grdDrainageDistinctionEdit[iRow, iCol] = new Cell("", typeof(Double));
                    this.grdDrainageDistinctionEdit[iRow, iCol].View = cell;
                    this.grdDrainageDistinctionEdit[iRow, iCol].Value = 0.0;
                    iCol++;
                }

                this.grdDrainageDistinctionEdit.MinimumWidth = 70;
            }
            finally
            {
                //グリッド描画を再開する
                this.grdDrainageDistinctionEdit.ResumeLayout();
            }
        }

        /// <summary>
        /// 表示処理
        /// </summary>
        /// <param name="dataRootClass">Nilimデータ管理クラス</param>
        public override void DisplayData(DataManager dataRootClass)
        {

            SewerCalcParamTable sewerCalcParam = dataRootClass.SewerCalcParam;

            //整数入力用
            TextBoxNumeric ctxNum = new TextBoxNumeric(typeof(int));
            // One integer editor shared by columns 0 to 2 of every ward row, formatted with no
            // decimals.
            ctxNum.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(int), "#####0");
            ctxNum.EnableEdit = true;


            //計算結果の降雨量用　小数点以下5桁表示（それでも全然細かい）
            TextBoxNumeric ctxNumDouble5 = new TextBoxNumeric(typeof(double));
            ctxNumDouble5.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(double), "###0.00000");
            ctxNumDouble5.EnableEdit = true;

            //基底流量用　小数点以下5桁表示
            TextBoxNumeric ctxNumDoubleByDay = new TextBoxNumeric(typeof(double));
            // A separate editor instance with the same format, used only for the per-ward
            // base-flow cells in column 4.
            ctxNumDoubleByDay.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(double), "###0.00000");
            ctxNumDoubleByDay.EnableEdit = true;


            // View for the editable rainfall column: window background and right-aligned text.
            SourceGrid.Cells.Views.Cell hccLightYelStyle_Edit = new SourceGrid.Cells.Views.Cell();
            hccLightYelStyle_Edit.ElementsDrawMode = ElementsDrawMode.Align;
            hccLightYelStyle_Edit.BackColor = SystemColors.Window;
            hccLightYelStyle_Edit.ForeColor = Color.Black;
            hccLightYelStyle_Edit.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            //排水区が個別に基底流量を持つタイプのセルのスタイル
            SourceGrid.Cells.Views.Cell hccWhiteStyle = new SourceGrid.Cells.Views.Cell();
            hccWhiteStyle.ElementsDrawMode = ElementsDrawMode.Align;
            hccWhiteStyle.BackColor = SystemColors.Window;
            hccWhiteStyle.ForeColor = Color.Black;
            hccWhiteStyle.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            //排水区が全排水区に一定の基底流量を持つタイプのセルのスタイル
            SourceGrid.Cells.Views.Cell hccLightGrnStyle = new SourceGrid.Cells.Views.Cell();
            // View for the read-only count columns 0 to 2.
            // radgRuleFlowQuantity_SelectedIndexChanged uses the same RGB value for column 4 in
            // mode 1.
            hccLightGrnStyle.ElementsDrawMode = ElementsDrawMode.Align;
            hccLightGrnStyle.BackColor = Color.FromArgb(230, 222, 203);
            hccLightGrnStyle.ForeColor = Color.Black;
            hccLightGrnStyle.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            try
            {
                // Raised for the whole refresh, so sbtnUpdate_Click refuses to save meanwhile; the
                // finally block lowers it even if filling fails. The radio handler does not check
                // this flag and still runs when the selection is set below.
                this.EventStopFlg = true;

                //控えがない場合、または排水区数が変わっている場合
                bool bRebuild = false;
                // The ward list is rebuilt when none exists or its size no longer matches the
                // manhole data's ward count. For example, 5 stored wards against 6 in the manhole
                // data means rebuilding, which replaces the per-ward rainfall and base-flow values
                // with whatever MakeDrainageWardData produces.
                if (sewerCalcParam.DrainageWardInfo == null)
                {
                    bRebuild = true;
                }
                else if (sewerCalcParam.DrainageWardInfo.Count != dataRootClass.ManHoleData.GetDrainWardCount())
                {
                    bRebuild = true;
                }

                if (bRebuild)
                {
                    //排水区情報を初期化
                    sewerCalcParam.MakeDrainageWardData(dataRootClass.ManHoleData, dataRootClass.DuctLine);

                    //設定データが適用されていなかった場合
                    dataRootClass.SewerCalcParam.RelaxationCoefficient = Convert.ToDouble(ParentCallBack.AppConfig.RelaxationCoefficient);
                    // Convergence tolerance and wave speed are reset from AppConfig only on a
                    // rebuild, so values the user saved earlier survive while the ward count stays
                    // the same.
                    dataRootClass.SewerCalcParam.ConvergenceTolerance = Convert.ToDouble(ParentCallBack.AppConfig.ConvergenceTolerance);
                    dataRootClass.SewerCalcParam.WaveSpeed = Convert.ToDouble(ParentCallBack.AppConfig.WaveSpeed);
                }
                else
                {
                    //控えが存在する場合は、管路、人孔の更新をする
                    foreach (SewerDrainageWardInfo inf in sewerCalcParam.DrainageWardInfo)
                    {
                        // With an up-to-date ward list, only the counts are refreshed, looked up
                        // by ward number; rainfall and base flow stay as stored.
                        inf.ManHoleCount = dataRootClass.ManHoleData.GetDrainWardManHoleCount(inf.DrainWardNumber);
                        inf.DuctLineCount = dataRootClass.DuctLine.GetDrainWardDuctLineCount(inf.DrainWardNumber);
                    }
                }

                //画面の排水区数を表示
                sewerCalcParam.DrainageWardCount = sewerCalcParam.DrainageWardInfo.Count;
                // DrainageWardCount is set from the list size first, so the read-only box always
                // agrees with the rows drawn below.
                this.txeDrainageWardCount.Text = sewerCalcParam.DrainageWardCount.ToString();

                //排水区情報配列の数を取得
                int iWardCount = sewerCalcParam.DrainageWardInfo.Count;

                //排水区ごとの個別入力テーブルの行
                int iRows = grdDrainageDistinctionEdit.RowsCount - 1;
                // Drops every data row but keeps the header at row 0; a header-only grid gives
                // iRows 0 and nothing is removed.
                if (iRows > 0) this.grdDrainageDistinctionEdit.Rows.RemoveRange(csMaxHeaderRowCount, grdDrainageDistinctionEdit.RowsCount - csMaxHeaderRowCount);

                int iRowNum = 0;

                //上端から一定流量の場合は排水区ごとの基底流量を入力できるようにする
                bool bBaseFlowByWard;
                // The stored flag decides, for the whole loop, whether column 4 is editable or
                // shows "-".
                if (sewerCalcParam.BaseFlowQuantityFlag == SewerCalcParamTable.BaseFlowQuantityFlagSet.上端から一定)
                {
                    bBaseFlowByWard = true;
                }
                else
                {
                    bBaseFlowByWard = false;
                }

                if (iWardCount > 0)
                {
                    // One row per ward, inserted right after the header; with zero wards the grid
                    // stays header-only and the fill loop is skipped.
                    this.grdDrainageDistinctionEdit.Rows.InsertRange(csMaxHeaderRowCount, iWardCount);

                    int iInd_i = 0;
                    int iCol_i = 0;

                    foreach (SewerDrainageWardInfo inf in sewerCalcParam.DrainageWardInfo)
                    {
                        // Here the names are swapped: iCol_i is the grid row (1 for the first
                        // ward), and iInd_i is the column, reset to 0 for each ward.
                        iCol_i++;

                        iInd_i = 0;

                        //連番の表示
                        iRowNum++;
                        // The serial number starts at 1 and follows list order. It is not the
                        // ward's own number, which UpdateFields keeps from the stored
                        // DrainWardNumber.
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i] = new Cell(Convert.ToInt32(iRowNum), typeof(Int32));
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Editor = ctxNum;
                        // ctxNum is one editor instance shared by columns 0 to 2 of every row, so
                        // setting EnableEdit on it applies to every cell that uses it.
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Editor.EnableEdit = false;
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].View = hccLightGrnStyle;
                        // Column.Width acts on the whole column, so each ward rewrites the same
                        // widths; AutoSizeCells below runs after all rows exist.
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Column.Width = 20;
                        iInd_i++;

                        //管路本数の表示
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i] = new Cell(Convert.ToInt32(inf.DuctLineCount), typeof(Int32));
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Editor = ctxNum;
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].View = hccLightGrnStyle;
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Column.Width = 50;
                        iInd_i++;

                        //人孔数の表示
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i] = new Cell(Convert.ToInt32(inf.ManHoleCount), typeof(Int32));
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Editor = ctxNum;
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].View = hccLightGrnStyle;
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Column.Width = 50;
                        iInd_i++;

                        //排水区計画降雨量の表示
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i] = new Cell(Convert.ToDouble(inf.DrainagePlanRainfall), typeof(Double));
                        // Planned rainfall is always editable, whatever the base-flow mode.
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Editor = ctxNumDouble5;
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].View = hccLightYelStyle_Edit;
                        this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Column.Width = 50;
                        iInd_i++;

                        //排水区の基底流量の表示
                        //非活性時は入力できないようにする
                        if (bBaseFlowByWard)
                        {
                            // Per-ward mode: the stored DrainageBaseFlow is shown in an editable
                            // cell, which UpdateFields reads back from column 4.
                            this.grdDrainageDistinctionEdit[iCol_i, iInd_i] = new Cell(Convert.ToDouble(inf.DrainageBaseFlow), typeof(Double));
                            this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Editor = ctxNumDoubleByDay;
                            this.grdDrainageDistinctionEdit[iCol_i, iInd_i].View = hccWhiteStyle;
                        }
                        else
                        {
                            this.grdDrainageDistinctionEdit[iCol_i, iInd_i] = new Cell("-", typeof(String));
                            // The editor here is the one the Cell constructor made for the String
                            // type; turning it off makes the "-" placeholder read-only.
                            this.grdDrainageDistinctionEdit[iCol_i, iInd_i].Editor.EnableEdit = false;
                            this.grdDrainageDistinctionEdit[iCol_i, iInd_i].View = hccWhiteStyle;
                            // The alignment is set on the shared hccWhiteStyle. In this branch
                            // every column-4 cell uses that view and shows "-", so all of them are
                            // centred.
                            this.grdDrainageDistinctionEdit[iCol_i, iInd_i].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        }
                    }
                    // Sizes cells once, after every ward row has been filled.
                    this.grdDrainageDistinctionEdit.AutoSizeCells();
                }


                //基底流量の設定用
                //“上端から一定”のラジオボタンにチェックがついてる状態で起動すると、
                //連番の色がおかしくなるので、ここまで初期化。

                this.radgRuleFlowQuantity.SelectedIndex = -1;
                // The index is first reset to -1, so setting 0 or 1 here is always a change. That
                // change raises SelectedIndexChanged, which rewrites column 4 and shows or hides
                // grpcUnitAreaData to match the stored flag.
                if (sewerCalcParam.BaseFlowQuantityFlag == SewerCalcParamTable.BaseFlowQuantityFlagSet.上端から一定)
                {
                    this.radgRuleFlowQuantity.SelectedIndex = 0;
                }
                else
                {
                    this.radgRuleFlowQuantity.SelectedIndex = 1;
                }

                //集水面積に応じた基底流量の流入項目
                this.txeUnitAreaBaseFlow.Text = sewerCalcParam.UnitAreaBaseFlow.ToString();
                // Values are written with ToString in the current culture, which matches the
                // culture that ValidateData and UpdateFields parse with.
                this.txeNoCatchAreaBaseFlow.Text = sewerCalcParam.NoCatchAreaBaseFlow.ToString();

                //共通入力項目
                this.txePenetrationAbility.Text = sewerCalcParam.PenetrationAbility.ToString();
                this.txeManholeLossCoefficient.Text = sewerCalcParam.ManholeLossCoefficient.ToString();
                this.txeConvergenceTolerance.Text = sewerCalcParam.ConvergenceTolerance.ToString();
                this.txeWaveSpeed.Text = sewerCalcParam.WaveSpeed.ToString();
                this.txeDwDx.Text = sewerCalcParam.DwDx.ToString();
                // MultiFilter is used directly as the combo index; the combo has five items, so
                // stored values 0 to 4 are the ones it can show.
                this.cmbeMultiFilter.SelectedIndex = sewerCalcParam.MultiFilter;  

            }
            finally
            {
                 // Runs whether or not filling threw, so a failed refresh never leaves the form
                 // refusing to save.
                 this.EventStopFlg = false;
            }         
        }

        /// <summary>
        /// DBを更新
        /// </summary>
        /// <param name="dataRootClass"></param>
        /// <returns>更新可否</returns>
        protected override MethodResult UpdateFields(DataManager dataRootClass)
        {
            // Starts as success; only the catch blocks below turn it into failure.
            MethodResult result = new MethodResult(true);

            SewerCalcParamTable sewerCalcParam = dataRootClass.SewerCalcParam;

            try
            {
                List<double> drainageWardFlow = new List<double>();

                // Any index other than 1, including -1 with nothing selected, is treated as
                // per-ward mode and reads column 4 from the grid.
                bool bBaseFlgByWard = true; //排水区が個別に基底流量を持つ場合：trueになる
                //いまどちらか判定するために、上端から一定量が入力されているか確認
                if (radgRuleFlowQuantity.SelectedIndex == 1)
                {
                    //全排水区一定に単位面積あたり+集水面積のない場合の基底流量を持っている場合
                    bBaseFlgByWard = false;
                    // In area mode column 4 holds "-", so the existing per-ward flows are copied
                    // out before the list is cleared. The values stay in the model and reappear if
                    // the user switches back to per-ward mode.
                    foreach (SewerDrainageWardInfo inf in sewerCalcParam.DrainageWardInfo)
                    {
                        drainageWardFlow.Add(inf.DrainageBaseFlow);
                    }
                }

                //一旦排水区情報クリア（基底流量フラグが「全排水区間一定」は場合に分けて値入力のため） 

                List<int> drainWardNumbers = new List<int>();
                // Ward numbers are saved for the same reason: they are not in the grid, and the
                // list is rebuilt positionally. This requires grid row i to hold the ward at list
                // index i-1, the order DisplayData wrote them in.
                foreach (SewerDrainageWardInfo inf in sewerCalcParam.DrainageWardInfo)
                {
                    drainWardNumbers.Add(inf.DrainWardNumber);
                }

                // With 3 wards, cnt is 4 and the loop runs i = 1, 2, 3, reading grid rows 1 to 3
                // and drainWardNumbers[0] to [2].
                int cnt = sewerCalcParam.DrainageWardInfo.Count + 1;
                sewerCalcParam.DrainageWardInfo.Clear();


                int iCol = 0;
                int iValue = 0;
                double dValue = 0;

                int iCountInd = 0;
                for (int i = 1; i < cnt; i++)
                {
                    SewerDrainageWardInfo info = new SewerDrainageWardInfo();

                    //排水区以外の情報は基底流量フラグごとに使用するセルの列が異なるため、正しいセルに入っているか確かめながら代入
                    info.DrainWardNumber = drainWardNumbers[i - 1];
                    // iCol is incremented before each read, so the serial number in column 0 is
                    // skipped and columns 1 to 4 are read.
                    iCol++;
                    iValue = Convert.ToInt32(this.grdDrainageDistinctionEdit[i, iCol].Value);
                    info.DuctLineCount = iValue;
                    iCol++;
                    iValue = Convert.ToInt32(this.grdDrainageDistinctionEdit[i, iCol].Value);
                    info.ManHoleCount = iValue;
                    iCol++;
                    dValue = Convert.ToDouble(this.grdDrainageDistinctionEdit[i, iCol].Value);
                    info.DrainagePlanRainfall = dValue;
                    iCol++;
                    if (bBaseFlgByWard)
                    {
                        dValue = Convert.ToDouble(this.grdDrainageDistinctionEdit[i, iCol].Value);
                        info.DrainageBaseFlow = dValue;
                    }
                    else
                    {
                        //降雨条件と基底流量をそれぞれ別個に入力するようになったの対策
                        dValue = drainageWardFlow[iCountInd];
                        info.DrainageBaseFlow = dValue;
                        // iCountInd walks drainageWardFlow in step with i, so ward i-1 gets back
                        // its own earlier flow.
                        iCountInd++;
                    }

                    sewerCalcParam.DrainageWardInfo.Add(info);
                    // Resets to 0 so the next row's pre-increment starts again at column 1.
                    iCol = 0; //一行ごとにデータを格納したので初期化
                }

                sewerCalcParam.DrainageWardCount = sewerCalcParam.DrainageWardInfo.Count;

                //どの流量計算方法で計算するか？
                if (bBaseFlgByWard)
                {
                    sewerCalcParam.BaseFlowQuantityFlag = SewerCalcParamTable.BaseFlowQuantityFlagSet.上端から一定;
                }
                else
                {
                    // The unit-area values below are saved only in this mode; in per-ward mode the
                    // stored UnitAreaBaseFlow and NoCatchAreaBaseFlow are left unchanged.
                    sewerCalcParam.BaseFlowQuantityFlag = SewerCalcParamTable.BaseFlowQuantityFlagSet.単位面積あたり;

                    //単位面積あたりの基底流量配分の場合、個別入力項目が消えるため、
                    //排水区情報テーブルに格納する

                    dValue = Convert.ToDouble(this.txeUnitAreaBaseFlow.Text);
                    sewerCalcParam.UnitAreaBaseFlow = dValue;

                    dValue = Convert.ToDouble(this.txeNoCatchAreaBaseFlow.Text);
                    sewerCalcParam.NoCatchAreaBaseFlow = dValue;
                }

                //共通入力項目置き中
                dValue = Convert.ToDouble(this.txePenetrationAbility.Text);
                sewerCalcParam.PenetrationAbility = dValue;

                dValue = Convert.ToDouble(this.txeManholeLossCoefficient.Text);
                sewerCalcParam.ManholeLossCoefficient = dValue;

                //緩和係数
                sewerCalcParam.RelaxationCoefficient = ParentCallBack.AppConfig.RelaxationCoefficient;

                //収束収容誤差
                dValue = Convert.ToDouble(this.txeConvergenceTolerance.Text);
                // The relaxation coefficient just above has no field on this form and is always
                // overwritten from AppConfig on save.
                sewerCalcParam.ConvergenceTolerance = dValue;

                //波速
                dValue = Convert.ToDouble(this.txeWaveSpeed.Text);
                sewerCalcParam.WaveSpeed = dValue;

                //D.W での Dx
                dValue = Convert.ToDouble(this.txeDwDx.Text);
                sewerCalcParam.DwDx = dValue;

                //マルチフィルタ
                iValue = this.cmbeMultiFilter.SelectedIndex;
                // SelectedIndex is -1 when nothing is selected, and that value is stored as is.
                sewerCalcParam.MultiFilter = iValue;
            }
            catch (System.InvalidCastException)
            {
                // The catches turn conversion failures into a failed result. If one happens
                // mid-loop, DrainageWardInfo keeps only the rows rebuilt before the exception.
                result.IsSuccess = false;
                result.FailReason = MethodResult.FailResultEnum.InvalidCastException;
            }
            catch (System.ArgumentException)
            {
                result.IsSuccess = false;
                result.FailReason = MethodResult.FailResultEnum.ArgumentException;
            }
            catch (System.FormatException)
            {
                // FailReason is not set here, so it keeps whatever default MethodResult gives it.
                result.IsSuccess = false;
            }
            return result;
        }

        /// <summary>
        /// 表示を変更する
        /// </summary>
        /// <param name="changeMode">表示モード</param>
        private void modeChange(editMode changeMode)
        {
            switch (changeMode)
            {
                case editMode.排水区別:

                    break;
                case editMode.全排水区一定:

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called from the constructor; the grid currently needs only its header, since DisplayData
        /// adds the rows.
        /// </summary>
        public override void InitGrid()
        {
            //ヘッダー部の初期化
            this.InitHeader();
        }

        private void frmSewerCalcParam_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// グリッド上右クリック全選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_AllSelect_Click(object sender, EventArgs e)
        {
            // The four context-menu handlers only pass the ward grid to base-class helpers. Pasted
            // values land in the cells that UpdateFields reads on OK.
            this.GridSelectALL(this.grdDrainageDistinctionEdit, 1);    //グリッドのコントロール 
        }

        /// <summary>
        /// グリッド上右クリック選択解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_UnAllSelect_Click(object sender, EventArgs e)
        {
            this.GridUnSelectALL(this.grdDrainageDistinctionEdit, 1);    //グリッドのコントロール 
        }

        /// <summary>
        /// グリッド上右クリックコピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_Copy_Click(object sender, EventArgs e)
        {
            this.CopyGridToClipBoard(this.grdDrainageDistinctionEdit);
        }

        /// <summary>
        /// グリッド上右クリック貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_Paste_Click(object sender, EventArgs e)
        {
            this.PasteClipBoardToGrid(this.grdDrainageDistinctionEdit);
        }

        /// <summary>
        /// 表示モードを変更イベント：排水区別
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radBaseFlgDrainageDistinction_Click(object sender, EventArgs e)
        {
            this.modeChange(editMode.排水区別);
        }

        /// <summary>
        /// 表示モードを変更イベント：全排水区間一定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radBaseFlgAllDrainage_Click(object sender, EventArgs e)
        {
            this.modeChange(editMode.全排水区一定);
        }

        /// <summary>
        /// 更新ボタンイベント関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            // While DisplayData is refilling the form, saving is refused, so a half-built grid is
            // never read.
            if (EventStopFlg)
            {
                MessageBox.Show("データ処理中は更新できません。", "入力チェック",
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //変数の不正を検知
            bool bValueErrFlag = ValidateData();

            // ValidateData returns true when all fields parse, so despite its name, true here
            // means the input is valid.
            if (bValueErrFlag)
            {
                // Writes into the main form's EditManager. On failure the form stays open, so the
                // user can correct the values and retry.
                MethodResult updateRuleFlowResult = UpdateFields(ParentCallBack.EditManager);

                if (updateRuleFlowResult.IsSuccess)
                {
                    FormHide();
                }
                else
                {
                    MessageBox.Show("更新できませんでした。", "更新結果",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("不正な値が設定されています。", "入力チェック",
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateData()
        {
            bool bResult = true;
            double dCheck;

            // The unit-area boxes are checked only in mode 1, the only mode in which UpdateFields
            // parses them.
            if (radgRuleFlowQuantity.SelectedIndex == 1)
            {
                bResult &= double.TryParse(this.txeUnitAreaBaseFlow.Text, out dCheck);
                bResult &= double.TryParse(this.txeNoCatchAreaBaseFlow.Text, out dCheck);
            }
            // `&=` still evaluates every TryParse. For example, "abc" in the wave-speed box makes
            // the result false even if all others parse. Grid cells are not checked here; bad grid
            // values surface as exceptions in UpdateFields.
            bResult &= double.TryParse(this.txePenetrationAbility.Text, out dCheck);
            bResult &= double.TryParse(this.txeManholeLossCoefficient.Text, out dCheck);
            bResult &= double.TryParse(this.txeConvergenceTolerance.Text, out dCheck);
            bResult &= double.TryParse(this.txeWaveSpeed.Text, out dCheck);
            bResult &= double.TryParse(this.txeDwDx.Text, out dCheck);



            return bResult;
        }

        /// <summary>
        /// キャンセルボタンイベント関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {

            // Hides without calling UpdateFields, so the model keeps its previous values.
            FormHide();
        }

        /// <summary>
        /// 排水区状態リセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnReBuildTable_Click(object sender, EventArgs e)
        {
            // Asks first, because rebuilding discards every stored per-ward rainfall and base
            // flow.
            DialogResult result = MessageBox.Show("最新の排水区情報と初期値で初期化しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                DataManager dm = ParentCallBack.EditManager;

                // Same reset as the rebuild path in DisplayData: fresh ward data plus AppConfig
                // defaults for three solver values.
                dm.SewerCalcParam.MakeDrainageWardData(dm.ManHoleData, dm.DuctLine);

                //初期化の際は、一応グローバル設定の緩和係数を当てる
                dm.SewerCalcParam.RelaxationCoefficient = Convert.ToDouble(ParentCallBack.AppConfig.RelaxationCoefficient);
                dm.SewerCalcParam.ConvergenceTolerance = Convert.ToDouble(ParentCallBack.AppConfig.ConvergenceTolerance);
                dm.SewerCalcParam.WaveSpeed = Convert.ToDouble(ParentCallBack.AppConfig.WaveSpeed);


                // Redraws the grid and fields from the reset model.
                DisplayData(dm);
            }
        }

        /// <summary>
        /// 排水区の設定用のラジオボタンが切り替わった時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radgRuleFlowQuantity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Despite its name, this is the column index of the base-flow column, while j below is
            // the row.
            int iRow = 4;

            bool bEnable_Edit;
            Color keyCol;

            // A fresh editor and view on each call, shared by every column-4 cell written during
            // this call.
            TextBoxNumeric ctxNumDouble5 = new TextBoxNumeric(typeof(double));
            ctxNumDouble5.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(double), "###0.00000");
            ctxNumDouble5.EnableEdit = true;

            SourceGrid.Cells.Views.Cell hccWhiteStyle = new SourceGrid.Cells.Views.Cell();
            hccWhiteStyle.ElementsDrawMode = ElementsDrawMode.Align;
            hccWhiteStyle.BackColor = SystemColors.Window;
            hccWhiteStyle.ForeColor = Color.Black;
            hccWhiteStyle.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            // Index -1 is the transient value DisplayData sets before choosing a mode; the handler
            // then changes nothing.
            if (radgRuleFlowQuantity.SelectedIndex == -1)
                return;

            if (radgRuleFlowQuantity.SelectedIndex == 0)
            {
                bEnable_Edit = true;
                keyCol = SystemColors.Window; //白色
            }
            else
            {
                bEnable_Edit = false;
                // The same RGB value DisplayData uses for its read-only columns.
                keyCol = Color.FromArgb(230, 222, 203); //白っぽい緑
            }

            int iSelectedInd = 0;
            int iWardRowCount = this.grdDrainageDistinctionEdit.Rows.Count;
            // Visits data rows 1 to RowsCount-1 and pairs row j with DrainageWardInfo[j-1] through
            // iSelectedInd. This requires the stored list to have at least as many entries as the
            // grid has data rows.
            for (int j = 1; j < iWardRowCount; j++)
            {
                //上端から一定流量の場合
                if (radgRuleFlowQuantity.SelectedIndex == 0)
                {
                    // The value comes from the model, not the grid, so column-4 edits that were
                    // not saved are replaced by stored values after switching away and back.
                    double dFlow = ParentCallBack.EditManager.SewerCalcParam.DrainageWardInfo[iSelectedInd].DrainageBaseFlow;

                    this.grdDrainageDistinctionEdit[j, iRow] = new Cell(dFlow,typeof(Double));
                    this.grdDrainageDistinctionEdit[j, iRow].Editor = ctxNumDouble5;
                    this.grdDrainageDistinctionEdit[j, iRow].View = hccWhiteStyle;

                    // Colours the shared view, so every column-4 cell written in this call gets
                    // keyCol.
                    this.grdDrainageDistinctionEdit[j, iRow].View.BackColor = keyCol;
                    iSelectedInd++;
                }
                else //集水面積に応じた基底流量の流入の場合
                {
                    this.grdDrainageDistinctionEdit[j, iRow] = new Cell("-", typeof(String));
                    // Same read-only "-" placeholder DisplayData writes in area mode.
                    this.grdDrainageDistinctionEdit[j, iRow].Editor.EnableEdit = false;
                    this.grdDrainageDistinctionEdit[j, iRow].View = hccWhiteStyle;
                    this.grdDrainageDistinctionEdit[j, iRow].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    this.grdDrainageDistinctionEdit[j, iRow].View.BackColor = keyCol;
                }
            }
            // Redraws the grid after its cells were replaced outside any SuspendLayout block.
            this.grdDrainageDistinctionEdit.Refresh();

            //基底流量を計算しているパネルの表示
            this.grpcUnitAreaData.Visible = !bEnable_Edit;
                               
        }
    }
}
