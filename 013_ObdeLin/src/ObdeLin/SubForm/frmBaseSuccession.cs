/*
 * Provides the base for editing sub-forms: a link to the main form, a flag that subclasses check
 * before writing input back to data, virtual hooks for init, validation, display and update, and
 * grid helpers for select all, copy and paste. A user close of a non-modal form is turned into
 * FormHide through the FormClosing handler, so the same instance can be shown again. A modal
 * dialog instead ends with a Cancel result. The grid helpers take header row and column counts as
 * parameters, so each subclass decides where its data starts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObdeLin.Data;
using SourceGrid;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 編集サブフォームの基底クラス。
    /// 親フォームの参照、イベント抑止フラグ、表示・更新の枠組みと、グリッドの選択・コピー・貼り付けを持つ。
    /// ツールウインドウは閉じるボタンで破棄せずに隠し、同じインスタンスを再表示できるようにする。
    /// 位置はサブクラスが Settings に結び付けており、Settings はメインフォームの終了時に保存される。
    /// </summary>
    public class frmBaseSuccession : Form
    {
        public frmBaseSuccession()
        {
            // Subscribed here, so every derived form gets hide-instead-of-close without wiring it
            // itself.
            FormClosing += frmBaseSuccession_FormClosing;
        }

        #region プロパティ

        /// <summary>
        /// 真の間、サブクラスの入力イベントは値をデータに書き戻さない
        /// </summary>
        public bool EventStopFlg { get; set; }

        /// <summary>
        /// 親フォーム(メインフォーム)
        /// </summary>
        public frmMain ParentInstance { get; set; }

        #endregion

        #region サブクラスが上書きするメソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected virtual void Init()
        {
            // Cleared at init so input events write back again after any earlier suppression.
            EventStopFlg = false;
        }

        /// <summary>
        /// 入力値の検査
        /// </summary>
        protected virtual bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// 入力値をデータへ反映する
        /// </summary>
        protected virtual MethodResult UpdateFields(DataManager dataManager)
        {
            return new MethodResult(true);
        }

        public virtual void DisplayData(DataManager dataManager)
        {
        }

        public virtual void DisplayData(RecordBase tblReference)
        {
        }

        public virtual void DisplayData(FileBase tblReference)
        {
        }

        /// <summary>
        /// 親フォームなどへ登録したイベントを解除する
        /// </summary>
        public virtual void ReleaseEvent()
        {
        }

        protected virtual void InitHeader()
        {
        }

        public virtual void InitGrid()
        {
        }

        #endregion

        /// <summary>
        /// フォームを隠す。モーダル表示中は Windows と同じくキャンセルで閉じる
        /// (Mono は Hide で終えたモーダルの後、他のウインドウを使えないままにする)
        /// </summary>
        public void FormHide()
        {
            // ダイアログとして開いた画面は、その表示を終える(呼び出し元の画面が操作できるように戻る)
            if (Modal)
            {
                // A result already set, such as OK, is kept; only an unset result becomes Cancel,
                // which ends ShowDialog without a Hide call.
                if (DialogResult == DialogResult.None)
                {
                    DialogResult = DialogResult.Cancel;
                }
                return;
            }
            Hide();
        }

        #region グリッド操作

        /// <summary>
        /// 見出し行より下のセルをすべて選択する
        /// </summary>
        protected void GridSelectALL(Grid gridObj, int rowHeaderCount)
        {
            GridSelectALL(gridObj, rowHeaderCount, 0);
        }

        /// <summary>
        /// 見出し行・見出し列を除くセルをすべて選択する
        /// </summary>
        protected void GridSelectALL(Grid gridObj, int rowHeaderCount, int colHeaderCount)
        {
            // With no data rows or columns past the headers there is nothing to select, and the
            // end index would fall before the start.
            if (gridObj.RowsCount <= rowHeaderCount || gridObj.ColumnsCount <= colHeaderCount) return;
            // Example: 5 rows, 4 columns, 1 header row and 1 header column give Range(1, 1, 4, 3).
            var allCells = new Range(rowHeaderCount, colHeaderCount, gridObj.RowsCount - 1, gridObj.ColumnsCount - 1);
            gridObj.Selection.SelectRange(allCells, true);
        }

        /// <summary>
        /// 見出し行より下の選択を解除する
        /// </summary>
        protected void GridUnSelectALL(Grid gridObj, int rowHeaderCount)
        {
            // Columns are cleared from 0, so header columns are deselected too, unlike the select
            // helper.
            if (gridObj.RowsCount <= rowHeaderCount || gridObj.ColumnsCount == 0) return;
            var allCells = new Range(rowHeaderCount, 0, gridObj.RowsCount - 1, gridObj.ColumnsCount - 1);
            gridObj.Selection.SelectRange(allCells, false);
        }

        /// <summary>
        /// 選択セルの表示文字をタブ区切り・行区切りでクリップボードへ送る
        /// </summary>
        protected void CopyGridToClipBoard(Grid gridObj)
        {
            var cells = gridObj.Selection.GetSelectionRegion().GetCellsPositions();
            // Stops before building empty text, which Clipboard.SetText rejects.
            if (cells.Count == 0) return;
            var text = new StringBuilder();
            // Example: cells (2,1), (1,3), (1,1) give row 1 as column 1, tab, column 3, then row 2
            // as column 1; a ragged selection keeps only each row's own cells, so columns need not
            // line up.
            foreach (var row in cells.GroupBy(p => p.Row).OrderBy(g => g.Key))
            {
                text.Append(string.Join("\t", row.OrderBy(p => p.Column).Select(p => CellText(gridObj[p.Row, p.Column]))));
                text.Append("\r\n");
            }
            Clipboard.SetText(text.ToString());
        }

        /// <summary>
        /// クリップボードの表を選択位置から貼り付ける
        /// </summary>
        protected void PasteClipBoardToGrid(Grid gridObj)
        {
            gridObj.PerformPaste(gridObj.Selection.GetSelectionRegion());
        }

        private static string CellText(SourceGrid.Cells.ICell cell)
        {
            if (cell == null || cell.Value == null) return "";
            // Cells with an editor use its type converter in the current culture, so the copied
            // text follows the editor's conversion rather than the raw value.
            if (cell.Editor == null) return Convert.ToString(cell.Value);
            return cell.Editor.TypeConverter.ConvertToString(null, CultureInfo.CurrentCulture, cell.Value);
        }

        /// <summary>
        /// レコード一覧の表(DataGridView)に、レコードのプロパティを表示・編集する列を加える
        /// </summary>
        protected static DataGridViewColumn AddGridColumn(DataGridView grid, string propertyName, string headerText, bool readOnly)
        {
            // Bound by property name and made unsortable, so header clicks never reorder the
            // records.
            var column = new DataGridViewTextBoxColumn
            {
                DataPropertyName = propertyName,
                HeaderText = headerText,
                ReadOnly = readOnly,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            // Read-only columns get the lock back colour to set them apart from editable ones.
            if (readOnly)
            {
                column.DefaultCellStyle.BackColor = PublicDefine.GridBackColot_Lock;
            }
            grid.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// レコード一覧の表に数値でない値が入力されたときは、入力を取り消す
        /// </summary>
        protected void RecordGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(this, "数値を入力してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            e.Cancel = true;
        }

        /// <summary>
        /// 二段の見出し(データ表の RowHeader1・RowHeader2)を一つの見出しにする
        /// </summary>
        protected static string GridHeader(List<string> header1, List<string> header2, int index)
        {
            // Example: "Flow" with "" gives "Flow"; with "m3/s" it gives the two on separate
            // lines; an empty first part leaves just "m3/s" after Trim. Both lists need an entry
            // at index.
            return header2[index].Length == 0 ? header1[index] : (header1[index] + Environment.NewLine + header2[index]).Trim();
        }

        #endregion

        /// <summary>
        /// 利用者が閉じたツールウインドウは隠すだけにする(モーダル表示は通常どおり閉じる)
        /// </summary>
        private void frmBaseSuccession_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, and modal dialogs, close normally.
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                // Cancelling keeps the instance alive, so a caller such as frmAnalyzeStart can
                // test Visible and show it again.
                e.Cancel = true;
                FormHide();
            }
        }
    }
}
