/*
 * Modal editor for one pump record: DisplayData copies the record's drainage class, outflow
 * destination, constant discharge and per-time-step discharge series into two radio groups, a
 * masked text box and a three-column grid, opens the form with ShowDialog, and afterwards writes
 * the screen back through UpdateFields only if OK set _updateFieldFlg. The grid has one fixed
 * header row built by InitHeader, then one row per series value (date, time, value), plus one
 * trailing empty row that UpdateFields and SetCellBackColor skip through their row-count
 * arithmetic. The drainage-class radio decides which input is live: index 1 enables the grid,
 * index 0 the constant text box. EventStopFlg is held while the screen is being filled and blocks
 * both a nested DisplayData and OK. The grid's context menu acts only for the Obnodor2 engine read
 * from the parent form.
 */
using System;
using System.Windows.Forms;
using RenvoZa;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary> ポンプ施設　情報フォーム </summary>
    /// <remarks> 2015/08/31 </remarks>
    public partial class frmPumpBase : frmBaseSuccession
    {
        #region 定数

        /// <summary> グリッド ヘッダーカラム数：デフォルト </summary>
        private const int csMaxHeaderColCount = 3;
        /// <summary> グリッド ヘッダーロー数デフォルト </summary>
        private const int csMaxHeaderRowCount = 1;
        /// <summary> グリッド デフォルトセル幅（px） </summary>
        private const int csMinCellWidth = 80;
        /// <summary> グリッド カラムーセル幅（px）：排水量列 </summary>
        private const int csMaxHeaderDisplacement_ColWidth1 = 100;

        #endregion

        #region メンバー

        /// <summary> フォーム更新中か? </summary>
        private bool _updateFieldFlg;

        /// <summary> データ操作クラス フィールド定義 </summary>
        ObdeLin.Data.FunctionsTable appStat = ObdeLin.Data.FunctionsTable.GetInstance();

        /// <summary> データ表示ヘッダータイトル その１ </summary>
        private readonly string csHeaderTitle = "排水量(m3/s)";
        #endregion

        #region メソッド

        /// <summary>
        /// The parent is stored before anything else runs because EngineClass and the time labels
        /// in DisplayData both go through its EditManager; only the header row is built here, data
        /// rows are added later by DisplayData.
        /// </summary>
        public frmPumpBase (frmMain parentInstance) {
            // グリッドの初期化
            this.InitializeComponent();
            this.ParentCallBack  = parentInstance;
            this.InitGrid();           
        }

        #region プロパティ

        /// <summary> 親フォーム </summary>
        private frmMain ParentCallBack {
            get;
            set;
        }

        /// <summary> 計算方法 </summary>
        private ObdeLin.Class.AnalyzeEngine EngineClass {
            // Read again on every access, so each menu click uses the engine the parent holds at
            // that moment; a null ParentCallBack makes this throw NullReferenceException.
            get { return ParentCallBack.EditManager.EngineClass; }
        }

        #endregion

        #region Gridデータ初期化処理

        /// <summary>
        /// Gridデータ初期化処理
        /// </summary>
        public override void InitGrid () { this.InitHeader(); }

        /// <summary>
        /// Gridヘッダ初期化　　※このプロシージャは本フォームから追加で使用する
        /// </summary>
        protected override void InitHeader () {
            // One view instance is shared by all three header cells.
            var o      = new SourceGrid.Cells.Views.Cell();

            o.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Additive;
            o.TextAlignment    = DevAge.Drawing.ContentAlignment.MiddleCenter;
            o.BackColor        = System.Drawing.SystemColors.Control;
            o.ForeColor        = System.Drawing.Color.Black;

            // 初期化処理
            try {
                grdPumpDisplacement.SuspendLayout();

                // 作り直し
                grdPumpDisplacement.Rows.Clear();

                grdPumpDisplacement.ColumnsCount     = csMaxHeaderColCount;
                grdPumpDisplacement.FixedRows        = csMaxHeaderRowCount;
                // r is used below as the column index of row 0, stepping 0, 1, 2 for the date,
                // time and value titles.
                int r                                = 0;

                grdPumpDisplacement.ColumnsCount     = csMaxHeaderColCount; // 列数設定が先

                // Date and time columns are 80 px wide, the value column 100 px.
                grdPumpDisplacement.Columns[0].Width = csMinCellWidth;
                grdPumpDisplacement.Columns[1].Width = csMinCellWidth;
                grdPumpDisplacement.Columns[2].Width = csMaxHeaderDisplacement_ColWidth1;

                // 制約（Row最低数）
                grdPumpDisplacement.Rows.InsertRange(0, (csMaxHeaderRowCount));
                grdPumpDisplacement.AllowOverlappingCells = true;

                // 見出し表示
                grdPumpDisplacement[0, r] = new SourceGrid.Cells.Header("日付");
                grdPumpDisplacement[0, r].View = o;
                r = r + 1;
                grdPumpDisplacement[0, r] = new SourceGrid.Cells.Header("時刻");
                grdPumpDisplacement[0, r].View = o;
                r = r + 1;
                grdPumpDisplacement[0, r] = new SourceGrid.Cells.Header(this.csHeaderTitle);
                grdPumpDisplacement[0, r].View = o;

            } finally {
                // Being in finally, this runs even when the rebuild throws, so the grid is not
                // left with layout suspended.
                grdPumpDisplacement.ResumeLayout();
                grdPumpDisplacement.Refresh();
            }
        }

        #endregion

        #region データ表示

        /// <summary> データベース表示処理 </summary>
        /// <param name="tblReference"> 内容ポインタ </param>
        public override void DisplayData (RecordBase tblReference) {
            // A call made while another display is still filling the screen returns at once
            // without showing the dialog.
            if (this.EventStopFlg) return;

            WaterWayDataPumpRecord workData;

            try {
                // A record of any other type throws InvalidCastException here; the finally block
                // still resumes the grid and clears EventStopFlg.
                workData = (WaterWayDataPumpRecord)tblReference;
                // Starts false so that closing the dialog any way other than OK skips
                // UpdateFields.
                this._updateFieldFlg = false;
                this.EventStopFlg    = true;

                this.grdPumpDisplacement.SuspendLayout();

                // 排水区分表示
                int selIndex;
                // Every value other than 一定排水量 selects the time-series option at index 1.
                if (workData.PumpDrainageDivision == MeshBase.PumpDrainageClass.一定排水量){
                    selIndex = 0;
                }else{
                    selIndex = 1;
                }
                this.radgDrainageClass.SelectedIndex          = selIndex;

                // 排出先区分
                bool outflowEnable;
                // In the Lite edition 域外 is written into the record now, before the dialog opens,
                // so it stays even if the user cancels; the radio is forced to index 0 and its 河道
                // item disabled.
                if (appStat.ApplicationEdition == ObdeLin.Data.FunctionsTable.AppEdition.VersionLite)
                {
                    // Liteの場合
                    selIndex = 0;
                    workData.DrainageDivision = MeshBase.DrainageClass.域外;
                    outflowEnable = false;
                }
                else{
                    // 未設定 clears the selection (-1), and sbtnUpdate_Click refuses OK until the
                    // user picks a destination.
                    if (workData.DrainageDivision == MeshBase.DrainageClass.未設定){
                        selIndex = -1;
                    }else if (workData.DrainageDivision == MeshBase.DrainageClass.域外){
                        selIndex = 0; // 域外
                    }else{
                        selIndex = 1; // 河道
                    }
                    outflowEnable = true;
                }
                this.radgOutflowType.SelectedIndex        = selIndex;
                // Only item 1 (河道) is toggled; item 0 (域外) stays selectable in every edition.
                this.radgOutflowType.Properties.Items[1].Enabled = outflowEnable;

                // ポンプ排水量
                this.txePumpDisplacement.Text                 = workData.PumpDisplacement.ToString();

                // 時系列表示
                var defaultValueCell = new SourceGrid.Cells.Views.Cell();
                // This single view is given to every value cell, so a colour change made through
                // any one of them recolours the whole value column.
                defaultValueCell.BackColor     = System.Drawing.Color.White;
                defaultValueCell.ForeColor     = System.Drawing.Color.Black;
                defaultValueCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

                // 数値セルを作成する
                var numCellEdit = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof (double));
                // Shows three decimals, matching the rounding applied when the cells are filled.
                numCellEdit.TypeConverter =
                    new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof (double), "###0.000");

                // ヘッダ
                this.InitHeader();

                // The grid was just reduced to its header row by InitHeader; with an empty series
                // nothing more is added and SetGrid is not called.
                int num = workData.DrainageData.Count;
                if (num > 0){
                    // Inserting 1 + num rows after the header leaves one spare row: for num = 3,
                    // RowsCount becomes 5, rows 1 to 3 hold data and row 4 stays empty.
                    int sptNum = num;

                    // 初期化処理
                    this.grdPumpDisplacement.Rows.InsertRange(csMaxHeaderRowCount, (1 + num));
                    // The fixed-row count is set again after the insert so the header row stays
                    // frozen.
                    this.grdPumpDisplacement.FixedRows = csMaxHeaderRowCount;

                    // 前行の日付
                    string bfDate = "x";
                    // 日付　スタイル
                    var editDate = new SourceGrid.Cells.Editors.DateTimePicker();
                    // Date and time columns carry display-only pickers (EnableEdit false), so the
                    // user can change only the value column.
                    editDate.TypeConverter =
                        new DevAge.ComponentModel.Converter.DateTimeTypeConverter(@"yyyy/MM/dd");
                    editDate.EnableEdit = false;

                    var editDate2 = new SourceGrid.Cells.Editors.DateTimePicker();
                    editDate2.TypeConverter =
                        new DevAge.ComponentModel.Converter.DateTimeTypeConverter(@"HH:mm:ss");
                    editDate2.EnableEdit = false;
                    // Date and time cells use the locked background colour whatever the drainage
                    // class.
                    var defaultTimeCell = new SourceGrid.Cells.Views.Cell();
                    defaultTimeCell.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Additive;
                    defaultTimeCell.BackColor = PublicDefine.GridBackColot_Lock;
                    defaultTimeCell.ForeColor = System.Drawing.Color.Black;
                    defaultTimeCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;


                    // The parent's DateTimeArray is indexed with the same s as DrainageData, so it
                    // must hold at least num entries.
                    for (int s = 0; s < sptNum; s++){
                        int r = s + 1;
                        // 日付・時刻
                        DateTime dateItem = this.ParentCallBack.EditManager.DateTimeArray[s];
                        string updValueDate = dateItem.ToShortDateString();
                        string updValueTime = dateItem.ToLongTimeString();
                        // The date is shown only on the first row of each day: bfDate starts as
                        // "x", so row 1 always shows it, and a second time on the same day gets a
                        // blank date cell. Both strings use the current culture's short date and
                        // long time formats.
                        if (updValueDate == bfDate){
                            updValueDate = "";
                        }else{
                            bfDate = updValueDate;
                        }
                        // Column０
                        int c0 = 0;
                        this.grdPumpDisplacement[r, (c0)] = new SourceGrid.Cells.Cell(updValueDate, typeof (string));
                        this.grdPumpDisplacement[r, (c0)].View = defaultTimeCell;
                        this.grdPumpDisplacement[r, (c0)].Editor = editDate;

                        // Column１
                        c0 = c0 + 1;
                        this.grdPumpDisplacement[r, (c0)] = new SourceGrid.Cells.Cell(updValueTime, typeof (string));
                        this.grdPumpDisplacement[r, (c0)].View = defaultTimeCell;
                        this.grdPumpDisplacement[r, (c0)].Editor = editDate2;

                        // Column２
                        c0 = c0 + 1;
                        // Example: a stored 1.23456 is shown as 1.235.
                        double updValue = Math.Round(workData.DrainageData[s], 3, MidpointRounding.AwayFromZero);
                        this.grdPumpDisplacement[r, (c0)] = new SourceGrid.Cells.Cell(updValue, typeof (double));
                        this.grdPumpDisplacement[r, (c0)].View = defaultValueCell;
                        this.grdPumpDisplacement[r, (c0)].Editor = numCellEdit;
                    }
                    // 画面の状態を設定する
                    this.SetGrid();
                }
            }finally{
                // Runs even if filling failed; the exception then propagates and ShowDialog below
                // is not reached.
                grdPumpDisplacement.ResumeLayout();
                grdPumpDisplacement.Refresh();
                this.EventStopFlg = false;
            }
            // Blocks until one of the buttons hides the form; the flag they set decides whether
            // the record is updated.
            this.ShowDialog();

            // 画面内容をレコードに転送
            if (_updateFieldFlg){
                // フィールド転送
                this.UpdateFields(ref workData);
            }
        }

        #endregion

        /// <summary> 現在の画面内容をレコードに反映 </summary>
        /// <param name="updateRef"> 内容ポインタ </param>
        private void UpdateFields (ref WaterWayDataPumpRecord updateRef) {
            // Index 1 means time series; any other index, including -1, stores 一定排水量.
            switch (this.radgDrainageClass.SelectedIndex){
                case 1:
                    // DataRow設定
                    updateRef.PumpDrainageDivision = MeshBase.PumpDrainageClass.時系列;
                    break;
                default:
                    // DataRow設定
                    updateRef.PumpDrainageDivision = MeshBase.PumpDrainageClass.一定排水量;
                    break;
            }

            // DataRow設定 //
            // ※新システムでは取得した河道属性をもとに手入力させることとしたので
            // 　登録前に本処理で自己判断に置き換える必要がある
            if (appStat.ApplicationEdition == ObdeLin.Data.FunctionsTable.AppEdition.VersionLite){
                // Liteの場合
                updateRef.DrainageDivision = MeshBase.DrainageClass.域外;
            }else{
                // 域外 and no selection both clear the linked river section and its ID; 河道 keeps
                // whatever section is already linked.
                switch (this.radgOutflowType.SelectedIndex){
                    case 0: // 域外
                        updateRef.DrainageDivision = MeshBase.DrainageClass.域外; // 域外
                        updateRef.OutflowRiverSection = null;
                        updateRef.OutflowRiverSectionID = ObjectId<RiverSection>.Empty;
                        break;
                    case 1: // 河道
                        updateRef.DrainageDivision = MeshBase.DrainageClass.河道;
                        break;
                    default:
                        updateRef.DrainageDivision = MeshBase.DrainageClass.未設定;
                        updateRef.OutflowRiverSection = null;
                        updateRef.OutflowRiverSectionID = ObjectId<RiverSection>.Empty;
                        break;
                }}
            // Written whatever the drainage class, parsed from the text box with the current
            // culture.
            updateRef.PumpDisplacement = Convert.ToDouble(this.txePumpDisplacement.Text);

            // 時系列データ
            if (this.radgDrainageClass.SelectedIndex == 1){
                // The list is cleared first, so the grid replaces the series rather than appending
                // to it.
                updateRef.UseDrainageData = true;
                updateRef.DrainageData.Clear();
                // Minus the header and the spare row: with RowsCount 5, ct is 3 and rows 1 to 3
                // are read from column 2. With an empty series RowsCount is 1, ct is -1 and the
                // list stays empty. A cell whose Value is null converts to 0.
                int ct = grdPumpDisplacement.RowsCount - 1 - 1;
                if (ct > 0){
                    int i = 0;
                    for (int r = 0; r < ct; r++){
                        i++;
                        double data = Convert.ToDouble(grdPumpDisplacement[i, 2].Value);
                        updateRef.DrainageData.Add(data);
                    }
                }
            } else {
                // The stored series itself is kept; only the flag says it is not used.
                updateRef.UseDrainageData = false;
            }
        }

        /// <summary> 【キャンセル】ボタン </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント発生時の状態を格納しているオブジェクト </param>
        private void sbtnCancel_Click (object sender, EventArgs e) {
            // Leaves _updateFieldFlg false so DisplayData skips UpdateFields after the dialog
            // returns.
            this._updateFieldFlg = false;
            this.FormHide();
        }

        /// <summary> 【OK】ボタン </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント発生時の状態を格納しているオブジェクト </param>
        private void sbtnUpdate_Click (object sender, EventArgs e) {
            // データ処理中は更新できない
            if (EventStopFlg){
                // The dialog stays open in both refusal cases; in the Lite edition the outflow
                // index is always 0, so only the first check can apply there.
                MessageBox.Show("データ処理中は更新できません。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }else if (radgOutflowType.SelectedIndex == -1){
                MessageBox.Show("排出先区分が未選択です。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }else{
                // Read by DisplayData once ShowDialog returns.
                this._updateFieldFlg = true;
                this.FormHide();
            }
        }

        /// <summary> フォームロード </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント発生時の状態を格納しているオブジェクト </param>
        private void frmPumpBase_Load (object sender, EventArgs e) { }

        /// <summary> 排水量使用チェック変更 </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント発生時の状態を格納しているオブジェクト </param>
        private void chkeUsePumpDisplacement_CheckStateChanged (object sender, EventArgs e) { this.SetGrid(); }

        #region グリッド編集制御　　// 処理多いので別プロシージャで制御

        /// <summary> データグリッドビューの各種設定 </summary>
        private void SetGrid () {
            // Applies the drainage-class state to the grid only; the constant-discharge text box
            // is enabled or disabled by radgDrainageClass_SelectedIndexChanged.
            bool gridEnable;
            var cellColor = System.Drawing.Color.White;

            if (this.radgDrainageClass.SelectedIndex == 1){
                gridEnable = true;
                this.SetCellBackColor(cellColor);
            }else{
                gridEnable = false;
                cellColor = PublicDefine.GridBackColot_Lock;
                this.SetCellBackColor(cellColor);
            }
            this.grdPumpDisplacement.Enabled = gridEnable;
        }

        /// <summary> Cell の背景色を変更 </summary>
        /// <param name="io_CellBg"> 変更色 </param>
        private void SetCellBackColor (System.Drawing.Color io_CellBg) {
            int i;
            // Stopping at RowsCount - 1 skips the header row and the trailing spare row, so only
            // rows holding data are touched.
            int t = this.grdPumpDisplacement.RowsCount - 1;

            for (i = 1; i < t; i++){
                this.grdPumpDisplacement[i, (2)].View.BackColor = io_CellBg;
            }

            this.grdPumpDisplacement.Refresh();
        }

        #endregion

        /// <summary> 排水区分変更イベント </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント発生時の状態を格納しているオブジェクト </param>
        private void radgDrainageClass_SelectedIndexChanged (object sender, EventArgs e) {
            // With no selection (-1) both the grid and the text box end up disabled.
            this.grdPumpDisplacement.Enabled = (this.radgDrainageClass.SelectedIndex == 1);
            this.txePumpDisplacement.Enabled = (this.radgDrainageClass.SelectedIndex == 0);
            // Recolours the value column of the rows already in the grid; Enabled is set just
            // above, so SetGrid is not called here.
            if (this.radgDrainageClass.SelectedIndex == 1){
                SetCellBackColor(System.Drawing.Color.White);
            }else{
                SetCellBackColor(PublicDefine.GridBackColot_Lock);
            }
        }

        #region グリッドサイドメニュー　編集

        /// <summary> 編集メニュー→すべて選択 </summary>
        private void tsmiEdit_AllSelect_Click (object sender, EventArgs e){
            // Only Obnodor2 acts on the grid, XIxravio does nothing, and any other engine throws
            // ArgumentOutOfRangeException out of the click handler.
            switch (EngineClass){
                case ObdeLin.Class.AnalyzeEngine.Obnodor2:
                    this.GridSelectALL(this.grdPumpDisplacement, 1);
                    break;
                case ObdeLin.Class.AnalyzeEngine.XIxravio:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary> 編集メニュー→選択解除 </summary>
        private void tsmiEdit_UnAllSelect_Click (object sender, EventArgs e) {
            // Same engine dispatch as select-all: only Obnodor2 acts, XIxravio does nothing, and
            // any other engine throws out of the handler.
            switch (EngineClass){
                case ObdeLin.Class.AnalyzeEngine.Obnodor2:
                    this.GridUnSelectALL(this.grdPumpDisplacement, 0);
                    break;
                case ObdeLin.Class.AnalyzeEngine.XIxravio:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary> 編集メニュー→コピー </summary>
        private void tsmiEdit_Copy_Click (object sender, EventArgs e) {
            // Copies the grid to the clipboard for Obnodor2 only, with the same dispatch as the
            // two handlers above.
            switch (EngineClass){
                case ObdeLin.Class.AnalyzeEngine.Obnodor2:
                    this.CopyGridToClipBoard(this.grdPumpDisplacement);
                    break;
                case ObdeLin.Class.AnalyzeEngine.XIxravio:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary> 編集メニュー→貼り付け </summary>
        private void tsmiEdit_Paste_Click (object sender, EventArgs e) {
            // Unlike the other menu handlers, every exception here is caught, including the one
            // for an unknown engine, and reported as a paste failure.
            try{
                switch (EngineClass){
                    case ObdeLin.Class.AnalyzeEngine.Obnodor2:
                        // The paste goes into the current selection region of the grid.
                        var region = new SourceGrid.RangeRegion(this.grdPumpDisplacement.Selection.GetSelectionRegion());
                        this.grdPumpDisplacement.PerformPaste(region);
                        MessageBox.Show("グリッドに貼り付けました。", "処理完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case ObdeLin.Class.AnalyzeEngine.XIxravio:
                        // For XIxravio the completion message is shown, but the grid is left
                        // unchanged.
                        MessageBox.Show("グリッドに貼り付けました。", "処理完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }catch (Exception){
                MessageBox.Show("クリップボードに貼り付けできません。", "処理エラー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #endregion
    }
}
