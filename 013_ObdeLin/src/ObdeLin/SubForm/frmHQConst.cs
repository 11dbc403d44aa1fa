/*
 * A dialog for editing a list of HQ constant records (upper discharge limit, constant a, constant
 * b) that belong to a LowerStreamSide object, shown as a three-column grid under a one-row header.
 * Init keeps the caller's object as the master and works on a deep clone. Changing the count combo
 * resizes the clone's list and redraws the grid through DisplayData. Cell edits are copied into
 * the clone by the nested controller. OK reads the grid back into the master through UpdateFields
 * and hides the form, while Cancel hides it without touching the master. EventStopFlg stops the
 * combo handler from re-entering itself when DisplayData sets the combo index.
 */
using System;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells;
using Cell = SourceGrid.Cells.Cell;
using SourceGrid.Cells.Controllers;
using DevAge.Drawing;
using System.Drawing;

using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// HQ定数
    /// </summary>
    public class frmHQConst : frmBaseSuccession
    {
        #region "イベント設定"
        /// <summary>
        /// HqGridInput_KeyEvent
        /// </summary>
        public class HqGridInput_KeyEvent : ControllerBase
        {
            /// <summary>
            /// The owning form, whose LowStreamEditData receives every accepted cell edit.
            /// </summary>
            private readonly frmHQConst _myInstance;

            /// <summary>
            /// HqGridInput_KeyEvent
            /// </summary>
            /// <param name="formObject"></param>
            public HqGridInput_KeyEvent(frmHQConst formObject)
            {
                _myInstance = formObject;
            }

            /// <summary>
            /// OnValueChanged
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnValueChanged(CellContext sender, EventArgs e)
            {
                base.OnValueChanged(sender, e);

                int iColumn = sender.Position.Column; //列
                int iRow = sender.Position.Row; //行

                // Data rows sit below the header rows, so grid row 1 maps to list index 0 and row
                // 3 to index 2.
                int iDTNo = iRow - _myInstance.csMaxHeaderRowCount_HQConst;
                double newValue;
                // Text that is not a number is left in the cell but not copied into the edit data.
                // UpdateFields later rejects it.
                if (!double.TryParse(Convert.ToString(sender.Value), out newValue))
                {
                    return;
                }
                bool bValue = true;
                HQConst hqd = _myInstance.LowStreamEditData.HQConsts[iDTNo];

                // Column order matches the header built in InitHeader: 0 is the discharge limit, 1
                // is a, 2 is b.
                switch (iColumn)
                {
                    case 0:
                        hqd.MaxDischarge = newValue;
                        break;
                    case 1:
                        hqd.A = newValue;
                        break;
                    case 2:
                        hqd.B = newValue;
                        break;
                    default:
                        bValue = false;
                        break;
                }

                if (bValue)
                {
                    // Assigning hqd back stores the changed record in the list even where reading
                    // it out gave a copy.
                    _myInstance.LowStreamEditData.HQConsts[iDTNo] = hqd;
                }
            }
        }
        #endregion
        #region "変数定義"
        /// <summary>
        /// Upper bound for the count combo. Items run from 1 to this value.
        /// </summary>
        int maxHqCount;
        /// <summary>
        /// Used both as the grid's column count and as the column range that UpdateFields checks.
        /// </summary>
        int csMaxHeaderColCount_HQConst = 3;              // グリッドのタイトルの列
        /// <summary>
        /// Also the index of the first data row, which the controller, DisplayData and UpdateFields
        /// all offset by.
        /// </summary>
        int csMaxHeaderRowCount_HQConst = 1;              // グリッドのタイトルの行
        #endregion
        #region "初期化処理"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="maxHqCount"></param>
        public frmHQConst(int maxHqCount)
        {
            InitializeComponent();

            // From here on every value change in a grid cell is pushed into LowStreamEditData by
            // the controller.
            this.grdHQConst.Controller.AddController(new HqGridInput_KeyEvent(this));

            this.maxHqCount = maxHqCount;

            #region "コンボボックス初期化"
            // The designer's fixed items are replaced, so item index i always holds the text of
            // count i + 1. DisplayData relies on this when it selects index Count - 1. For
            // example, maxHqCount 4 gives "1" to "4".
            this.cmbeHQCount.Properties.Items.Clear();

            for (int iCount = 0; iCount < this.maxHqCount; iCount++)
            {
                string hqCountText;
                hqCountText = Convert.ToString(iCount + 1);
                cmbeHQCount.Properties.Items.Add(hqCountText);
            }
            #endregion

            InitHeader(true);
        }

        /// <summary>
        /// 下流端水位 入力データ
        /// (編集対象データ)
        /// </summary>
        public LowerStreamSide LowStreamEditData { get; set; }
        /// <summary>
        /// 下流端水位 入力データ
        /// (Masterデータ)
        /// </summary>
        public LowerStreamSide LowStreamMasterData { get; set; }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="lowStreamTable"></param>
        /// <param name="inputTimeOrderList"></param>
        public void Init(ref LowerStreamSide lowStreamTable, DateTime[] inputTimeOrderList)
        {
            // The master is kept by reference, and edits go only to the deep clone. Cancel
            // therefore leaves the caller's data as it was, and only OK writes into the master.
            this.LowStreamMasterData = lowStreamTable;
            object obj = GlobalMethod.DeepClone(lowStreamTable);
            this.LowStreamEditData = (LowerStreamSide)obj;
        }

        /// <summary>
        /// Grid 見出し設定表示
        /// </summary>
        protected override void InitHeader()
        {
            this.InitHeader(true);
        }

        /// <summary>
        /// Grid 見出し設定表示
        /// <param name="suspendLayoutMode">一時的に表示を止めるか否か</param>
        /// </summary>
        public void InitHeader(bool suspendLayoutMode)
        {
            try
            {
                var gridCell = new SourceGrid.Cells.Views.Cell();
                gridCell.ElementsDrawMode = ElementsDrawMode.Covering;
                gridCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                gridCell.BackColor = SystemColors.Control;
                gridCell.ForeColor = Color.Black;

                int rowCnt = 0;
                int colCnt = 0;

                // Layout is suspended only when asked, and the finally block resumes under the
                // same flag, so suspend and resume stay paired even if building the header throws.
                if (suspendLayoutMode)
                {
                    this.grdHQConst.SuspendLayout();
                }

                // Clearing all rows drops any data rows as well, so the grid holds only the header
                // afterwards.
                this.grdHQConst.Rows.Clear();

                this.grdHQConst.ColumnsCount = csMaxHeaderColCount_HQConst; // 表示する列数を見出しの数にする
                this.grdHQConst.FixedRows = csMaxHeaderRowCount_HQConst; // 見出し行をFixRowsに指定

                string str = "";

                #region "見出し行"
                this.grdHQConst.Rows.InsertRange(0, csMaxHeaderRowCount_HQConst);

                // The line break makes this a two-line header, which the row height of 31 set
                // below leaves room for.
                str = "上限流量" + Environment.NewLine + "(m3/s)";
                this.grdHQConst[rowCnt, colCnt] = new Header(str);
                this.grdHQConst[rowCnt, colCnt].Column.Width = 70;
                this.grdHQConst[rowCnt, colCnt].View = gridCell;
                colCnt++;

                str = "定数ａ";
                this.grdHQConst[rowCnt, colCnt] = new Header(str);
                this.grdHQConst[rowCnt, colCnt].Column.Width = 65;
                this.grdHQConst[rowCnt, colCnt].View = gridCell;
                colCnt++;

                str = "定数ｂ";
                this.grdHQConst[rowCnt, colCnt] = new Header(str);
                this.grdHQConst[rowCnt, colCnt].Column.Width = 65;
                this.grdHQConst[rowCnt, colCnt].View = gridCell;
                colCnt++;

                //高さの設定を行う。
                this.grdHQConst[0, 0].Row.Height = 31;
                #endregion
            }
            finally
            {
                if (suspendLayoutMode)
                {
                    this.grdHQConst.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// グリッドにデータ表示
        /// </summary>
        /// <param name="record"></param>
        /// <param name="displayCount"></param>
        public void DisplayData(LowerStreamSide record, int displayCount)
        {
            var gridCell = new SourceGrid.Cells.Views.Cell();
            gridCell.ElementsDrawMode = ElementsDrawMode.Covering;
            gridCell.BackColor = SystemColors.Window;
            gridCell.ForeColor = Color.Black;
            gridCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            try
            {
                this.grdHQConst.SuspendLayout();

                #region "データ行"
                // Everything below the header is removed first. With a header and three data rows,
                // shrink is 3 and rows 1 to 3 go.
                int shrink = this.grdHQConst.RowsCount - csMaxHeaderRowCount_HQConst;
                if ((shrink > 0) && (this.grdHQConst.RowsCount > 0))
                {
                    // 縮めるところから
                    this.grdHQConst.Rows.RemoveRange(1, shrink);
                }

                // データが０の場合は表示しない
                if ((displayCount <= 0) && (record.HQConsts.Count == 0))
                {
                    return;
                }

                // After the removal above this is 0, so it becomes 1 and the new rows are inserted
                // directly under the single header row. For example, displayCount 2 inserts rows 1
                // and 2.
                int expandLength = this.grdHQConst.Rows.Count - csMaxHeaderRowCount_HQConst;
                if (expandLength == 0) // ヘッダしか表示されていない場合は
                {
                    expandLength = 1;
                }
                this.grdHQConst.Rows.InsertRange(expandLength, displayCount);

                int row = csMaxHeaderRowCount_HQConst;
                int col = 0;

                for (int iCount = 0; iCount < displayCount; iCount++)
                {
                    // Reads the first displayCount records in order, so the list must already hold
                    // at least that many. The combo handler rebuilds it beforehand.
                    HQConst hqConst = record.HQConsts[iCount];
                    col = 0;

                    // Values are shown as strings made with ToString. UpdateFields and the
                    // controller parse them back to double.
                    this.grdHQConst[row, col] = new Cell(hqConst.MaxDischarge.ToString(), typeof(string));
                    this.grdHQConst[row, col].View = gridCell;
                    col++;

                    this.grdHQConst[row, col] = new Cell(hqConst.A.ToString(), typeof(string));
                    this.grdHQConst[row, col].View = gridCell;
                    col++;

                    this.grdHQConst[row, col] = new Cell(hqConst.B.ToString(), typeof(string));
                    this.grdHQConst[row, col].View = gridCell;
                    col++;

                    row++;
                }

                // Selects the combo item matching the record count. A count of 3 selects index 2,
                // the item "3". This raises SelectedIndexChanged, which EventStopFlg absorbs when
                // the call comes from that handler.
                int index = record.HQConsts.Count - 1;
                cmbeHQCount.SelectedIndex = index;
                #endregion
            }
            finally
            {
                this.grdHQConst.ResumeLayout();
            }
        }

        /// <summary>
        /// グリッドの表示データを引数のデータに反映する。
        /// </summary>
        /// <param name="dataClass">反映先</param>
        /// <returns></returns>
        public MethodResult UpdateFields(LowerStreamSide dataClass)
        {
            // Starts as a failure, so any early exit after validation reports failure to the
            // caller.
            var result = new MethodResult(false);

            int row = csMaxHeaderRowCount_HQConst;
            int col = 0;
            int maxCnt = 0;
            // With no count chosen, the combo text does not parse. That is reported as success and
            // dataClass is left unchanged.
            bool ret = int.TryParse(cmbeHQCount.Text, out maxCnt);
            if (!ret)
            {
                result.IsSuccess = true;
                return result;
            }

            // A cell that is not a number leaves dataClass as it was and the form open.
            double cellValue;
            for (int r = row; r < row + maxCnt; r++)
            {
                for (int c = 0; c < csMaxHeaderColCount_HQConst; c++)
                {
                    if (!double.TryParse(Convert.ToString(this.grdHQConst[r, c].Value), out cellValue))
                    {
                        return result;
                    }
                }
            }

            // dataClass is rebuilt from the grid and not from LowStreamEditData, so it ends with
            // exactly maxCnt records in grid row order.
            dataClass.HQConsts.Clear();
            for (int i = 0; i < maxCnt; i++)
            {
                col = 0;
                HQConst data;
                data = default(HQConst);

                double dblVal = Convert.ToDouble(this.grdHQConst[row, col].Value);
                data.MaxDischarge = dblVal;

                col++;
                dblVal = Convert.ToDouble(this.grdHQConst[row, col].Value);
                data.A = dblVal;

                col++;
                dblVal = Convert.ToDouble(this.grdHQConst[row, col].Value);
                data.B = dblVal;

                row++;
                dataClass.HQConsts.Add(data);
            }
            result.IsSuccess = true;
            return result;
        }
        #endregion
        #region "イベント処理"
        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            // Writes the grid into the master object passed to Init. A failed validation keeps the
            // dialog open.
            MethodResult result = this.UpdateFields(this.LowStreamMasterData);
            if (!result.IsSuccess) return;

            this.FormHide();
        }

        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            // The master is not written. Edits stay only in the cloned edit data.
            this.FormHide();
        }

        private void frmHQConst_Load(object sender, EventArgs e)
        {
        }

        private void cmbeHQCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region "二重起動回避"
            // DisplayData sets the combo index, which raises this event again. The flag is set
            // before any work so that nested call returns at once.
            if (this.EventStopFlg)
            {
                return;
            }
            this.EventStopFlg = true;
            #endregion

            // An index of -1 means the selection was cleared, and nothing is rebuilt or redrawn
            // then.
            if (cmbeHQCount.SelectedIndex > -1)
            {
                int hqCount = Convert.ToInt32(cmbeHQCount.Text);

                // Empty data starts from zero records, one for each range of the picked count.
                if (LowStreamEditData.IsEmpty)
                {
                    ReBuildeHqRecord(hqCount);
                }
                else if (hqCount != LowStreamEditData.HQConsts.Count)
                {
                    // A list already of the chosen length is kept as it is, so existing values
                    // survive a reselection of the same count.
                    ReBuildeHqRecord(hqCount);
                }

                // Redraws from the edit data, which now holds exactly hqCount records.
                DisplayData(LowStreamEditData, hqCount);
            }

            this.EventStopFlg = false;
        }

        /// <summary>
        /// 全選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_AllSelect_Click(object sender, EventArgs e)
        {
            // The header row count is passed so the helper can tell header rows from data rows.
            this.GridSelectALL(this.grdHQConst, csMaxHeaderRowCount_HQConst);
        }

        /// <summary>
        /// 選択解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_UnAllSelect_Click(object sender, EventArgs e)
        {
            this.GridUnSelectALL(this.grdHQConst, csMaxHeaderRowCount_HQConst);
        }

        /// <summary>
        /// 選択したセルをクリップボードにコピーする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_Copy_Click(object sender, EventArgs e)
        {
            this.CopyGridToClipBoard(this.grdHQConst);
        }

        /// <summary>
        /// クリップボードの値を貼り付ける(Grid操作)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_Paste_Click(object sender, EventArgs e)
        {
            this.PasteClipBoardToGrid(this.grdHQConst);
        }

        /// <summary>
        /// HQ定数データを作りなおす時の定数を見直す
        /// </summary>
        /// <param name="hqCount"></param>
        private void ReBuildeHqRecord(int hqCount)
        {
            // A missing list is created empty so the count arithmetic below works from zero.
            if (this.LowStreamEditData.HQConsts == null)
            {
                this.LowStreamEditData.HQConsts = new System.Collections.Generic.List<HQConst>();
            }

            // A positive difference appends records, and zero or less trims the tail. For example,
            // 3 records and hqCount 1 gives -2, removing 2 records from index 1. An equal count
            // removes 0 records, so nothing changes.
            int targetRecord = hqCount - this.LowStreamEditData.HQConsts.Count;
            if (targetRecord <= 0)
            {   // 縮める
                int removeLength = this.LowStreamEditData.HQConsts.Count - hqCount;
                int removeStart = hqCount;
                this.LowStreamEditData.HQConsts.RemoveRange(removeStart, removeLength);
            }
            else
            {   // 初期値のレコードを追加して拡張
                // Appended records have a discharge limit, a and b all set to 0. Earlier records
                // keep their values.
                for (int Count = 0; Count < targetRecord; Count++)
                {
                    HQConst record;
                    record = default(HQConst);
                    record.A = 0;
                    record.B = 0;
                    record.MaxDischarge = 0;

                    this.LowStreamEditData.HQConsts.Add(record);
                }
            }
        }

        #endregion

        #region Visutal StudioのDispose
        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, which owns the context menu, before the
            // base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        // "コンポーネント デザイナ サポートに必要なメソッドです - 
        //            このメソッドの内容をコード エディタで変更しないでください。
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl lblcTitleA001;
        /// <summary>
        /// The designer fills this with "1" to "3", but the constructor replaces those items.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbeHQCount;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private SourceGrid.Grid grdHQConst;
        private System.Windows.Forms.ContextMenuStrip ctmSideMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_AllSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_UnAllSelect;
        private System.Windows.Forms.ToolStripSeparator tsmiEdit_Splitor001;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Copy;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Paste;

        /// <summary>
        /// Besides building the controls, this binds the form's Location to the FHQCount
        /// application setting. The form starts at the stored position, and the setting is updated
        /// as the form moves.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdHQConst = new SourceGrid.Grid();
            this.ctmSideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit_AllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_UnAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Splitor001 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.lblcTitleA001 = new DevExpress.XtraEditors.LabelControl();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmbeHQCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.ctmSideMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbeHQCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grdHQConst
            // 
            this.grdHQConst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdHQConst.ClipboardMode = ((SourceGrid.ClipboardMode)((((SourceGrid.ClipboardMode.Copy | SourceGrid.ClipboardMode.Cut)
            | SourceGrid.ClipboardMode.Paste)
            | SourceGrid.ClipboardMode.Delete)));
            this.grdHQConst.ContextMenuStrip = this.ctmSideMenu;
            this.grdHQConst.EnableSort = false;
            this.grdHQConst.Location = new System.Drawing.Point(12, 34);
            this.grdHQConst.Name = "grdHQConst";
            this.grdHQConst.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdHQConst.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grdHQConst.Size = new System.Drawing.Size(205, 95);
            this.grdHQConst.TabIndex = 25;
            this.grdHQConst.TabStop = true;
            this.grdHQConst.ToolTipText = "";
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
            // lblcTitleA001
            // 
            this.lblcTitleA001.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitleA001.Appearance.Options.UseFont = true;
            this.lblcTitleA001.Location = new System.Drawing.Point(12, 12);
            this.lblcTitleA001.Name = "lblcTitleA001";
            this.lblcTitleA001.Size = new System.Drawing.Size(62, 16);
            this.lblcTitleA001.TabIndex = 22;
            this.lblcTitleA001.Text = "HQ区分数";
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(135, 135);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 24;
            this.sbtnCancel.Text = "キャンセル";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // cmbeHQCount
            // 
            this.cmbeHQCount.Location = new System.Drawing.Point(80, 10);
            this.cmbeHQCount.Name = "cmbeHQCount";
            this.cmbeHQCount.Properties.Appearance.Options.UseTextOptions = true;
            this.cmbeHQCount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cmbeHQCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbeHQCount.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbeHQCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbeHQCount.Size = new System.Drawing.Size(80, 21);
            this.cmbeHQCount.TabIndex = 19;
            this.cmbeHQCount.SelectedIndexChanged += new System.EventHandler(this.cmbeHQCount_SelectedIndexChanged);
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnUpdate.Appearance.Options.UseFont = true;
            this.sbtnUpdate.Location = new System.Drawing.Point(47, 135);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 23;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // frmHQConst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(230, 183);
            this.Controls.Add(this.grdHQConst);
            this.Controls.Add(this.lblcTitleA001);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.cmbeHQCount);
            this.Controls.Add(this.sbtnUpdate);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FHQCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FHQCount;
            this.Name = "frmHQConst";
            this.Text = "HQ定数";
            this.Load += new System.EventHandler(this.frmHQConst_Load);
            this.ctmSideMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbeHQCount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
