/*
 * Shows the characteristic records of river sections in a SourceGrid and writes grid edits back
 * into the records held by the main form's DataManager. DisplayData rebuilds the data rows: the
 * focused section's records come first and stay editable, and then come the records of every other
 * section, locked and shown only when the checkbox is ticked. The CellEvent controller maps a grid
 * row back to its record through the ID text in column 0 and the number in column 1. The insert
 * and remove buttons change the section chosen by DisplayRiverChIndex and DisplayRiverSecIndex and
 * then redraw the grid, so those indexes must be set and DisplayData called first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevAge.ComponentModel.Converter;
using DevAge.ComponentModel.Validator;
using DevAge.Drawing;
using DevAge.Windows.Forms;
using ObdeLin.Data;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 河道断面特性フォーム クラス
    /// </summary>
    public partial class frmRiverChSectionCharacteristic : frmBaseSuccession
    {
        /// <summary>
        /// モデル図表示フォームクラス
        /// </summary>
        frmRiverChannelSectionModel frmModel;

        /// <summary>
        /// 河道断面特性の変更を行うセルイベント（クラス）
        /// </summary>
        public class CellEvent : SourceGrid.Cells.Controllers.ControllerBase
        {
            /// <summary>
            /// The owning form. Because CellEvent is nested in that form's class, it can read the
            /// form's private grid, its header row count, editManager and currentRiverChrRecord.
            /// </summary>
            private frmRiverChSectionCharacteristic myForm;

            /// <summary>
            /// The ref parameter is only read here. The controller keeps this one form reference
            /// for its whole life.
            /// </summary>
            public CellEvent(ref frmRiverChSectionCharacteristic formInstance)
            {
                myForm = formInstance;
            }

            /// <summary>
            /// フォーカスを受け取った時にカレント対象の特性情報を取得
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnFocusEntered(SourceGrid.CellContext sender, EventArgs e)
            {
                int writeRowIndex = sender.Position.Row - myForm.csMaxHeaderRowCount_RiverSectionChar;

                // カレント対象の特性情報取得
                int riverChIndex;
                int riverSecIndex;
                // Column 1 shows the record's Index plus one (see SetCellRowData), so subtracting
                // one gives the zero-based index used for the lookup. For example, a cell showing
                // 3 gives charIndex 2.
                int charIndex = Convert.ToInt32(myForm.grdRiverSectionChar[sender.Position.Row, 1].Value);
                charIndex--;
                // Gets the grid, the focused position and column 0, where SetCellRowData writes
                // the "river-section" ID text, and returns the river and section indexes through
                // its out parameters.
                GlobalMethod.GetRvSecIndex(myForm.grdRiverSectionChar, sender.Position, 0, myForm.parentCallBack.EditManager, out riverChIndex, out riverSecIndex);
                // Looks up the record by river, section and characteristic index. The lookup
                // result, not the grid row, decides which record is current.
                FuncResult<RiverSectionCharacter> funcRet = myForm.editManager.RiverChannelTbl.GetRiverCharRecord(riverChIndex, riverSecIndex, charIndex);
                // When the lookup is empty, the previously current record stays in place, so the
                // insert and remove buttons still act on the row that was focused before.
                if (!funcRet.IsEmpty)
                {
                    myForm.currentRiverChrRecord = funcRet.Value;
                }

                // Runs the base focus handling after the current record has been updated.
                base.OnFocusEntered(sender, e);
            }

            /// <summary>
            /// 数値の変更を行った際の処理
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
            {
                int Col = sender.Position.Column;
                int Row = sender.Position.Row;
                int writeRowIndex = Row - myForm.csMaxHeaderRowCount_RiverSectionChar;

                // カレント対象の特性情報取得
                int riverChIndex;
                int riverSecIndex;
                // Resolves the record again from the edited row instead of trusting
                // currentRiverChrRecord, because a value can change in a row other than the last
                // one focused.
                int charIndex = Convert.ToInt32(myForm.grdRiverSectionChar[sender.Position.Row, 1].Value);
                charIndex--;
                GlobalMethod.GetRvSecIndex(myForm.grdRiverSectionChar, sender.Position, 0, myForm.parentCallBack.EditManager, out riverChIndex, out riverSecIndex);
                FuncResult<RiverSectionCharacter> funcRet = myForm.editManager.RiverChannelTbl.GetRiverCharRecord(riverChIndex, riverSecIndex, charIndex);
                // If no record matches, the edit is not stored, and the base OnValueChanged is
                // skipped as well.
                if (funcRet.IsEmpty)
                {
                    return;
                }
                // The record becomes current, so a later insert or remove works relative to the
                // row just edited.
                myForm.currentRiverChrRecord = funcRet.Value;

                string cellValue = myForm.grdRiverSectionChar[Row, Col].Value.ToString();
                // Columns map to properties by position and must stay in step with the layout
                // built in InitHeader and SetCellRowData: 2 is water level, 3 width, 4 area, 5
                // mean depth, 6 and 7 low-water area and depth, 8 and 9 high-water area and depth.
                // Columns 0 and 1 are the read-only ID and number. Any other column matches no
                // case and changes nothing.
                switch (Col)
                {
                    case 2:
                        myForm.currentRiverChrRecord.WaterLevel = Convert.ToDouble(cellValue);
                        break;
                    case 3:
                        myForm.currentRiverChrRecord.CrossSectionWidth = Convert.ToDouble(cellValue);
                        break;
                    case 4:
                        myForm.currentRiverChrRecord.CrossSectionArea = Convert.ToDouble(cellValue);
                        break;
                    case 5:
                        myForm.currentRiverChrRecord.HydraulicMeanDepth = Convert.ToDouble(cellValue);
                        break;
                    case 6:
                        myForm.currentRiverChrRecord.LowWaterCrossSectionArea = Convert.ToDouble(cellValue);
                        break;
                    case 7:
                        myForm.currentRiverChrRecord.LowWaterHydraulicMeanDepth = Convert.ToDouble(cellValue);
                        break;
                    case 8:
                        myForm.currentRiverChrRecord.HighWaterCrossSectionArea = Convert.ToDouble(cellValue);
                        break;
                    case 9:
                        myForm.currentRiverChrRecord.HighWaterHydraulicMeanDepth = Convert.ToDouble(cellValue);
                        break;
                    case 0:
                        break;
                    case 1:
                        break;
                }

                // 裏で行う再描画の一時停止
                try
                {
                    // A longer number can widen a column, so the cells are re-measured after each
                    // change. Layout is suspended while they are measured.
                    myForm.grdRiverSectionChar.SuspendLayout();
                    myForm.grdRiverSectionChar.AutoSizeCells();
                }
                finally
                {
                    // Sits in finally so the grid resumes layout even if measuring throws.
                    myForm.grdRiverSectionChar.ResumeLayout();
                }

                base.OnValueChanged(sender, e);
            }

            /// <summary>
            /// 編集確定後セル格子移動を横方向に移動するように補正
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
            {
                // The base handler runs first so the edit is finished before focus moves.
                base.OnEditEnded(sender, e);

                int moveColIndex = -1;
                int moveRowIndex = -1;

                // Focus moves right along the row. From the last column it wraps to column 2, the
                // first editable one, of the next row. With ColumnsCount 11, ending an edit at
                // column 5 moves focus to column 6 of the same row, and ending at column 10 moves
                // it to row + 1, column 2.
                if (sender.Position.Column < myForm.grdRiverSectionChar.ColumnsCount - 1)
                {
                    moveColIndex = sender.Position.Column + 1;
                    moveRowIndex = sender.Position.Row;
                }
                else
                {
                    moveColIndex = 2;
                    moveRowIndex = sender.Position.Row + 1;
                }

                // The second argument of Focus is true, matching the other Selection.Focus calls
                // in this form.
                myForm.grdRiverSectionChar.Selection.Focus(
                    new SourceGrid.Position(moveRowIndex, moveColIndex), true);
            }
        }
        #region メンバ変数

        // ユーザ側の編集セルのロック/アンロック指示(選択範囲内に複数区間が含まれている場合はロック）
        private bool UnLockPluralCharacterFlg = true;

        // 最後に描画したメインテーブルのレコードのインデックス
        // （「他の河道断面を表示する」時の表示位置に使います）
        int lastDisplayRowIndex = -1;

        // 表示中の河道断面
        private RiverSection riverSecTblRef;

        #endregion

        #region 定数

        // 河道断面特性表での表示ヘッダの列数
        private int csMaxHeaderColCount_RiverSectionChar = 11;

        // 河道断面特性表での表示ヘッダの行数（fixed行）
        private int csMaxHeaderRowCount_RiverSectionChar = 2;

        // 行の削除前に行状態を確認するカラム番号（列インデックス）
        private int removeLineStatCheckRowIndex = 2;

        #endregion

        #region 非共有型 プロパティ設定

        /// <summary>
        /// The record last focused or edited. Its Index sets where AddNewCurrentRow inserts. When
        /// it is Empty, removal is blocked, and insertion is blocked unless the section has no
        /// records yet. Insert, remove and DisplayData reset it to Empty.
        /// </summary>
        private RiverSectionCharacter currentRiverChrRecord = RiverSectionCharacter.Empty;

        /// <summary>
        /// 親フォーム保持領域
        /// </summary>
        private frmMain parentCallBack;
        /// <summary>
        /// Read-only access to the main form passed to the constructor.
        /// </summary>
        public frmMain ParentCallBack
        {
            get
            {
                return parentCallBack;
            }
        }

        /// <summary>
        /// データ管理クラスの参照用プロパティ
        /// </summary>
        /// <remarks>注意：親メニューのプロパティを直接ローカル参照している</remarks>
        private DataManager editManager
        {
            get
            {
                // Each access reads the parent's EditManager again, so this form always works on
                // whatever DataManager the main form holds at that moment.
                return ParentCallBack.EditManager;
            }
        }

        /// <summary>
        /// フォーム表示の際の河川インデックス保存用
        /// </summary>
        public int DisplayRiverChIndex { set; get; }

        /// <summary>
        /// フォーム表示の際の断面インデックス保存用
        /// </summary>
        public int DisplayRiverSecIndex { set; get; }


        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmRiverChSectionCharacteristic(ref frmMain parentInstance)
        {
            // Must run before InitHeader, because it creates the grid that InitHeader fills.
            InitializeComponent();

            // 参照元クラスのインスタンス取得
            ParentInstance = parentInstance;
            // The base-class ParentInstance and this form's parentCallBack get the same main form.
            // editManager reads through parentCallBack, so it has to be set before any grid event
            // fires.
            parentCallBack = parentInstance;

            // ヘッダデータ作成
            InitHeader();

            // 以下セルのイベント処理
            frmRiverChSectionCharacteristic myForm = this;
            // A local variable is used because in a class `this` cannot be passed by ref.
            CellEvent myController = new CellEvent(ref myForm);
            // Adding the controller to the grid's own controller list makes its overrides run for
            // cell events across the whole grid, data rows included.
            grdRiverSectionChar.Controller.AddController(myController);
        }

        /// <summary>
        /// グリッドを指定した位置にフォーカスさせるタイプのメソッド
        /// </summary>
        /// <param name="riverChIndex"></param>
        /// <param name="riverSecIndex"></param>
        /// <param name="charIndex"></param>
        public void SetGridFocus(
            int riverChIndex,
            int riverSecIndex,
            int charIndex)
        {
            // Builds the same "river+1-section+1" text that SetCellRowData puts in column 0. For
            // example, riverChIndex 0 and riverSecIndex 2 give "1-3".
            string caption01 = string.Format("{0}-{1}",
                Convert.ToString(riverChIndex + 1),
                Convert.ToString(riverSecIndex + 1));
            // The caller must pass the 1-based number shown in column 1, not the record's
            // zero-based Index. To focus the record with Index 4, pass 5.
            string caption02 = Convert.ToString(charIndex); // ＋1しない

            int rowCount = grdRiverSectionChar.RowsCount;
            // Scans the data rows below the two header rows and stops at the first row whose ID
            // and number both match. If nothing matches, neither focus nor scrolling changes.
            for (int targetIndex = csMaxHeaderRowCount_RiverSectionChar; targetIndex < rowCount; targetIndex++)
            {
                string caption01_cell = grdRiverSectionChar[targetIndex, 0].Value.ToString();
                string caption02_cell = grdRiverSectionChar[targetIndex, 1].Value.ToString();

                if (caption01_cell == caption01
                    && caption02 == caption02_cell)
                {
                    // Puts focus on column 0 of the matching row. Because SelectionMode is Row,
                    // this selects the whole row.
                    grdRiverSectionChar.Selection.Focus(
                        new SourceGrid.Position(targetIndex, 0), true);

                    // Scrolls the grid so that the focused row is visible.
                    grdRiverSectionChar.ShowCell(new SourceGrid.Position(targetIndex, 0), true);
                    return;
                }
            }
        }

        /// <summary>
        /// 中間格子の表示ヘッダを登録する
        /// </summary>
        protected override void InitHeader()
        {
            // Layout is suspended inside try, so the finally block resumes it even if building a
            // header throws.
            try
            {
                // One view object is shared by every header cell, so changing it changes all the
                // headers.
                SourceGrid.Cells.Views.Cell viewForHeader = new SourceGrid.Cells.Views.Cell();
                viewForHeader.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
                viewForHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                viewForHeader.BackColor = System.Drawing.SystemColors.Control;
                viewForHeader.ForeColor = Color.Black;


                int lineIndex = 0;
                int colIndex = 0;
                grdRiverSectionChar.SuspendLayout();
                // Clears every row, data rows included, before the two header rows are added
                // again.
                grdRiverSectionChar.Rows.Clear();
                // Sets 11 columns. The headers below fill columns 0 to 9, and OnEditEnded wraps at
                // ColumnsCount - 1.
                grdRiverSectionChar.ColumnsCount = csMaxHeaderColCount_RiverSectionChar;

                // FixedRowの数
                grdRiverSectionChar.FixedRows = csMaxHeaderRowCount_RiverSectionChar;

                // The text for each header is built into this variable, just before the header
                // that uses it is written.
                string headerText = "";

                // 行追加
                grdRiverSectionChar.Rows.InsertRange(0, csMaxHeaderRowCount_RiverSectionChar);

                // 河道No. 
                headerText = "河道断面" + Environment.NewLine + "ID";
                // The first six headers are written in row 0 with RowSpan 2, so they also cover
                // header row 1.
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                // The span makes the second header row start its own cells at column 6.
                grdRiverSectionChar[lineIndex, colIndex].RowSpan = 2;
                // Fixed widths are given here; AutoSizeCells at the end can still change them.
                grdRiverSectionChar[lineIndex, colIndex].Column.Width = 60;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;

                // 行番号
                headerText = "特性" + Environment.NewLine + "No.";
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].RowSpan = 2;
                grdRiverSectionChar[lineIndex, colIndex].Column.Width = 42;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;
                                
                // 水位
                headerText = "水位" + Environment.NewLine + "(m)";
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].RowSpan = 2;
                grdRiverSectionChar[lineIndex, colIndex].Column.Width = 42;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;

                // 水面幅
                headerText = "水面幅" + Environment.NewLine + "(m)";
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].RowSpan = 2;
                grdRiverSectionChar[lineIndex, colIndex].Column.Width = 42;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;

                // 河積
                headerText = "河積" + Environment.NewLine + "(m2)";
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].RowSpan = 2;
                grdRiverSectionChar[lineIndex, colIndex].Column.Width = 42;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;

                // 径深
                headerText = "径深" + Environment.NewLine + "(m)";
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].RowSpan = 2;
                grdRiverSectionChar[lineIndex, colIndex].Column.Width = 42;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;

                // 低水路部
                headerText = "低水路部";
                // The low-water header spans columns 6 and 7, and colIndex skips past the covered
                // column.
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].ColumnSpan = 2;
                grdRiverSectionChar[lineIndex, colIndex].Column.MinimalWidth = 88;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;
                colIndex++;

                // 高水敷部
                headerText = "高水敷部";
                // The high-water header spans columns 8 and 9 in the same way.
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].ColumnSpan = 2;
                grdRiverSectionChar[lineIndex, colIndex].Column.MinimalWidth = 88;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;
                colIndex++;

                // ヘッダ格子の2行目
                lineIndex++;
                // Moves past the six columns covered by the two-row headers, so colIndex ends at
                // 6, below "低水路部".
                colIndex = 0;
                colIndex++;
                colIndex++;
                colIndex++;
                colIndex++;
                colIndex++;
                colIndex++;

                // 低水路部
                headerText = "河積(m2)";
                // The sub-headers in row 1 are area then depth, low-water first. This order
                // matches the switch in CellEvent.OnValueChanged.
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].Column.MinimalWidth = 42;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;

                headerText = "径深(m)";
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].Column.MinimalWidth = 42;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;

                // 高水敷部
                headerText = "河積(m2)";
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].Column.MinimalWidth = 42;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;

                headerText = "径深(m)";
                grdRiverSectionChar[lineIndex, colIndex] = new SourceGrid.Cells.Header(headerText);
                grdRiverSectionChar[lineIndex, colIndex].Column.MinimalWidth = 42;
                grdRiverSectionChar[lineIndex, colIndex].View = viewForHeader;
                colIndex++;
                // ここまで

                grdRiverSectionChar.AutoSizeCells();
            }
            finally
            {
                // Always resumes layout, matching the SuspendLayout above.
                grdRiverSectionChar.ResumeLayout();
            }

        }

        /// <summary>
        /// 中間格子にデータを表示する
        /// </summary>
        public void DisplayData(RiverChannelTable tableRef, int riverChIndex, int riverSecIndex)
        {
            // Layout is suspended inside try, so the finally block also resumes it on the early
            // return when there are no records.
            try
            {
                // 「他の河道断面を表示する」のチェック状態
                bool isShowAnotherRecord = chkeShowAnotherRecord.Checked;

                // Suspends drawing while rows are removed and inserted in bulk.
                grdRiverSectionChar.SuspendLayout();
                // ヘッダ行以外を削除
                int removeRowCount = grdRiverSectionChar.RowsCount - csMaxHeaderRowCount_RiverSectionChar;
                if (removeRowCount > 0)
                {
                    // Only the data rows are removed. The two header rows from InitHeader stay.
                    grdRiverSectionChar.Rows.RemoveRange(csMaxHeaderRowCount_RiverSectionChar, removeRowCount);
                }

                // 総データ数を取得
                int totalCount;
                // The count from this call is the number of rows inserted in one step below.
                // SetCellRowData fills those rows in order.
                tableRef.GetRiverCharCount(out totalCount);

                // With no records, the grid keeps only its headers. currentRiverChrRecord,
                // lastDisplayRowIndex and column visibility are left as they were.
                if (totalCount == 0)
                {
                    return;
                }

                // 値の無いデータ用変数を初期化
                currentRiverChrRecord = RiverSectionCharacter.Empty;

                // Inserts every data row at once, right after the header rows.
                grdRiverSectionChar.Rows.InsertRange(csMaxHeaderRowCount_RiverSectionChar, totalCount);

                // 全河川数
                int riverChCount;
                // The river count bounds the outer loop that follows.
                tableRef.GetRiverChannelCount(out riverChCount);

                // 断面数
                int riverSecCount = 0;

                // 書き込み開始行
                int rowIndex = csMaxHeaderRowCount_RiverSectionChar;

                // フォーカスを当てているデータ群を先に表示する
                List<RiverSectionCharacter> riverCharRecord;
                RiverSection riverSecRecord;
                // The focused section is read from editManager.RiverChannelTbl, not from tableRef.
                // Every caller in this form passes that same table.
                riverSecRecord = editManager.RiverChannelTbl.RiverChannels[riverChIndex].Sections[riverSecIndex];
                // Kept so that AddNewCurrentRow can clamp its insert position to the size of this
                // section.
                riverSecTblRef = editManager.RiverChannelTbl.RiverChannels[riverChIndex].Sections[riverSecIndex];
                riverCharRecord = editManager.RiverChannelTbl.RiverChannels[riverChIndex].Sections[riverSecIndex].Characters;
                int sectionCharCount = riverCharRecord.Count;

                // セルに情報を記入
                // （フォーカスを当てているデータ群）
                SetCellRowData(ref rowIndex, riverChIndex, riverSecIndex, riverSecRecord, riverCharRecord, false, true);
                // rowIndex now points just past the focused section's rows, and the checkbox
                // handler toggles rows only from here onward. For example, with 2 header rows and
                // 3 focused records, rows 2 to 4 are written and lastDisplayRowIndex becomes 5.
                lastDisplayRowIndex = rowIndex;

                // 複数断面データの有無
                bool isUsePluralCharacterDataFlg = false;
                // Starts from UnLockPluralCharacterFlg, so columns 6 to 9 are shown whenever that
                // field is true. When it is false, any section with UsePluralCharacterFlg turns
                // them on.
                isUsePluralCharacterDataFlg = UnLockPluralCharacterFlg;

                // 他の河川の表示（「他の河道断面を表示する」の場合）
                for (int riverChLop = 0; riverChLop < riverChCount; riverChLop++)
                {
                    // The river comes from tableRef, while its sections are read from
                    // editManager's table, so both must refer to the same data.
                    RiverChannel riverChRecord = tableRef.RiverChannels[riverChLop];
                    riverSecCount = riverChRecord.Sections.Count;

                    for (int riverSecLop = 0; riverSecLop < riverSecCount; riverSecLop++)
                    {
                        riverSecRecord = editManager.RiverChannelTbl.RiverChannels[riverChLop].Sections[riverSecLop];
                        riverCharRecord = editManager.RiverChannelTbl.RiverChannels[riverChLop].Sections[riverSecLop].Characters;

                        // This check runs before the skips below, so the focused section and empty
                        // sections also count toward showing the extra columns.
                        if (riverSecRecord.UsePluralCharacterFlg)
                        {
                            isUsePluralCharacterDataFlg = true;
                        }

                        // 2重表示しないようスキップする
                        if (riverSecRecord.Parent.Index == riverChIndex && riverSecLop == riverSecIndex)
                        {
                            // The focused section was already written first. Skipping it here
                            // keeps its rows from appearing twice.
                            continue;
                        }

                        // 1データも無い箇所はスキップ
                        if (riverCharRecord.Count <= 0)
                        {
                            // A section with no records would add no rows, so it is skipped.
                            continue;
                        }

                        // セルに情報を記入
                        SetCellRowData(ref rowIndex, riverChLop, riverSecLop, riverSecRecord, riverCharRecord, true, isShowAnotherRecord);
                    }
                }

                // 複数断面の表示を切り替える
                for (int colLop = 6; colLop < 10; colLop++)
                {
                    // Shows or hides columns 6 to 9, the low-water and high-water area and depth,
                    // for every row at once.
                    grdRiverSectionChar.Columns[colLop].Visible = isUsePluralCharacterDataFlg;
                }

                // Re-measures after the rows and column visibility have been set.
                grdRiverSectionChar.AutoSizeCells();
            }
            finally
            {
                grdRiverSectionChar.ResumeLayout();
            }

        }

        /// <summary>
        /// レコード1件分のセル情報を登録する
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="riverCharRecord"></param>
        /// <param name="editLockFlg"></param>
        private void SetCellRowData(ref int rowIndex, int riverChIndex, int riverSecIndex,
            RiverSection riverSecRecord, List<RiverSectionCharacter> riverCharRecord,
            bool editLockFlg, bool showRowFlg)
        {
            // Reset to 0 for each record, because each record fills its own row from column 0.
            int colIndex = 0;

            // 数値ビュー（整列させる）
            SourceGrid.Cells.Views.Cell viewForNumberCellLeft = new SourceGrid.Cells.Views.Cell();
            viewForNumberCellLeft.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            viewForNumberCellLeft.BackColor = System.Drawing.SystemColors.Window;
            viewForNumberCellLeft.ForeColor = Color.Black;
            viewForNumberCellLeft.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            SourceGrid.Cells.Views.Cell viewForNumberCellRight = new SourceGrid.Cells.Views.Cell();
            viewForNumberCellRight.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            viewForNumberCellRight.BackColor = System.Drawing.SystemColors.Window;
            viewForNumberCellRight.ForeColor = Color.Black;
            viewForNumberCellRight.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            SourceGrid.Cells.Views.Cell viewForEditLockCell = new SourceGrid.Cells.Views.Cell();
            viewForEditLockCell.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            viewForEditLockCell.ForeColor = Color.Black;
            viewForEditLockCell.BackColor = PublicDefine.GridBackColot_Lock;
            viewForEditLockCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;


            // view作成（ロック：中央寄せ）
            SourceGrid.Cells.Views.Cell viewForLockedStringCell = new SourceGrid.Cells.Views.Cell();
            // Centred view in the lock colour, used for the ID and number columns of every row.
            viewForLockedStringCell.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            viewForLockedStringCell.BackColor = PublicDefine.GridBackColot_Lock;
            viewForLockedStringCell.ForeColor = Color.Black;
            viewForLockedStringCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;


            // edit作成（ロック：数値。文字列（数値は変更させないカラム））
            SourceGrid.Cells.Editors.TextBoxNumeric editForLockedNumericIntCell = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(int));
            // Integer editor with editing turned off, for the number column. Users cannot change a
            // record's number.
            editForLockedNumericIntCell.TypeConverter = new NumberTypeConverter(typeof(int), "#####0");
            editForLockedNumericIntCell.EnableEdit = false;

            // edit作成（アンロック：数値変更可。文字列（数値は変更させないカラム））
            SourceGrid.Cells.Editors.TextBoxNumeric editForUnLockedNumericCell = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(double));
            // Editable double editor formatted as "#####0.000", so 12.5 is shown as 12.500.
            // Columns 2 to 5 use it.
            editForUnLockedNumericCell.TypeConverter = new NumberTypeConverter(typeof(double), "#####0.000");
            editForUnLockedNumericCell.EnableEdit = true;

            // edit作成（ロック）
            SourceGrid.Cells.Editors.TextBox editForLockedStringCell = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editForLockedStringCell.EnableEdit = false;

            // edit作成（アンロック）
            SourceGrid.Cells.Editors.TextBox editForUnLockedStringCell = new SourceGrid.Cells.Editors.TextBox(typeof(string));

            // edit作成（ロック：numericDoube）
            SourceGrid.Cells.Editors.TextBoxNumeric editForEnabledLockedNumericDoubleCell = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(double));
            editForEnabledLockedNumericDoubleCell.TypeConverter = new NumberTypeConverter(typeof(double), "#####0.000");
            editForEnabledLockedNumericDoubleCell.EnableEdit = false;

            string tmpString = "";
            // Writes one grid row per record and advances rowIndex, which the caller gets back
            // through ref. The focused section is written first, so its rows start at the first
            // data row.
            foreach (RiverSectionCharacter riverChar in riverCharRecord)
            {
                colIndex = 0;

                // 河道No.(ロック）
                if (riverSecRecord.Parent.Index != riverChIndex)
                {
                    // フォーカスを当てているデータ群以外
                    tmpString = string.Format("{0}-{1}",
                        Convert.ToString(riverChIndex + 1),
                        Convert.ToString(riverSecIndex + 1));
                }
                else
                {
                    // フォーカスがあるデータ群
                    tmpString = string.Format("{0}-{1}",
                        Convert.ToString(riverSecRecord.Parent.Index + 1),
                        Convert.ToString(riverSecRecord.Index + 1));
                }
                // Column 0 holds "river+1-section+1", for example "2-4". When the section's parent
                // index differs from riverChIndex, the passed indexes are used; otherwise the
                // section's own parent index and Index are used. Column 0 is locked.
                grdRiverSectionChar[rowIndex, colIndex] = new SourceGrid.Cells.Cell(tmpString, typeof(string));
                grdRiverSectionChar[rowIndex, colIndex].View = viewForLockedStringCell;
                grdRiverSectionChar[rowIndex, colIndex].Editor = editForLockedStringCell;
                colIndex++;


                // 行番号
                tmpString = Convert.ToString(riverChar.Index + 1);
                // The number column shows Index + 1 as text. OnFocusEntered, OnValueChanged and
                // RemoveCurrentRow subtract one to get back to the index.
                grdRiverSectionChar[rowIndex, colIndex] = new SourceGrid.Cells.Cell(tmpString, typeof(int));
                grdRiverSectionChar[rowIndex, colIndex].View = viewForLockedStringCell;
                grdRiverSectionChar[rowIndex, colIndex].Editor = editForLockedNumericIntCell;
                colIndex++;

                // 以下編集可能制御
                // 水位
                grdRiverSectionChar[rowIndex, colIndex] =
                    new SourceGrid.Cells.Cell(riverChar.WaterLevel, typeof(double));
                // Columns 2 to 5 are editable, right-aligned doubles. SetGridBackColor later locks
                // them again in rows that belong to other sections.
                grdRiverSectionChar[rowIndex, colIndex].View = viewForNumberCellRight;
                grdRiverSectionChar[rowIndex, colIndex].Editor = editForUnLockedNumericCell;
                colIndex++;

                // 水面幅
                grdRiverSectionChar[rowIndex, colIndex] =
                    new SourceGrid.Cells.Cell(riverChar.CrossSectionWidth, typeof(double));
                grdRiverSectionChar[rowIndex, colIndex].View = viewForNumberCellRight;
                grdRiverSectionChar[rowIndex, colIndex].Editor = editForUnLockedNumericCell;
                colIndex++;

                // 河積
                grdRiverSectionChar[rowIndex, colIndex] =
                    new SourceGrid.Cells.Cell(riverChar.CrossSectionArea, typeof(double));
                grdRiverSectionChar[rowIndex, colIndex].View = viewForNumberCellRight;
                grdRiverSectionChar[rowIndex, colIndex].Editor = editForUnLockedNumericCell;
                colIndex++;

                // 径深
                grdRiverSectionChar[rowIndex, colIndex] =
                    new SourceGrid.Cells.Cell(riverChar.HydraulicMeanDepth, typeof(double));
                grdRiverSectionChar[rowIndex, colIndex].View = viewForNumberCellRight;
                grdRiverSectionChar[rowIndex, colIndex].Editor = editForUnLockedNumericCell;
                // After this increment colIndex is 6, the column where SetSubCell starts writing
                // the four low-water and high-water cells.
                colIndex++;


                // 以下、
                // グリッド入力関連の制御（低水路部・高水敷部）
                SetSubCell(riverChar, UnLockPluralCharacterFlg, rowIndex, colIndex);


                // フォーカスを当てているデータ群以外の場合はロック
                if (editLockFlg)
                {
                    // ロック
                    SetGridBackColor(rowIndex);
                }

                // 行を非表示にする
                // フォーカスを当てているデータ群の場合は常に表示
                if (showRowFlg)
                {
                    // The focused section always passes true, so its rows stay visible. The other
                    // sections' rows follow the checkbox state read at the start of DisplayData.
                    grdRiverSectionChar.Rows.ShowRow(rowIndex);
                }
                else
                {
                    grdRiverSectionChar.Rows.HideRow(rowIndex);
                }

                // Moves to the next row, which the next record or the next section will fill.
                rowIndex++;
            }
        }

        /// <summary>
        /// 指定した行に子を格子を登録する
        /// 引数：「複数断面の使用有無」のチェック結果
        /// </summary>
        public void SetSubCell(RiverSectionCharacter riverChar, bool isPluralSection,
            int writeRowIndex, int colIndex)
        {
            // 表示関連の宣言
            SourceGrid.Cells.Views.Cell viewForNumberDefaultCellLeft = new SourceGrid.Cells.Views.Cell();
            viewForNumberDefaultCellLeft.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            viewForNumberDefaultCellLeft.BackColor = System.Drawing.SystemColors.Window;
            viewForNumberDefaultCellLeft.ForeColor = Color.Black;
            viewForNumberDefaultCellLeft.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            SourceGrid.Cells.Views.Cell viewForNumberCellRight = new SourceGrid.Cells.Views.Cell();
            viewForNumberCellRight.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            viewForNumberCellRight.BackColor = System.Drawing.SystemColors.Window;
            viewForNumberCellRight.ForeColor = Color.Black;
            viewForNumberCellRight.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            SourceGrid.Cells.Editors.TextBoxNumeric editForUnLockedNumericCell = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(double));
            editForUnLockedNumericCell.TypeConverter = new NumberTypeConverter(typeof(double), "#####0.000");
            editForUnLockedNumericCell.EnableEdit = true;

            SourceGrid.Cells.Editors.TextBox editForLockedStringCell = new SourceGrid.Cells.Editors.TextBox(typeof(string));

            // With the flag set, four double cells are written from colIndex onward, and then
            // fixed columns 6 to 9 get an editable view. This relies on the caller passing
            // colIndex 6.
            if (isPluralSection)
            {
                // View設定
                // 低水路部_河積
                grdRiverSectionChar[writeRowIndex, colIndex] =
                    new SourceGrid.Cells.Cell(riverChar.LowWaterCrossSectionArea, typeof(double));
                // Each write moves one column right, in the same order as the headers: low-water
                // area, low-water depth, high-water area, high-water depth.
                colIndex++;
                // 低水路部_径深
                grdRiverSectionChar[writeRowIndex, colIndex] =
                    new SourceGrid.Cells.Cell(riverChar.LowWaterHydraulicMeanDepth, typeof(double));
                colIndex++;
                // 高水敷部_河積
                grdRiverSectionChar[writeRowIndex, colIndex] =
                    new SourceGrid.Cells.Cell(riverChar.HighWaterCrossSectionArea, typeof(double));
                colIndex++;
                // 高水敷部_径深
                grdRiverSectionChar[writeRowIndex, colIndex] =
                    new SourceGrid.Cells.Cell(riverChar.HighWaterHydraulicMeanDepth, typeof(double));
                colIndex++;

                // セルの制御
                for (int lop = 6; lop < 10; lop++)
                {
                    // The same editable double editor and right-aligned view as the main numeric
                    // columns are used here.
                    grdRiverSectionChar[writeRowIndex, lop].View = viewForNumberCellRight;
                    grdRiverSectionChar[writeRowIndex, lop].Editor = editForUnLockedNumericCell;
                }
            }
            else
            {
                // View設定
                // 低水路部_河積
                grdRiverSectionChar[writeRowIndex, colIndex] = null;
                colIndex++;
                // 低水路部_径深
                grdRiverSectionChar[writeRowIndex, colIndex] = null;
                colIndex++;
                // 高水敷部_河積
                grdRiverSectionChar[writeRowIndex, colIndex] = null;
                colIndex++;
                // 高水敷部_径深
                grdRiverSectionChar[writeRowIndex, colIndex] = null;
                colIndex++;
            }
        }

        /// <summary>
        /// ロック行の色
        /// </summary>
        /// <param name="rowIndex"></param>
        private void SetGridBackColor(int rowIndex)
        {
            // ロック表示方法1
            SourceGrid.Cells.Views.Cell viewForNumberCenter = new SourceGrid.Cells.Views.Cell();
            // Builds the views and editors for a locked row. Only the lock-coloured views and the
            // non-editable editors are assigned below.
            viewForNumberCenter.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            viewForNumberCenter.BackColor = System.Drawing.SystemColors.Window;
            viewForNumberCenter.ForeColor = Color.Black;
            viewForNumberCenter.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            SourceGrid.Cells.Views.Cell viewForNumberCellRight = new SourceGrid.Cells.Views.Cell();
            viewForNumberCellRight.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            viewForNumberCellRight.BackColor = System.Drawing.SystemColors.Window;
            viewForNumberCellRight.ForeColor = Color.Black;
            viewForNumberCellRight.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            // view作成（ロック：数値を右寄せ）
            SourceGrid.Cells.Views.Cell viewForLockedNumberCellCenter = new SourceGrid.Cells.Views.Cell();
            viewForLockedNumberCellCenter.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            viewForLockedNumberCellCenter.ForeColor = Color.Black;
            // The lock colour on this view marks the row as locked. RemoveCurrentRow compares
            // column 2's BackColor with GridBackColot_Lock to refuse removing such rows.
            viewForLockedNumberCellCenter.BackColor = PublicDefine.GridBackColot_Lock;
            viewForLockedNumberCellCenter.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            // view作成（ロック：文字列を中央寄せ）
            SourceGrid.Cells.Views.Cell viewForLockedStringCellCenter = new SourceGrid.Cells.Views.Cell();
            viewForLockedStringCellCenter.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            viewForLockedStringCellCenter.BackColor = PublicDefine.GridBackColot_Lock;
            viewForLockedStringCellCenter.ForeColor = Color.Black;
            viewForLockedStringCellCenter.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            SourceGrid.Cells.Views.Cell viewForLockedStringCell = new SourceGrid.Cells.Views.Cell();
            viewForLockedStringCell.ForeColor = Color.Black;
            viewForLockedStringCell.BackColor = PublicDefine.GridBackColot_Lock;


            // edit作成（ロック：数値。文字列（数値は変更させないカラム））
            SourceGrid.Cells.Editors.TextBoxNumeric editForLockedNumericIntCell = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(int));
            editForLockedNumericIntCell.TypeConverter = new NumberTypeConverter(typeof(int), "#####0");
            editForLockedNumericIntCell.EnableEdit = false;

            // edit作成（アンロック：数値変更可。文字列（数値は変更させないカラム））
            SourceGrid.Cells.Editors.TextBoxNumeric editForUnLockedNumericCell = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(double));
            editForUnLockedNumericCell.TypeConverter = new NumberTypeConverter(typeof(double), "#####0.000");
            editForUnLockedNumericCell.EnableEdit = true;

            // edit作成（ロック）
            SourceGrid.Cells.Editors.TextBox editForLockedStringCell = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editForLockedStringCell.EnableEdit = false;

            // edit作成（アンロック）
            SourceGrid.Cells.Editors.TextBox editForUnLockedStringCell = new SourceGrid.Cells.Editors.TextBox(typeof(string));

            // edit作成（アンロック）
            SourceGrid.Cells.Editors.EditorBase editForUnLockedCbo2
                = new SourceGrid.Cells.Editors.EditorBase(typeof(bool));
            editForUnLockedCbo2.EnableEdit = false;

            // edit作成（ロック：numericDoube）
            SourceGrid.Cells.Editors.TextBoxNumeric editForEnabledLockedNumericDoubleCell = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(double));
            editForEnabledLockedNumericDoubleCell.TypeConverter = new NumberTypeConverter(typeof(double), "#####0.000");
            editForEnabledLockedNumericDoubleCell.EnableEdit = false;

            // The ID and number columns get the lock colour and a text editor with editing turned
            // off.
            grdRiverSectionChar[rowIndex, 0].View = viewForLockedStringCellCenter;
            grdRiverSectionChar[rowIndex, 0].Editor = editForLockedStringCell;
            grdRiverSectionChar[rowIndex, 1].View = viewForLockedStringCellCenter;
            grdRiverSectionChar[rowIndex, 1].Editor = editForLockedStringCell;

            // Columns 2 to 10 are checked, and null cells are skipped. A null appears where
            // SetSubCell left the low-water and high-water cells empty, and wherever no cell was
            // written.
            for (int colLop = 2; colLop < 11; colLop++)
            {
                if (grdRiverSectionChar[rowIndex, colLop] != null)
                {
                    grdRiverSectionChar[rowIndex, colLop].View = viewForLockedNumberCellCenter;
                    // The double editor with EnableEdit false keeps the value's format but blocks
                    // editing in rows from other sections.
                    grdRiverSectionChar[rowIndex, colLop].Editor = editForEnabledLockedNumericDoubleCell;
                }
            }
        }

        /// <summary>
        /// 行挿入指示
        /// </summary>
        /// <remarks>ユーザへ対象データの入力を促す</remarks>
        private void AddNewCurrentRow(bool isInsertUpper, int addRowCount)
        {
            RiverSectionCharacter riverChar = new RiverSectionCharacter();
            List<RiverSectionCharacter> tmpRiverCharTbl = new List<RiverSectionCharacter>();

            int bottomOfIndex = 0;
            // riverSecTblRef stays null until DisplayData has shown a section. In that case the
            // insert position is clamped to 0.
            if (riverSecTblRef == null)
            {
                bottomOfIndex = 0;
            }
            else
            {
                // The record count of the section last shown is the largest valid insert position,
                // which means appending at the end.
                bottomOfIndex = riverSecTblRef.Characters.Count;
            }

            int insertStartIndex = 0;
            if (isInsertUpper)
            {
                // Inserting above uses the current record's Index, and inserting below uses Index
                // + 1. Both are clamped to the range 0 to the section size. With 5 records and
                // Index 2, above gives 2 and below gives 3. With Index 4, below gives 5, which
                // appends.
                insertStartIndex = currentRiverChrRecord.Index;
                if (insertStartIndex > bottomOfIndex)
                {
                    insertStartIndex = bottomOfIndex;
                }
                // A negative index, for example from a current record that has no real position,
                // inserts at the top.
                if (insertStartIndex < 0)
                {
                    insertStartIndex = 0;
                }
            }
            else
            {
                insertStartIndex = currentRiverChrRecord.Index + 1;
                if (insertStartIndex > bottomOfIndex)
                {
                    insertStartIndex = bottomOfIndex;
                }
                if (insertStartIndex < 0)
                {
                    insertStartIndex = 0;
                }
            }

            int inputCount = editManager.InputOrderCount.InputCount;

            // 作成
            for (int rowLop = 0; rowLop < addRowCount; rowLop++)
            {
                // 新規データのセット（群）
                riverChar = new RiverSectionCharacter();
                // Each new record starts with all eight values at zero. The user fills them in
                // through the grid afterwards.
                riverChar.WaterLevel = 0.0;
                riverChar.CrossSectionWidth = 0.0;
                riverChar.CrossSectionArea = 0.0; ;
                riverChar.HydraulicMeanDepth = 0; ;
                riverChar.LowWaterCrossSectionArea = 0;
                riverChar.LowWaterHydraulicMeanDepth = 0;
                riverChar.HighWaterCrossSectionArea = 0;
                // Index is then set to int.MinValue. The records get their Index back only through
                // ReBuildCharactersIndex after the insert.
                riverChar.HighWaterHydraulicMeanDepth = 0;

                // ID設定（データ登録処理で、正しいIDをセットする） 
                riverChar.Index = int.MinValue;

                // データをワーク保存
                tmpRiverCharTbl.Add(riverChar);
            }

            // 指定位置へ挿入
            RiverSection refRvSec = editManager.RiverChannelTbl.RiverChannels[DisplayRiverChIndex].Sections[DisplayRiverSecIndex];
            // All new records are inserted in one call at the clamped position, into the section
            // chosen by DisplayRiverChIndex and DisplayRiverSecIndex. bottomOfIndex came from
            // riverSecTblRef, so both must refer to the section DisplayData last showed.
            refRvSec.Characters.InsertRange(insertStartIndex, tmpRiverCharTbl);
            // Runs once after the whole block is inserted, not once per record.
            refRvSec.ReBuildCharactersIndex();
        }

        /// <summary>
        /// 指定された行を削除する
        /// </summary>
        private void RemoveCurrentRow()
        {
            RiverChannelTable riverChannelTbl = editManager.RiverChannelTbl;
            // The colour SetGridBackColor uses for locked rows. Here it decides which selected
            // rows may be removed.
            Color CsGridBackHalfTone = PublicDefine.GridBackColot_Lock;

            int riverChIndex = DisplayRiverChIndex;
            int riverSecIndex = DisplayRiverSecIndex;
            int charIndex = currentRiverChrRecord.Index;

            // 選択行を取得
            SourceGrid.RangeRegion currentRange = grdRiverSectionChar.Selection.GetSelectionRegion();
            // Gets the row indexes of the current selection. The grid selects whole rows, so
            // several records can be removed at once.
            int[] selectedRows = currentRange.GetRowsIndex();

            // ロック行は削除対象外
            RiverSection refRiverSec = riverChannelTbl.RiverChannels[riverChIndex].Sections[riverSecIndex];
            bool isAnyRemove = false;
            for (int lop = 0; lop < selectedRows.Length; lop++)
            {
                int selectedRowIndex = selectedRows[lop];
                // Rows whose column-2 view has the lock colour belong to other sections and are
                // skipped, so only records of the displayed section are removed.
                if (grdRiverSectionChar[selectedRowIndex, removeLineStatCheckRowIndex].View.BackColor == CsGridBackHalfTone)
                {
                    continue;
                }

                // Column 1 shows Index + 1, so subtracting one gives the record index passed to
                // RemoveCharacterRecord.
                charIndex = Convert.ToInt32(grdRiverSectionChar[selectedRowIndex, 1].Value) - 1;
                refRiverSec.RemoveCharacterRecord(charIndex);
                isAnyRemove = true;
            }

            // Indexes are rebuilt only when at least one record was actually removed.
            if (isAnyRemove)
            {
                refRiverSec.ReBuildCharactersIndex();
            }
            // The current record is cleared before redrawing, because the grid and the indexes
            // have changed.
            currentRiverChrRecord = RiverSectionCharacter.Empty;

            // 表示
            DisplayData(riverChannelTbl, DisplayRiverChIndex, DisplayRiverSecIndex);
        }

        /// <summary>
        /// 他の河道断面を表示するのチェック状態が変わった際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkeShowAnotherRecord_CheckedChanged(object sender, EventArgs e)
        {
            // 表示初期化前は処理をしない
            if (lastDisplayRowIndex < 0)
            {
                // lastDisplayRowIndex stays -1 until DisplayData has drawn rows at least once, so
                // a checkbox change before that does nothing.
                return;
            }

            // 行の表示状態を制御
            bool isShowAnotherRecord = chkeShowAnotherRecord.Checked;
            // Only rows from lastDisplayRowIndex to the end belong to other sections. The focused
            // section's rows above them are never hidden. For example, with lastDisplayRowIndex 5
            // and 9 rows, rows 5 to 8 are toggled.
            int rowCount = grdRiverSectionChar.Rows.Count;

            for (int lop = lastDisplayRowIndex; lop < rowCount; lop++)
            {
                if (isShowAnotherRecord)
                {
                    // 表示
                    grdRiverSectionChar.Rows.ShowRow(lop);
                }
                else
                {
                    // 非表示
                    grdRiverSectionChar.Rows.HideRow(lop);
                }
            }
        }

        /// <summary>
        /// 新規行挿入イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnInsertNewRow_Click(object sender, EventArgs e)
        {
            // 制御開始フラグチェック
            if (EventStopFlg)
            {
                // EventStopFlg is set while an insert or remove is running, so a second click
                // during that work is ignored.
                return;
            }

            bool mainDataTableIsEmpty = false;
            // Counts the records in the displayed section, for the empty-section check and the
            // limit of 100.
            int curLogicalNodeCount = editManager.RiverChannelTbl.RiverChannels[DisplayRiverChIndex].Sections[DisplayRiverSecIndex].Characters.Count;
            if (curLogicalNodeCount == 0)
            {
                // 子テーブルにまだ登録がない
                mainDataTableIsEmpty = true;
            }

            // Inserting needs a focused record to place the new rows against. An empty section is
            // exempt, so its first rows can be created.
            if (currentRiverChrRecord.IsEmpty && !mainDataTableIsEmpty)
            {
                // 入力不完全のためリターン
                return;
            }

            bool isInsertUpperLine = true;
            // Tagが"1"：下に挿入
            if (((DevExpress.XtraEditors.SimpleButton)sender).Tag.ToString() == "1")
            {
                // The designer sets Tag "0" for insert above and "1" for insert below. Both
                // buttons share this handler.
                isInsertUpperLine = false;
            }

            // The spin editor is limited to the range 1 to 100 in the designer.
            int addRowCount = Convert.ToInt32(speInserRowCount.Value);

            // The total after inserting may not exceed 100. With 98 records, adding 2 is allowed
            // and adding 3 is refused.
            if (curLogicalNodeCount + addRowCount > 100)
            {
                string messageStr = "断面特性を作成できません。" + Environment.NewLine +
                        "断面特性は 100が上限です。";

                System.Windows.Forms.MessageBox.Show(messageStr, "入力チェック",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                // The insert is refused before EventStopFlg is set, so nothing needs to be reset
                // here.
                return;
            }

            // 制御開始
            EventStopFlg = true;

            // 新規行を挿入させるため、値を格納する
            AddNewCurrentRow(isInsertUpperLine, addRowCount);

            // 表示
            DisplayData(editManager.RiverChannelTbl, DisplayRiverChIndex, DisplayRiverSecIndex);

            // 格納した値を初期化する                
            currentRiverChrRecord = RiverSectionCharacter.Empty;

            // 制御終了
            EventStopFlg = false;
        }

        /// <summary>
        /// 行削除イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnRemoveRow_Click(object sender, EventArgs e)
        {
            // 制御開始フラグチェック
            if (EventStopFlg)
            {
                return;
            }

            // A record must have been focused or edited first. Without one, the click does
            // nothing.
            if (currentRiverChrRecord.IsEmpty)
            {
                // 対象レコードを取得できていない
                return;
            }

            // Set before removing and cleared at the end, to block new insert or remove clicks
            // meanwhile.
            EventStopFlg = true;

            // 指定行を削除する
            RemoveCurrentRow();

            // レイヤ作りなおし
            ParentCallBack.MakeRiverLayers();
            // Unlike insert, removing records also has the main form rebuild its river layers and
            // redraw the map.
            ParentCallBack.ReDrawMap(false);

            // 格納した値を初期化する                
            currentRiverChrRecord = RiverSectionCharacter.Empty;

            // Clearing the flag lets the buttons respond again.
            EventStopFlg = false;
        }

        /// <summary>
        /// 「閉じる」がクリックされた時フォームを非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnClose_Click(object sender, EventArgs e)
        {
            // Closing goes through the base class's FormHide.
            FormHide();
        }

        /// <summary>
        /// モデル図表示ボタンが押された時の処理
        /// </summary>
        private void btnShowModel_Click(object sender, EventArgs e)
        {
            // Each click creates a new model form and keeps it in frmModel, so the visibility
            // handler can dispose it.
            frmModel = new frmRiverChannelSectionModel();
            // Shown without blocking, with this form as its owner.
            frmModel.Show(this);
        }


        /// <summary>
        /// Visibleが変化した時の処理
        /// </summary>
        private void frmRiverChSectionCharacteristic_VisibleChanged(object sender, EventArgs e)
        {
            // 表示されている時以外
            if (Visible == false && frmModel != null)
            {
                // When this form is hidden, the model form last opened is disposed and the
                // reference cleared. It is created again only by the next button click.
                frmModel.Dispose();
                frmModel = null;
            }
        }
        #endregion
    }
}
