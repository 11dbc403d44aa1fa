/*
 * Lists the regulating reservoirs linked to river sections and lets the user edit each one's
 * parameters and its H-V curve of water level against storage volume. DisplayRegulatingReservoir
 * walks the channel table held by the main form's DataManager and writes grid rows for the linked
 * reservoirs. When a row gains focus, RegResCellEvent sets CurrentRiverChIndex,
 * CurrentRiverSecIndex and currentRegResRecord, then calls DisplayHVCurveData to fill the second
 * grid. Cell edits in either grid are written back to the records by the two cell controllers, and
 * the element-count box resizes the current HV list through ReBuildHvList. The constructor
 * subscribes to two main-form events, which ReleaseEvent removes; removal and initialization clear
 * links, then rebuild the river layers and redraw the map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using DevAge.ComponentModel.Converter;
using DevAge.ComponentModel.Validator;

using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;
using SourceGrid.Selection;
using SourceGrid.Cells;

using ObdeLin.Data;

using Cell = SourceGrid.Cells.Views.Cell;
using TextBox = SourceGrid.Cells.Editors.TextBox;


namespace ObdeLin.SubForm
{
    public partial class frmControlReservoir : frmBaseSuccession
    {
        /// <summary>
        /// 最大登録可能レコード数
        /// </summary>
        private const int MaxReservoirsCount = 10;

        /// <summary>
        /// Holds the same main form as ParentInstance; editManager and the removal, close and
        /// visibility handlers all reach the main form through this field, so it has to be set
        /// before any of them run, which the constructor does.
        /// </summary>
        public frmMain parentCallBack = null;

        // モデル図フォーム
        frmControlReservoirModel frmModel = null;

        // 選択中の調節池レコード
        private ObdeLin.Data.RegulatingReservoir currentRegResRecord = ObdeLin.Data.RegulatingReservoir.Empty;

        #region このフォームのプロパティ

        #region frmMain

        /// <summary>
        /// Plain wrapper over the field with no check on set; assigning null makes the next
        /// editManager access throw.
        /// </summary>
        public frmMain ParentCallBack
        {
            set
            {
                parentCallBack = value;
            }
            get
            {
                return parentCallBack;
            }
        }

        #endregion

        /// <summary>
        /// DataManager(編集データ管理クラス）へのアクセサ
        /// </summary>
        private DataManager editManager
        {
            get
            {
                // Read through parentCallBack on every access, so it always returns whatever
                // DataManager the main form holds at that moment.
                return this.parentCallBack.EditManager;
            }
        }

        #region Currentのインデックス

        /// <summary>
        /// Add,Update,Delete時のオペレーション対象になっている河道インデックス
        /// </summary>
        public int CurrentRiverChIndex
        {//in parentInstance
            // Set by RegResCellEvent when a reservoir row gains focus and reset to -1 by
            // RemoveCurrentRow; ReBuildHvList and HVDataCellEvent index RiverChannels with it
            // directly, so it is only usable while currentRegResRecord is not empty.
            get;
            private set;
        }

        /// <summary>
        /// Add,Update,Delete時のオペレーション対象になっている河道断面インデックス
        /// </summary>
        public int CurrentRiverSecIndex
        {//in parentInstance
            get;
            private set;
        }
        #endregion

        #endregion

        #region このフォームのコンストラクタ

        public frmControlReservoir(frmMain parentInstance)
        {
            // Must run first: the header setup below and the controller registration both touch
            // grids that InitializeComponent creates.
            InitializeComponent();

            // Both grids get their header rows before any data display can run, since the display
            // methods count header rows when removing and inserting data rows.
            InitHeaderHVCurve();
            InitHeaderRegulatingReservoir();

            // 親フォームをセットする
            this.ParentInstance = parentInstance;
            this.parentCallBack = parentInstance;

            //セルのイベント
            frmControlReservoir _this = this;
            // `this` cannot be passed by ref, so the local copy is passed; each controller keeps
            // the reference and feeds focus, value and edit-end events of its grid back into this
            // form.
            grdRegulatingReservoir.Controller.AddController(new RegResCellEvent(ref _this));
            grdHVCurve.Controller.AddController(new HVDataCellEvent(ref _this));

            // イベントリスナーにメソッドを登録
            parentInstance.AddingReguratingReservoir += parentInstance_AddingReguratingReservoir;
            // From here the main form holds this form through its delegates until ReleaseEvent
            // removes both handlers.
            parentInstance.SelectedRegulatingReservoirObject += parentInstance_SelectedRegulatingReservoirObject;

            // The designer text carries a {0} placeholder, filled once here from the
            // MaxRegulatingReservoirs app setting; a missing key gives null, which string.Format
            // inserts as an empty string.
            this.lblWarningOfMaxCount.Text = string.Format(lblWarningOfMaxCount.Text, System.Configuration.ConfigurationManager.AppSettings["MaxRegulatingReservoirs"]);
        }
        #endregion

        /// <summary>
        /// 親フォームのイベントリスナーからメソッドを解除する
        /// </summary>
        public override void ReleaseEvent()
        {
            // Lets a form whose parent was never set still be released; removing a handler that is
            // not attached does nothing.
            if (parentCallBack == null)
            {
                return;
            }

            parentCallBack.AddingReguratingReservoir -= parentInstance_AddingReguratingReservoir;
            parentCallBack.SelectedRegulatingReservoirObject -= parentInstance_SelectedRegulatingReservoirObject;
        }

        /// <summary>
        /// Grid(Hv曲線)ヘッダーの初期化
        /// </summary>
        private int csMaxHeaderColCount_HVCurve = 2;
        /// <summary>
        /// Grid(Hv曲線)ヘッダー部分の行数
        /// </summary>
        private int csMaxHeaderRowCount_HVCurvet = 1;
        /// <summary>
        /// Rebuilds the HV grid from nothing: it clears all rows, sets two columns and one fixed
        /// header row, and writes the two header cells. The indexer takes row then column, and the
        /// constant 0 goes first, so the incrementing variable walks across columns 0 and 1 of
        /// header row 0.
        /// </summary>
        private void InitHeaderHVCurve()
        {
            // 列見出しのﾓｰﾄﾞ
            Cell columnHeaderCell = new Cell();
            columnHeaderCell.ElementsDrawMode = ElementsDrawMode.Native;
            columnHeaderCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            columnHeaderCell.BackColor = SystemColors.Control;
            columnHeaderCell.ForeColor = Color.Black;

            int beginHeaderRowIndex = 0;
            int beginHeaderColIndex = 0;
            try
            {
                grdHVCurve.SuspendLayout();

                //全て消す
                this.grdHVCurve.Rows.Clear();
                this.grdHVCurve.ColumnsCount = this.csMaxHeaderColCount_HVCurve;
                // This header row count is also the offset HVDataCellEvent subtracts from a grid
                // row to get the HVDatas index.
                this.grdHVCurve.FixedRows = this.csMaxHeaderRowCount_HVCurvet;

                //見出しの書き込み
                string sHvCell = "";
                this.grdHVCurve.Rows.InsertRange(0, this.csMaxHeaderRowCount_HVCurvet);
                // The embedded NewLine splits each header over two lines, which the 31-pixel row
                // height below leaves room for.
                sHvCell = string.Format("水位{0}(標高m)", System.Environment.NewLine);
                this.grdHVCurve[beginHeaderColIndex, beginHeaderRowIndex] = new SourceGrid.Cells.Header(sHvCell);
                this.grdHVCurve[beginHeaderColIndex, beginHeaderRowIndex].Column.Width = 70;
                this.grdHVCurve[beginHeaderColIndex, beginHeaderRowIndex].View = columnHeaderCell;
                beginHeaderRowIndex++;
                sHvCell = string.Format("貯留量{0}(m3)", System.Environment.NewLine);
                this.grdHVCurve[beginHeaderColIndex, beginHeaderRowIndex] = new SourceGrid.Cells.Header(sHvCell);
                this.grdHVCurve[beginHeaderColIndex, beginHeaderRowIndex].Column.Width = 65;
                this.grdHVCurve[beginHeaderColIndex, beginHeaderRowIndex].View = columnHeaderCell;
                beginHeaderRowIndex++;

                this.grdHVCurve[0, 0].Row.Height = 31;

                //全ての列の幅と行の高さを自動的に決める、ただし枠外
                grdHVCurve.AutoSizeCells();
            }
            finally
            {
                // Resumed in finally, so an exception while building the header still resumes
                // layout.
                grdHVCurve.ResumeLayout();
            }
        }
        /// <summary>
        /// Hv数と、Hv曲線を画面の表に表示する
        /// </summary>
        /// <param name="regResRecordRef"></param>
        private void DisplayHVCurveData(ObdeLin.Data.RegulatingReservoir regResRecordRef)
        {
            // Hvヘッダーの部分、各セルのモード。外見を決めている。
            Cell cell0 = new Cell();
            cell0.ElementsDrawMode = ElementsDrawMode.Native;
            cell0.BackColor = SystemColors.Window;
            cell0.ForeColor = Color.Black;
            cell0.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            // Hvヘッダーの部分、各セルのモード。外見を決めている。
            Cell rightAlignCell = new Cell();
            rightAlignCell.ElementsDrawMode = ElementsDrawMode.Native;
            rightAlignCell.BackColor = SystemColors.Window;
            rightAlignCell.ForeColor = Color.Black;
            rightAlignCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;


            try
            {
                // Clears old data rows and the count box before any check, so a null or empty HV
                // list leaves only the header and an empty count. Otherwise it inserts one row per
                // HVData and writes WaterLevel in column 0 and StorageVolume in column 1.
                grdHVCurve.SuspendLayout();

                // Hv要素数をクリアする
                this.txeHvCount.Text = "";

                // 見出し行を除き、データを全て削除する。
                int rowCount = this.grdHVCurve.RowsCount - csMaxHeaderRowCount_HVCurvet;
                // Example: RowsCount 4 with one header row gives rowCount 3, so rows 1 to 3 are
                // removed starting at index 1.
                if (rowCount > 0)
                {
                    this.grdHVCurve.Rows.RemoveRange( csMaxHeaderRowCount_HVCurvet, rowCount);
                }

                if (regResRecordRef.HVDatas == null)
                {
                    // The finally block still resumes layout on this early return.
                    return;
                }

                int hvCount = regResRecordRef.HVDatas.Count;
                if (hvCount == 0)
                {
                    return;
                }

                // セル結合のために行数を増やしてからデータを表示
                this.grdHVCurve.Rows.InsertRange(csMaxHeaderRowCount_HVCurvet, hvCount);

                #region データ表示のモード設定

                // 数値の型に合わせた +-#####0.000 のマスク。IntegerとDoubleを入力したい
                TextBoxNumeric numeric0 = new TextBoxNumeric(typeof(int));
                //整数
                numeric0.TypeConverter = new NumberTypeConverter(typeof(int), "#####0");
                numeric0.EnableEdit = false;

                // The "#####0.000" format always shows at least one integer digit and three
                // decimals, so 12.5 is displayed as 12.500.
                NumberTypeConverter convert_000 = new NumberTypeConverter(typeof(double), "#####0.000");
                //Doubleで小数点ありのセル
                TextBoxNumeric numeric3 = new TextBoxNumeric(typeof(double));

                //編集可能にするモードいろいろ
                numeric3.TypeConverter = convert_000;
                // One editor instance is shared by every data cell in both columns.
                numeric3.EnableEdit = true; //文字列以外は編集モードへ


                TextBox textBoxEdit = new TextBox(typeof(string));
                textBoxEdit.EnableEdit = false; //編集モードにならない

                #endregion


                // Hv数を表示
                string strHvCount = regResRecordRef.HVDatas.Count.ToString();
                // The count shown here is the value txeHvCount_KeyDown compares a typed count
                // against.
                this.txeHvCount.Text = strHvCount;


                int hvRecordCount = regResRecordRef.HVDatas.Count;

                // Starting after the header puts HVDatas[i] in grid row i + 1, the inverse of the
                // subtraction in HVDataCellEvent.OnValueChanged; with three entries, HVDatas[0]
                // lands in row 1 and HVDatas[2] in row 3.
                int rowIndex = csMaxHeaderRowCount_HVCurvet;
                int colIndex = 0;
                for (int hvCnt = 0; hvCnt < hvRecordCount; hvCnt++)
                {
                    ObdeLin.Data.HVData record = regResRecordRef.HVDatas[hvCnt];
                    colIndex = 0;

                    // 水位
                    this.grdHVCurve[rowIndex, colIndex] = new SourceGrid.Cells.Cell(record.WaterLevel, typeof(double));
                    this.grdHVCurve[rowIndex, colIndex].View = rightAlignCell;
                    this.grdHVCurve[rowIndex, colIndex].Editor = numeric3;
                    colIndex++;

                    // 貯留量
                    this.grdHVCurve[rowIndex, colIndex] = new SourceGrid.Cells.Cell(record.StorageVolume, typeof(double));
                    this.grdHVCurve[rowIndex, colIndex].View = rightAlignCell;
                    this.grdHVCurve[rowIndex, colIndex].Editor = numeric3;
                    colIndex++;

                    rowIndex++;
                }

                // 枠外
                grdHVCurve.AutoSizeCells();
                // Run after AutoSizeCells, so the columns are first sized to their text and then
                // widened to fill the grid.
                grdHVCurve.Columns.StretchToFit();

            }
            finally
            {
                grdHVCurve.ResumeLayout();
            }
        }

        /// <summary>
        /// Six columns: ID, name, overflow width, overflow height, limited storage and floor slope.
        /// Columns 1 to 5 match the cases of the switch in RegResCellEvent.OnValueChanged, so
        /// reordering these headers means changing that switch too.
        /// </summary>
        private int csMaxHeaderColCount_RegulatingReservoir = 6;
        /// <summary>
        /// Grid(調節池データ)ヘッダー部分の行数
        /// </summary>
        private int csMaxHeaderRowCount_RegulatingReservoir = 1;
        /// <summary>
        /// Here the indexer gets the row first and the column second, so the incrementing
        /// beginHeaderColIndex writes the six headers across row 0.
        /// </summary>
        private void InitHeaderRegulatingReservoir()
        {
            // 列見出しのﾓｰﾄﾞ
            Cell columnHeaderCell = new Cell();
            columnHeaderCell.ElementsDrawMode = ElementsDrawMode.Native;
            columnHeaderCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            columnHeaderCell.BackColor = SystemColors.Control;
            columnHeaderCell.ForeColor = Color.Black;

            int beginHeaderRowIndex = 0;
            int beginHeaderColIndex = 0;
            try
            {
                grdRegulatingReservoir.SuspendLayout();

                //全て消す
                this.grdRegulatingReservoir.Rows.Clear();
                this.grdRegulatingReservoir.ColumnsCount = this.csMaxHeaderColCount_RegulatingReservoir;
                this.grdRegulatingReservoir.FixedRows = this.csMaxHeaderRowCount_RegulatingReservoir;

                // RemoveCurrentRow and txeHvCount_KeyDown both read this grid's selection region.
                this.grdRegulatingReservoir.Selection.EnableMultiSelection = false;

                //見出しの書き込み
                string sCell = "";
                this.grdRegulatingReservoir.Rows.InsertRange(0, this.csMaxHeaderRowCount_RegulatingReservoir);
                sCell = string.Format("取付{0}河道断面{0}ID", System.Environment.NewLine);
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex] = new SourceGrid.Cells.Header(sCell);
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].Column.Width = 70;
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].View = columnHeaderCell;
                beginHeaderColIndex++;
                sCell = "名称";
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex] = new SourceGrid.Cells.Header(sCell);
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].Column.Width = 65;
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].View = columnHeaderCell;
                beginHeaderColIndex++;
                sCell = string.Format("越流幅{0}(m)", System.Environment.NewLine); ;
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex] = new SourceGrid.Cells.Header(sCell);
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].Column.Width = 65;
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].View = columnHeaderCell;
                beginHeaderColIndex++;
                sCell = string.Format("越流敷高{0}(標高m)", System.Environment.NewLine);
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex] = new SourceGrid.Cells.Header(sCell);
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].Column.Width = 65;
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].View = columnHeaderCell;
                beginHeaderColIndex++;
                sCell = string.Format("制限{0}貯留量{0}(m3)", System.Environment.NewLine);
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex] = new SourceGrid.Cells.Header(sCell);
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].Column.Width = 65;
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].View = columnHeaderCell;
                beginHeaderColIndex++;
                sCell = string.Format("河床勾配{0}(1/N)", System.Environment.NewLine);
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex] = new SourceGrid.Cells.Header(sCell);
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].Column.Width = 65;
                this.grdRegulatingReservoir[beginHeaderRowIndex, beginHeaderColIndex].View = columnHeaderCell;
                beginHeaderColIndex++;

                //全ての列の幅と行の高さを自動的に決める、ただし枠外
                grdRegulatingReservoir.AutoSizeCells();
                grdRegulatingReservoir.Columns.StretchToFit();
            }
            finally
            {
                grdRegulatingReservoir.ResumeLayout();
            }
        }

        /// <summary>
        /// 調節池テーブルを画面表示する
        /// </summary>
        /// <param name="riverChTbl"></param>
        public void DisplayRegulatingReservoir(RiverChannelTable riverChTbl)
        {
            // オーナードローの調節池テーブルのモード。外見を決めている。
            Cell defCell = new Cell();
            defCell.ElementsDrawMode = ElementsDrawMode.Native;
            defCell.BackColor = SystemColors.Window;
            defCell.ForeColor = Color.Black;
            defCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            // オーナードローの調節池テーブルのモード。外見を決めている。
            Cell cellRight = new Cell();
            cellRight.ElementsDrawMode = ElementsDrawMode.Native;
            cellRight.BackColor = SystemColors.Window;
            cellRight.ForeColor = Color.Black;
            cellRight.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            // 読み取り専用のセルのモード
            Cell cellReadonly = new Cell();
            cellReadonly.ElementsDrawMode = ElementsDrawMode.Native;
            cellReadonly.ForeColor = Color.Black;
            cellReadonly.BackColor = Color.FromArgb(230, 222, 203);
            cellReadonly.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            // 読み取り専用のセルのモード
            Cell cellReadonly2 = new Cell();
            cellReadonly2.ElementsDrawMode = ElementsDrawMode.Native;
            cellReadonly2.BackColor = Color.FromArgb(230, 222, 203);
            cellReadonly2.ForeColor = Color.Black;
            cellReadonly2.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            #region データ表示のモード設定

            // 数値の型に合わせた +-#####0.000 のマスク。IntegerとDoubleを入力したい
            TextBoxNumeric numeric0 = new TextBoxNumeric(typeof(int));
            //整数
            numeric0.TypeConverter = new NumberTypeConverter(typeof(int), "#####0");
            numeric0.EnableEdit = false;

            NumberTypeConverter convert_000 = new NumberTypeConverter(typeof(double), "#####0.000");
            //Doubleで小数点ありのセル
            TextBoxNumeric numeric3 = new TextBoxNumeric(typeof(double));

            //編集可能にするモードいろいろ
            numeric3.TypeConverter = convert_000;
            numeric3.EnableEdit = true; //文字列以外は編集モードへ

            //HVのマスク（Doubleだけど編集させない！）
            TextBoxNumeric numericReadOnlyDouble = new TextBoxNumeric(typeof(double));
            numericReadOnlyDouble.TypeConverter = new NumberTypeConverter(typeof(double), "#####0.000");
            numericReadOnlyDouble.EnableEdit = false;


            TextBox textBoxEdit = new TextBox(typeof(string));
            textBoxEdit.EnableEdit = false; //編集モードにならない

            TextBox textBox = new TextBox(typeof(string));

            #endregion

            try
            {
                // Resets the HV grid to its header, drops all reservoir data rows, inserts as many
                // rows as the table reports reservoirs, and then walks every channel and section,
                // writing a row for each linked reservoir it keeps.
                grdRegulatingReservoir.SuspendLayout();

                // InitHeaderHVCurve clears the HV grid completely, so after any refresh no curve
                // is shown until a reservoir row gains focus again.
                InitHeaderHVCurve();

                // Hv要素数（表示してないので消しておけば良い）
                this.txeHvCount.Text = "";

                // Hv設定データを全て削除(Gridに表示しているので、見出し行を除き、表示行を全て削除。)
                int rowCount = this.grdRegulatingReservoir.RowsCount - csMaxHeaderRowCount_HVCurvet;
                // Both header-row constants are 1, so this removes every row below the single
                // reservoir header.
                if (rowCount > 0)
                {
                    this.grdRegulatingReservoir.Rows.RemoveRange( csMaxHeaderRowCount_HVCurvet, rowCount);
                }

                int regResCount = -1;
                // The number of rows inserted below comes from this count, not from the loop that
                // fills them.
                riverChTbl.GetRegulatingReservoirCount(out regResCount);

                if (regResCount == 0)
                {
                    // This return skips the lblWarningOfMaxCount update at the end, so the label
                    // keeps its previous visibility.
                    return;
                }

                string strRegResRiverSecId = "";

                // セル結合のためにレコード数行を増やしておいてから、データを表示
                this.grdRegulatingReservoir.Rows.InsertRange(csMaxHeaderRowCount_RegulatingReservoir, regResCount);

                // Tracks the next row to write; at the end, rowIndex minus the header count is the
                // number of rows written.
                int rowIndex = csMaxHeaderRowCount_RegulatingReservoir;
                int colIndex = 0;

                int recCount;
                // The loop bound comes from editManager's table while the rows are read from
                // riverChTbl; every call in this file passes that same table.
                this.editManager.RiverChannelTbl.GetRiverChannelCount(out recCount);

                //全部の河道から、調整池レコードを取得。書く。
                for (int _recIndex = 0; _recIndex < recCount; _recIndex++)
                {
                    ObdeLin.Data.RiverChannel rchRec = riverChTbl.RiverChannels[_recIndex];

                    int secCount1 = rchRec.Sections.Count;
                    for (int _sec1Index = 0; _sec1Index < secCount1; _sec1Index++)
                    {
                        // 河道断面
                        ObdeLin.Data.RiverSection rchSecRec = rchRec.Sections[_sec1Index];
                        // Sections without a reservoir hold the Empty sentinel, so IsEmpty is
                        // tested rather than null. A reservoir on a channel's last section is
                        // skipped when both that section's Parent.Index and Index differ from the
                        // loop positions, which means the section object belongs to another
                        // channel; every other linked reservoir gets a row.
                        if (!rchSecRec.LinkedRegulatingReservoir.IsEmpty)
                        {
                            //今回の断面には調節池設定レコードが含まれていたら
                            ObdeLin.Data.RegulatingReservoir regResRec = rchSecRec.LinkedRegulatingReservoir;

                            // Gridに間違って表示させないための判定

                            //※但し、本川か支川の下流端断面にのみ調節池設定レコードが存在して欲しいなぁ。
                            //(以降の断面レコードが調節池設定レコードを含んでいた場合を除外する↓)
                            if (_sec1Index == rchRec.Sections.Count - 1 && rchSecRec.Parent.Index != _recIndex && rchSecRec.Index != _sec1Index)
                            {
                                //もっと前の河道断面から設定されているレコードの場合。
                            }
                            else
                            {
                                //rowIndex こっから書き始める
                                colIndex = 0;

                                //河道断面ID
                                strRegResRiverSecId = string.Format("{0}-{1}", System.Convert.ToString(rchRec.Index + 1), System.Convert.ToString(rchSecRec.Index + 1)); ;
                                // The ID is one-based channel and section, e.g. channel index 0
                                // and section index 4 give "1-5"; SetGridFocus searches column 0
                                // for this exact text.
                                this.grdRegulatingReservoir[rowIndex, colIndex] = new SourceGrid.Cells.Cell(strRegResRiverSecId, typeof(string));
                                this.grdRegulatingReservoir[rowIndex, colIndex].View = cellReadonly2;
                                // The read-only look and the non-editing editor keep column 0
                                // fixed, and RegResCellEvent also ignores column 0.
                                this.grdRegulatingReservoir[rowIndex, colIndex].Editor = textBoxEdit;
                                colIndex++;

                                //調節池名称
                                this.grdRegulatingReservoir[rowIndex, colIndex] = new SourceGrid.Cells.Cell(regResRec.DisplayName, typeof(string));
                                this.grdRegulatingReservoir[rowIndex, colIndex].View = defCell;
                                // The name column uses a plain string editor with editing left at
                                // the default.
                                this.grdRegulatingReservoir[rowIndex, colIndex].Editor = textBox;
                                colIndex++;
                                //越流幅
                                this.grdRegulatingReservoir[rowIndex, colIndex] = new SourceGrid.Cells.Cell(regResRec.OverFlowWidth, typeof(double));
                                this.grdRegulatingReservoir[rowIndex, colIndex].View = cellRight;
                                // The four numeric columns share the editable three-decimal
                                // editor.
                                this.grdRegulatingReservoir[rowIndex, colIndex].Editor = numeric3;
                                colIndex++;
                                //越流敷高
                                this.grdRegulatingReservoir[rowIndex, colIndex] = new SourceGrid.Cells.Cell(regResRec.OverFlowHeight, typeof(double));
                                this.grdRegulatingReservoir[rowIndex, colIndex].View = cellRight;
                                this.grdRegulatingReservoir[rowIndex, colIndex].Editor = numeric3;
                                colIndex++;
                                //制限貯留量
                                this.grdRegulatingReservoir[rowIndex, colIndex] = new SourceGrid.Cells.Cell(regResRec.LimitedStorageVolume, typeof(double));
                                this.grdRegulatingReservoir[rowIndex, colIndex].View = cellRight;
                                this.grdRegulatingReservoir[rowIndex, colIndex].Editor = numeric3;
                                colIndex++;
                                //河床勾配
                                this.grdRegulatingReservoir[rowIndex, colIndex] = new SourceGrid.Cells.Cell(regResRec.ChannelFloorSlope, typeof(double));
                                this.grdRegulatingReservoir[rowIndex, colIndex].View = cellRight;
                                this.grdRegulatingReservoir[rowIndex, colIndex].Editor = numeric3;
                                colIndex++;

                                rowIndex++;
                            }
                        }
                    }
                }

                // 枠外
                this.grdRegulatingReservoir.AutoSizeCells();
                this.grdRegulatingReservoir.Columns.StretchToFit();
                // The label is shown when more rows were written than the setting allows, e.g. a
                // setting of 10 and 11 rows written. Convert.ToInt32(null) is 0, so a missing key
                // shows the label whenever at least one row is written.
                this.lblWarningOfMaxCount.Visible = rowIndex - csMaxHeaderRowCount_RegulatingReservoir > Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxRegulatingReservoirs"]);
            }
            finally
            {
                grdRegulatingReservoir.ResumeLayout();
            }

        }

        #region regResRiverSecIdのセルにフォーカスを当てる

        /// <summary>
        /// Scans column 0 from the first data row for an exact text match, then focuses the name
        /// column of that row and scrolls it into view; if nothing matches, the selection is left
        /// as it was.
        /// </summary>
        public void SetGridFocus(string regResRiverSecId)
        {
            // regResRiverSecId を列 0 から探し、列 1 にフォーカスする
            int SearchColIndex = 1;
            string Word = regResRiverSecId;
            int nRows = grdRegulatingReservoir.RowsCount;
            for (int i = csMaxHeaderRowCount_RegulatingReservoir; i < nRows; i++)
            {
                if (grdRegulatingReservoir[i, 0].Value.ToString() == Word)
                {
                    // セルを選ぶ
                    grdRegulatingReservoir.Selection.Focus(new Position(i, SearchColIndex), true);
                    grdRegulatingReservoir.ShowCell(new Position(i, SearchColIndex), true);
                    return;
                }
            }
        }

        #endregion

        private void RemoveCurrentRow()
        {
            // For each selected row, the grid row is mapped back to its channel and section and
            // the link is replaced with the Empty sentinel.
            RiverChannelTable cuRiverChTable = editManager.RiverChannelTbl;
            int chIndex = -1;
            int chSecIndex = -1;
            // 選択した範囲を、入力用の要素に戻す。
            SourceGrid.RangeRegion region = this.grdRegulatingReservoir.Selection.GetSelectionRegion();
            int[] rowArray = region.GetRowsIndex();  //選択行を配列で取得

            //行番号のリスト
            for (int i = 0; i < rowArray.Length; i++)
            {
                // Rows that map to no section give negative indices and are skipped by the check
                // below.
                GlobalMethod.GetRvSecIndex(this.grdRegulatingReservoir, new Position(rowArray[i], 0), 0, editManager, out chIndex, out chSecIndex);
                if (chIndex >= 0 && chSecIndex >= 0)
                {
                    //【消す】
                    cuRiverChTable.RiverChannels[chIndex].Sections[chSecIndex].LinkedRegulatingReservoir = ObdeLin.Data.RegulatingReservoir.Empty;
                }
            }

            // The current record and indices are cleared after the loop, so nothing held by this
            // form points at a removed reservoir, and HV edits do nothing until a row gains focus
            // again.
            currentRegResRecord = ObdeLin.Data.RegulatingReservoir.Empty;

            CurrentRiverChIndex = -1;
            CurrentRiverSecIndex = -1;

            //画面更新
            this.DisplayRegulatingReservoir(editManager.RiverChannelTbl);

            // The layers are rebuilt from the changed table before the map is redrawn.
            parentCallBack.MakeRiverLayers();    //レイヤー更新

            parentCallBack.ReDrawMap(false);        //再描画
        }

        /// <summary>
        /// Grows the list by appending zero-valued entries or shrinks it from the end. Example: an
        /// HVCount of 5 and a new count of 8 append three entries; an HVCount of 5 and a new count
        /// of 2 give delCount 3 and startIndex 2, removing indices 2 to 4.
        /// </summary>
        private void ReBuildHvList(int newHvCount)
        {
            int chIndex = CurrentRiverChIndex;
            int chSecIndex = CurrentRiverSecIndex;

            // Indexes the table directly with the current indices, so the caller has to ensure a
            // reservoir is current, which txeHvCount_KeyDown does.
            ObdeLin.Data.RegulatingReservoir regResRec = editManager.RiverChannelTbl.RiverChannels[chIndex].Sections[chSecIndex].LinkedRegulatingReservoir;

            if (regResRec.HVCount < newHvCount)
            {
                //リストを詰める
                int AddCount = newHvCount - regResRec.HVCount;
                for (int _hvIndex = 0; _hvIndex < AddCount; _hvIndex++)
                {
                    ObdeLin.Data.HVData record = new ObdeLin.Data.HVData();
                    record.StorageVolume = 0;
                    record.WaterLevel = 0;
                    regResRec.HVDatas.Add(record);
                }
            }
            else
            {
                //リストを削除する
                int delCount = Math.Abs(newHvCount - regResRec.HVCount);
                // Equal counts would reach this branch with delCount 0 and remove nothing; the
                // caller only calls when the counts differ.
                int startIndex = regResRec.HVCount - delCount;

                regResRec.HVDatas.RemoveRange(startIndex, delCount);
            }

            // Rebuilds the HV rows and the count box, so the grid shows the resized list.
            DisplayHVCurveData(currentRegResRecord);
        }

        #region ボタン

        /// <summary>
        /// メインフォームのGridViewの中から、選択した行を本当に「削除」するのだ。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnRemoveRow_Click(object sender, EventArgs e)
        {
            // Acts on whatever rows are currently selected in the reservoir grid.
            RemoveCurrentRow();
        }


        private void sbtnClose_Click(object sender, EventArgs e)
        {
            // The main form's flow-chart selection is cleared before this form hides.
            parentCallBack.ClearFlowChartSelected();

            this.FormHide();
        }

        #endregion

        #region テキストボックスKeyDown TextChangeイベント

        private void txeHvCount_KeyDown(object sender, KeyEventArgs e)
        {
            // The EventStopFlg flag suppresses all handling here.
            if (EventStopFlg)
            {
                return;
            }

            Int32 newIntValue = -1;

            // The text is parsed on every key press; empty or non-numeric text, such as the empty
            // box left by DisplayHVCurveData, makes every key return here.
            Boolean isDigit = System.Int32.TryParse(txeHvCount.Text, out newIntValue);
            if (isDigit == false)
            {
                return;
            }

            if (e.KeyCode == Keys.Return)    //Enterなら
            {
                // Accepts 1 to 15, the same range the warning text states as at least 1 and less
                // than 16.
                if (newIntValue >= 1 && newIntValue <= 15)
                {
                    // 選択した範囲を、入力用の要素に戻す。
                    SourceGrid.RangeRegion region = this.grdRegulatingReservoir.Selection.GetSelectionRegion();
                    int[] rowArray = region.GetRowsIndex();  //選択行を配列で取得

                    // The check counts rows selected in the reservoir grid, not in the HV grid.
                    if (rowArray.Length > 1)
                    {
                        MessageBox.Show("複数行選択時は要素数を変更できません。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        // With no basin current (a fresh form, or after removal) there is no HV
                        // list to rebuild, and Enter does nothing.
                        if (!currentRegResRecord.IsEmpty)
                        {
                            // Skips the rebuild when the count is unchanged.
                            if (currentRegResRecord.HVCount != newIntValue)
                            {
                                //リスト再構成
                                ReBuildHvList(newIntValue);
                            }
                        }
                    }
                }
                else
                {
                    // Shown for parsed values outside 1 to 15, such as 0 or 16; the list is left
                    // unchanged.
                    string strMessage = "HV要素数は 1以上 16未満です。";
                    DialogResult result = MessageBox.Show(
                        strMessage,
                        "入力チェック",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                }
            }
        }

        #endregion

        #region イベント受取りほか

        /// <summary>
        /// 選択した形状を表示する
        /// </summary>
        /// <param name="row"></param>
        private void parentInstance_SelectedRegulatingReservoirObject(SharpMap.Data.FeatureDataRow row)
        {
            // このフォームが表示されていないなら抜けます。
            if (this.Visible == false)
            {
                //何にもしない
                return;
            }

            // Map selections are ignored while this form is hidden; only features classed as
            // regulating reservoirs go on to the lookup.
            GlobalMethod.FeatureDataType featureType = GlobalMethod.GetFeatureDataType(row);

            if (featureType == GlobalMethod.FeatureDataType.RegulatingReservoir)
            {
                // The cast is reached only after the feature type check, so DataValue is expected
                // to hold a reservoir record.
                ObdeLin.Data.RegulatingReservoir selPnt = (ObdeLin.Data.RegulatingReservoir)row["DataValue"];

                RiverChannelTable riverChTblRef = this.ParentInstance.EditManager.RiverChannelTbl;

                string getSecIdStr = "";
                //要素コードから格号データを取得してPosition取る
                FuncResult<RiverSection> funcResult = riverChTblRef.GetRiverSecFromRegulatingReservoir(selPnt, out getSecIdStr);

                if (funcResult.IsEmpty)
                {
                    // If no section owns the reservoir, the grid focus is left unchanged.
                    return;
                }


                //現在行フォーカス設定
                this.SetGridFocus(getSecIdStr);
            }
        }

        /// <summary>
        /// メインフォームで追加ボタンにより、調整県データが追加された時に呼び出され、
        /// 画面（Grid）に、調整池データを表示する。
        /// </summary>
        /// <param name="riverSection"></param>
        private void parentInstance_AddingReguratingReservoir(RiverSection riverSection)
        {
            // Gives a newly added reservoir an empty HV list, since ReBuildHvList calls Add and
            // RemoveRange on HVDatas directly; this runs even while the form is hidden.
            if (riverSection.LinkedRegulatingReservoir.HVDatas == null)
            {
                riverSection.LinkedRegulatingReservoir.HVDatas = new List<HVData>();
            }

            //表示
            if (this.Visible)
            {
                // The grid is refreshed only while the form is visible.
                DisplayRegulatingReservoir(this.editManager.RiverChannelTbl);
            }
            return;
        }

        #endregion

        private void sbtnInitialize_Click(object sender, EventArgs e)
        {
            // 河道テーブルから全部捨てる
            foreach (Data.RiverChannel riverCh in parentCallBack.EditManager.RiverChannelTbl.RiverChannels)
            {
                foreach (Data.RiverSection riverSec in riverCh.Sections)
                {
                    if (!riverSec.LinkedRegulatingReservoir.IsEmpty)
                        riverSec.LinkedRegulatingReservoir = Data.RegulatingReservoir.Empty;
                }
            }
            currentRegResRecord = Data.RegulatingReservoir.Empty;
            DisplayRegulatingReservoir(parentCallBack.EditManager.RiverChannelTbl);

            parentCallBack.MakeRiverLayers();   //レイヤー更新
            parentCallBack.ReDrawMap(false);
        }

        private void frmControlReservoir_VisibleChanged(object sender, EventArgs e)
        {
            // SelectableObjects Add and Remove return a new value, which is assigned back; the
            // property is not changed in place.
            if (this.Visible)
            {
                //表示時は、調整池をトップに持ってくる
                this.parentCallBack.SelectableRiverObjects = this.parentCallBack.SelectableRiverObjects.Add(SelectableObjectType.RegulationReservoir);
            }
            else
            {
                //モデル図を閉じる
                if (frmModel != null)
                {
                    // Disposed and set to null, so the model form does not stay open once this
                    // form is hidden and the next button click creates a fresh one.
                    frmModel.Dispose();
                    frmModel = null;
                }
                
                //非表示時は、調整池をトップから外す
                this.parentCallBack.SelectableRiverObjects = this.parentCallBack.SelectableRiverObjects.Remove(SelectableObjectType.RegulationReservoir);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Each click creates a new model form and overwrites the field, so only the latest
            // instance is disposed when this form hides.
            frmModel = new frmControlReservoirModel();
            // Passing this form as owner keeps the model form above it, and it is minimized and
            // closed together with its owner.
            frmModel.Show(this);
        }
    }
}
