/*
 * Shows every river section of the shared river channel table in one SourceGrid and lets the user
 * edit the sections of a single channel in place. DisplayData rebuilds the body rows from the
 * table, greys and optionally hides the rows of other channels, and records which rows belong to
 * the target channel. The nested CellEvent controller maps focus and edits back to RiverSection
 * objects through the "channel-section" ID in column 0. Toolbar buttons insert or delete sections,
 * then redisplay and redraw the parent's map. EventStopFlg suppresses re-entrant handlers, and
 * currentRiverSecRecord must be non-empty before insert, delete or cell buttons act.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;

using DevAge.Drawing;
using DevAge.ComponentModel;

using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    public partial class frmRiverChannelSection : frmBaseSuccession
    {
        //---------------------------------------------------
        //河道断面グリッドセル情報用
        //--------------------------------------------------
        int initWateLvCellColIndex = 15;//初期水位表示グリッドの列番号
        /// <summary>
        /// Total grid columns: ID, plural flag, 14 numeric section values (columns 2 to 15), side
        /// inflow mark plus its two buttons (16 to 18), and characteristic count plus its button
        /// (19 and 20), giving 21. Every hard-coded column number in this class assumes this
        /// layout.
        /// </summary>
        int csMaxHeaderColCount_RiverSection = 21;
        /// <summary>
        /// Number of fixed header rows, so body rows start at grid row 2. It is used to clear rows,
        /// to convert grid rows to body rows and as the start of every row scan.
        /// </summary>
        int csMaxHeaderRowCount_RiverSection = 2;
        /// <summary>
        /// Grid rows holding sections of the displayed channel. DisplayData rebuilds this list, and
        /// radgInputType_SelectedIndexChanged uses it to re-lock or unlock only the initial water
        /// level cells that can be edited.
        /// </summary>
        private List<int> targetRowRange = new List<int>();
        /// <summary>
        /// Grid rows holding sections of other channels. DisplayData rebuilds this list, and
        /// SetRecordVisible uses it to show or hide exactly those rows without rebuilding the grid.
        /// </summary>
        private List<int> unTargetRiverRowIndex = new List<int>();
        /// <summary>
        /// The section the user is working on. CellEvent sets it on focus or edit. Insert, remove
        /// and cell-button handlers do nothing while it is Empty, and it is reset to Empty after
        /// every insert or delete because section indices shift.
        /// </summary>
        private RiverSection currentRiverSecRecord = RiverSection.Empty;

        /// <summary>
        /// Model diagram window opened by btnShowModel_Click. It is kept so the VisibleChanged
        /// handler can dispose it when this form is hidden.
        /// </summary>
        private frmRiverChannelSectionModel frmModel;

        //表示対象の河道CH
        private RiverChannel tblRefernce;

        /// <summary>
        /// Main form that owns the shared DataManager. All table reads and writes go through its
        /// EditManager, and ReleaseEvent uses this reference to unsubscribe from its selection
        /// event.
        /// </summary>
        private frmMain _parentCallBack;

        /// <summary>
        /// riverIndex picks the channel that insertions and characteristic initialisation work on.
        /// The grid itself is filled later by DisplayData, which takes its own channel index.
        /// </summary>
        public frmRiverChannelSection(ref frmMain parentInstance, int riverIndex)
            : base()
        {
            InitializeComponent();
            this.ParentInstance = parentInstance;
            this._parentCallBack = parentInstance;
            // Keeps the grid in step with map selection. The handler is removed again in
            // ReleaseEvent, and removing a freshly created delegate works because delegates
            // compare equal by target and method.
            parentInstance.SelectedRiverChannelObject += new SelectedFeatureRowEventHandler(parentInstance_SelectedRiverChannelObject);
            // The channel is read once here. AddNewCurrentRow and sbtnInitRiverSecChars_Click keep
            // using this reference even if DisplayRiverChIndex later points elsewhere.
            tblRefernce = parentInstance.EditManager.RiverChannelTbl.RiverChannels[riverIndex];
            // The header must exist before DisplayData runs, because DisplayData keeps the first
            // csMaxHeaderRowCount_RiverSection rows and only replaces the rows below them.
            InitHeader();
            // A local copy is needed because `this` is read-only inside a class and cannot be
            // passed by ref to the CellEvent constructor.
            frmRiverChannelSection me = this;
            // The controller is added to the grid itself, not to single cells, so its focus, value
            // and edit-end overrides fire for every cell, including header and button cells.
            this.grdRiverSection.Controller.AddController(new CellEvent(ref me));
        }

        public override void ReleaseEvent()
        {
            // The guard lets this be called more than once, or before the parent reference is set,
            // without throwing.
            if (_parentCallBack == null) { return; }
            _parentCallBack.SelectedRiverChannelObject -= new SelectedFeatureRowEventHandler(parentInstance_SelectedRiverChannelObject);
        }


        #region プロパティー定義
        /// <summary>
        /// Every section read or write in this form goes through the parent's DataManager, so edits
        /// made here are immediately visible to the map and to the other forms that share it.
        /// </summary>
        DataManager editManager { get { return this.ParentCallBack.EditManager; } }
        public frmMain ParentCallBack { get { return this._parentCallBack; } }
        /// <summary>
        /// Channel whose rows are editable. DisplayData overwrites it with its riverChIndex
        /// argument, and sbtnClose_Click reads it to tell the parent form which channel to show.
        /// </summary>
        public int DisplayRiverChIndex { get; set; }
        public int DisplayRiverSecIndex { get; set; }
        /// <summary>
        /// Parent channel form, shown again when this form closes. It is assigned by the caller
        /// after construction.
        /// </summary>
        public frmRiverChannel ParentFormObj { get; set; }
        #endregion

        /// <summary>
        /// Receives map selections from frmMain and moves the grid focus to the matching row.
        /// </summary>
        void parentInstance_SelectedRiverChannelObject(SharpMap.Data.FeatureDataRow row)
        {
          GlobalMethod.FeatureDataType currentType;

          // Selections made while the form is hidden are ignored, so the grid is not scrolled in
          // the background.
          if (this.Visible) {
            currentType = GlobalMethod.GetFeatureDataType(row);
            // Only features of the RiverChGrid type carry a RiverSection in their "DataValue"
            // column, so other feature types are skipped before the cast.
            if (currentType == GlobalMethod.FeatureDataType.RiverChGrid) {
              // The section's Parent.Index and Index are converted by SetGridFocus into the
              // 1-based "c-s" ID string that it looks for in column 0.
              RiverSection resArray = (RiverSection)row["DataValue"];
              this.SetGridFocus(resArray.Parent.Index, resArray.Index);
            }
          }
        }

        #region グリット入力セルのイベント

        /// <summary>
        /// Executed handler for the "設定" side-inflow button. The sender is the CellContext of the
        /// clicked button cell, which is how the row is found.
        /// </summary>
        private void CellButtonSideFlow_Click(object sender, EventArgs e)
        {
            //河道断面が未選択（現在見ているレコードが空）なら何もしない
            if (this.currentRiverSecRecord.IsEmpty) { return; }

            //横流入量の件数チェックー下限
            int currentSideFlowCount = -1;
            // The limit is checked across the whole table before the dialog opens. For example,
            // with a maximum of 10 and 10 existing side inflows, 10 + 1 > 10 blocks creating
            // another one.
            int maxSideFlowCount = Convert.ToInt32(_parentCallBack.AppConfig.MaxSideInFlows);
            editManager.RiverChannelTbl.GetSideFlowCount(out currentSideFlowCount);
            if (currentSideFlowCount + 1 > maxSideFlowCount)
            {
                string message = "横流入量を作成できません。";
                message += "\r\n" + "横流入量は " + maxSideFlowCount.ToString() + "が上限です。";
                MessageBox.Show(message
                                              , "入力チェック"
                                              , MessageBoxButtons.OK
                                              , MessageBoxIcon.Warning);
                return;
            }

            // The dialog is disposed when the using block ends, after ShowDialog returns and the
            // grid has been refreshed.
            using (frmSideInflowQuantity frm = new frmSideInflowQuantity())
            {
                int riverChIndex = this.currentRiverSecRecord.Parent.Index;
                int riverSecIndex = this.currentRiverSecRecord.Index;
                string value;
                string[] indexes;

                // The row is taken from the clicked cell rather than from currentRiverSecRecord,
                // so the button acts on its own row even if focus was elsewhere.
                CellContext context = (CellContext)sender;
                value = grdRiverSection[context.Position.Row, 0].Value.ToString();
                // Column 0 holds "channel-section" numbers starting at 1. For example, "2-5"
                // splits into channel index 1 and section index 4 after the subtraction of 1.
                indexes = value.Split('-');
                riverChIndex = Convert.ToInt32(indexes[0]) - 1;
                riverSecIndex = Convert.ToInt32(indexes[1]) - 1;

                // If GetRecord returns an empty result for the parsed channel index, the handler
                // stops before it indexes into RiverChannels.
                FuncResult<RiverChannel> funcRes = this.editManager.RiverChannelTbl.GetRecord(riverChIndex);
                if (funcRes.IsEmpty) {
                    return;
                }

                // This local hides the field of the same name. The dialog edits the table's own
                // section object, passed by ref, not the focused record.
                RiverSection currentRiverSecRecord = this.editManager.RiverChannelTbl.RiverChannels[riverChIndex].Sections[riverSecIndex];
                frm.Init(ref currentRiverSecRecord, this.editManager.DateTimeArray.ToArray());
                frm.DisplayData();
                // ShowDialog blocks, so the grid is rebuilt only after the dialog closes, which
                // updates the "○" mark in column 16.
                frm.ShowDialog(this);

                //入力反映
                this.DisplayData(this.editManager.RiverChannelTbl, this.DisplayRiverChIndex);
            }
        }

        /// <summary>
        /// Executed handler for the side-inflow "削除" button. It finds its row through the column 0
        /// ID, just as CellButtonSideFlow_Click does.
        /// </summary>
        private void CellButtonRemoveSideFlow_Click(object sender, EventArgs e)
        {
            //河道断面が未選択（現在見ているレコードが空）なら何もしない
            if (this.currentRiverSecRecord.IsEmpty) { return; }

            int riverChIndex = this.currentRiverSecRecord.Parent.Index;
            int riverSecIndex = this.currentRiverSecRecord.Index;
            string value;
            string[] indexes;

            // The section is resolved from the clicked row's ID, so removing works on that row
            // whatever record is currently focused.
            CellContext context = (CellContext)sender;
            value = grdRiverSection[context.Position.Row, 0].Value.ToString();
            indexes = value.Split('-');
            riverChIndex = Convert.ToInt32(indexes[0]) - 1;
            riverSecIndex = Convert.ToInt32(indexes[1]) - 1;

            FuncResult<RiverChannel> funcRes = this.editManager.RiverChannelTbl.GetRecord(riverChIndex);
            if (funcRes.IsEmpty) { return; }

            // Setting SideInflow to Empty is the whole deletion. The full redisplay that follows
            // clears the "○" mark for this row.
            RiverSection currentRiverSecRecord = this.editManager.RiverChannelTbl.RiverChannels[riverChIndex].Sections[riverSecIndex];
            //削除処理
            currentRiverSecRecord.SideInflow = SideInFlowQuantity.Empty;
            //入力反映
            this.DisplayData(this.editManager.RiverChannelTbl, this.DisplayRiverChIndex);
        }

        /// <summary>
        /// Executed handler for the section characteristic button in column 20. Unlike the
        /// side-inflow handlers, it works on the record last stored in currentRiverSecRecord
        /// instead of parsing the clicked row's ID.
        /// </summary>
        private void CellButtonRiverSecChar_Click(object sender, EventArgs e)
        {
            if (this.currentRiverSecRecord == null) { return; }
            //河道断面が未選択（現在見ているレコードが空）なら何もしない
            if (this.currentRiverSecRecord.IsEmpty) { return; }

            // The parent reference is passed by ref so the dialog can work against the same
            // DataManager.
            using (frmRiverChSectionCharacteristic frmChar = new frmRiverChSectionCharacteristic(ref _parentCallBack))
            {
                int showRiverChIndex = this.currentRiverSecRecord.Parent.Index;
                int showRiverSecIndex = this.currentRiverSecRecord.Index;
                int charCount;

                RiverChannel refCh = this.editManager.RiverChannelTbl.RiverChannels[showRiverChIndex];

                int tgtCount = this.editManager.RiverChannelTbl.RiverChannels[showRiverChIndex].Sections.Count;
                // The position is found again by searching the channel's Sections list for the
                // same record. If no entry matches, it falls back to section 0.
                showRiverSecIndex = 0;
                for (int TgtIndex = 0; TgtIndex < tgtCount; TgtIndex++) {
                    // The loop stops at the first matching entry, so its position, not the
                    // record's stored Index, decides which section the dialog shows.
                    if (this.editManager.RiverChannelTbl.RiverChannels[showRiverChIndex].Sections[TgtIndex] == this.currentRiverSecRecord) {
                        showRiverSecIndex = TgtIndex;
                        break;
                    }
                }

                frmChar.DisplayRiverChIndex = showRiverChIndex;
                frmChar.DisplayRiverSecIndex = showRiverSecIndex;
                frmChar.DisplayData(this.editManager.RiverChannelTbl, showRiverChIndex, showRiverSecIndex);
                // Modal, so the count read below already reflects any characteristics added or
                // removed in the dialog.
                frmChar.ShowDialog(this);

                // Only the count cell is refreshed, not the whole grid. Column - 1 is the count
                // column 19 to the left of the button in column 20.
                CellContext context = (CellContext)sender;
                charCount = this.editManager.RiverChannelTbl.RiverChannels[showRiverChIndex].Sections[showRiverSecIndex].Characters.Count;
                GlobalMethod.SetGridCellData(ref grdRiverSection
                                                                            , context.Position.Row
                                                                            , context.Position.Column - 1
                                                                            , charCount);
            }
        }

        private void CellButtonLocation_Click(object sender, EventArgs e)
        {
            MessageBox.Show("未実装です。");
        }

        #endregion

        #region ｸﾞﾘｯﾄビュー初期化

        /// <summary>
        /// Builds the two fixed header rows: 21 columns, with some cells spanning both rows and
        /// some spanning several columns. Body rows are removed because Rows.Clear runs first.
        /// </summary>
        protected override void InitHeader()
        {
            try
            {
                //---------------------------------------------------------
                //Header列の初期設定
                //---------------------------------------------------------
                SourceGrid.Cells.Views.Cell LightGraySeaHeaderModel = new Cell();
                LightGraySeaHeaderModel.ElementsDrawMode = ElementsDrawMode.Align;
                LightGraySeaHeaderModel.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                LightGraySeaHeaderModel.BackColor = System.Drawing.SystemColors.Control;
                LightGraySeaHeaderModel.ForeColor = System.Drawing.Color.Black;

                int colBodyIndex = 0;
                int rowBodyIndex=0;

                //-------------------------------------------------
                //ヘッダー初期設定
                //-------------------------------------------------
                this.grdRiverSection.SuspendLayout();
                // Clearing every row, header included, lets InitHeader run again without leaving
                // old spans or cells behind.
                this.grdRiverSection.Rows.Clear();
                this.grdRiverSection.ColumnsCount = csMaxHeaderColCount_RiverSection;
                this.grdRiverSection.FixedRows = csMaxHeaderRowCount_RiverSection;
                string value;

                // Inserts exactly the two header rows. DisplayData later inserts body rows after
                // them.
                this.grdRiverSection.Rows.InsertRange(0, csMaxHeaderRowCount_RiverSection);

                //値の取得
                value = "ID";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 60;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                // Header cells that span both rows have no second-row caption, which is why row 1
                // skips their columns.
                grdRiverSection[rowBodyIndex, colBodyIndex].RowSpan = csMaxHeaderRowCount_RiverSection;
                colBodyIndex++;

                value = "複数" + Environment.NewLine + "断面";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                grdRiverSection[rowBodyIndex, colBodyIndex].RowSpan = csMaxHeaderRowCount_RiverSection;
                colBodyIndex++;

                value = "距離標" + Environment.NewLine + "(km)";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                grdRiverSection[rowBodyIndex, colBodyIndex].RowSpan = csMaxHeaderRowCount_RiverSection;
                colBodyIndex++;

                value = "区間距離" + Environment.NewLine + "(m)";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                grdRiverSection[rowBodyIndex, colBodyIndex].RowSpan = csMaxHeaderRowCount_RiverSection;
                colBodyIndex++;

                value = "粗度係数";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 84;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                // "粗度係数" spans columns 4 and 5. The second header row labels them low water
                // channel (4) and high water channel (5), matching the LowWaterChannelRoughness
                // and HighWaterChannelRoughness cells.
                grdRiverSection[rowBodyIndex, colBodyIndex].ColumnSpan = 2;
                colBodyIndex++;
                colBodyIndex++;

                value = "HWL" + Environment.NewLine + "(標高m)";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                grdRiverSection[rowBodyIndex, colBodyIndex].RowSpan = csMaxHeaderRowCount_RiverSection;
                colBodyIndex++;

                value = "高水敷高(標高m)";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                // Each left/right pair spans two columns: high water channel height 7 and 8, levee
                // crown 9 and 10, landside ground 11 and 12. Row 1 gives each pair its "左岸" and
                // "右岸" captions.
                grdRiverSection[rowBodyIndex, colBodyIndex].ColumnSpan = 2;
                colBodyIndex++;
                colBodyIndex++;

                value = "堤防天端高(標高m)";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                grdRiverSection[rowBodyIndex, colBodyIndex].ColumnSpan = 2;
                colBodyIndex++;
                colBodyIndex++;
                
                value = "堤内地盤高(標高m)";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                grdRiverSection[rowBodyIndex, colBodyIndex].ColumnSpan = 2;
                colBodyIndex++;
                colBodyIndex++;

                value = "最深河床高" + Environment.NewLine + "(標高m)";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                grdRiverSection[rowBodyIndex, colBodyIndex].RowSpan = csMaxHeaderRowCount_RiverSection;
                colBodyIndex++;

                value = "初期流量" + Environment.NewLine + "(m3/s)";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                grdRiverSection[rowBodyIndex, colBodyIndex].RowSpan = csMaxHeaderRowCount_RiverSection;
                colBodyIndex++;

                value = "初期水位" + Environment.NewLine + "(標高m)";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                grdRiverSection[rowBodyIndex, colBodyIndex].RowSpan = csMaxHeaderRowCount_RiverSection;
                colBodyIndex++;

                value = "横流入";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                grdRiverSection[rowBodyIndex, colBodyIndex].RowSpan = csMaxHeaderRowCount_RiverSection;
                // The side inflow header covers both rows and three columns: 16 for the "○" mark
                // and 17 and 18 for the set and delete buttons.
                grdRiverSection[rowBodyIndex, colBodyIndex].ColumnSpan = 3;
                colBodyIndex++;
                colBodyIndex++;
                colBodyIndex++;

                value = "断面特性";
                //ヘッダー1行目（セルの結合に伴い、ヘッダー部分が複数行になり行をまたがる入力がされてしまう現象を止めるため３行目で固定にしている
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                // Spans columns 19 and 20. Row 1 labels 19 as the count and leaves 20 blank above
                // the set button.
                grdRiverSection[rowBodyIndex, colBodyIndex].ColumnSpan = 2;
                colBodyIndex++;
                colBodyIndex++;

                //リセットやね
                colBodyIndex = 0;
                // The second header row only gets captions under the column-spanning cells of row
                // 0.
                rowBodyIndex++;

                //値の取得
                colBodyIndex++;
                // Skips columns 0 to 3, whose row 0 headers already span both rows, so the first
                // caption in this row lands in column 4.
                colBodyIndex++;
                colBodyIndex++;
                colBodyIndex++;

                value = "低水路";
                //ヘッダー2行目
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 60;
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.MinimalWidth = 60;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                colBodyIndex++;

                value = "高水敷";
                //ヘッダー2行目
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 60;
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.MinimalWidth = 60;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                colBodyIndex++;
                // Skips column 6 (HWL), which spans both header rows, so the next caption lands in
                // column 7.
                colBodyIndex++;

                value = "左岸";
                //ヘッダー2行目
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                colBodyIndex++;

                value = "右岸";
                //ヘッダー2行目
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                colBodyIndex++;

                value = "左岸";
                //ヘッダー2行目
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                colBodyIndex++;

                value = "右岸";
                //ヘッダー2行目
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                colBodyIndex++;

                value = "左岸";
                //ヘッダー2行目
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                colBodyIndex++;

                value = "右岸";
                //ヘッダー2行目
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                colBodyIndex++;

                // Skips columns 13 to 18: deepest channel floor, initial discharge and initial
                // water level span both rows, and the side inflow header spans both rows across
                // three columns. The next caption lands in column 19.
                colBodyIndex++;
                colBodyIndex++;
                colBodyIndex++;
                colBodyIndex++;
                colBodyIndex++;
                colBodyIndex++;

                value = "個数";
                //ヘッダー2行目
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                colBodyIndex++;

                // An empty header caption keeps column 20 (the characteristic button) with the
                // same width and view as the other header cells.
                value = "";
                //ヘッダー2行目
                grdRiverSection[rowBodyIndex, colBodyIndex] = new SourceGrid.Cells.Header(value);
                grdRiverSection[rowBodyIndex, colBodyIndex].Column.Width = 42;
                grdRiverSection[rowBodyIndex, colBodyIndex].View = LightGraySeaHeaderModel;
                colBodyIndex++;

                // Auto-sizing happens while layout is suspended, and the finally block resumes
                // layout even if a cell assignment throws.
                grdRiverSection.AutoSizeCells();
            }
            finally
            {
                this.grdRiverSection.ResumeLayout();
            }
        }

        #endregion

        #region ｸﾞﾘｯﾄ表示
 
        /// <summary>
        /// Redraws the grid for the channel already stored in DisplayRiverChIndex.
        /// </summary>
        public void DisplayData(RiverChannelTable tableRef)
        {
            this.DisplayData(tableRef, this.DisplayRiverChIndex);
        }

        /// <summary>
        /// Rebuilds every body row from tableRef. Only the riverChIndex channel gets editable cells
        /// and buttons. Views and editors are created once per call and shared by every cell that
        /// uses them.
        /// </summary>
        public void DisplayData(RiverChannelTable tableRef,int riverChIndex)
        {
            #region グリッドの設定

            //一般セル
            SourceGrid.Cells.Views.Cell ctlGridTblCellModelNumber = new Cell();
            ctlGridTblCellModelNumber.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            ctlGridTblCellModelNumber.BackColor = SystemColors.Window;
            ctlGridTblCellModelNumber.ForeColor = System.Drawing.Color.Black;
            ctlGridTblCellModelNumber.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            SourceGrid.Cells.Views.Cell ctlGridTblCellModelNullableDouble = new Cell();
            ctlGridTblCellModelNullableDouble.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            ctlGridTblCellModelNullableDouble.BackColor = SystemColors.Window;
            ctlGridTblCellModelNullableDouble.ForeColor = System.Drawing.Color.Black;
            ctlGridTblCellModelNullableDouble.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            SourceGrid.Cells.Views.Cell ctlGridTblCellModelString_Lock = new Cell();
            ctlGridTblCellModelString_Lock.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            ctlGridTblCellModelString_Lock.ForeColor = System.Drawing.Color.Black;
            ctlGridTblCellModelString_Lock.BackColor = PublicDefine.GridBackColot_Lock;
            ctlGridTblCellModelString_Lock.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            SourceGrid.Cells.Views.Cell ctlGridTblCellModelString_Lock_LeftTop = new Cell();
            ctlGridTblCellModelString_Lock_LeftTop.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            ctlGridTblCellModelString_Lock_LeftTop.BackColor = PublicDefine.GridBackColot_Lock;
            ctlGridTblCellModelString_Lock_LeftTop.ForeColor = System.Drawing.Color.Black;
            ctlGridTblCellModelString_Lock_LeftTop.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            // Integer editor with EnableEdit false. This and ctlGridEditNullableDouble_Lock below
            // are never attached to a cell in this method.
            SourceGrid.Cells.Editors.TextBoxNumeric ctlGridEditServerID = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(System.Int32));
            ctlGridEditServerID.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(System.Int32), "#####0");
            ctlGridEditServerID.EnableEdit = false;

            // Shared editable double editor that shows three decimals. Each numeric column in the
            // target channel's rows uses it.
            SourceGrid.Cells.Editors.TextBoxNumeric ctlGridEditNullableDouble = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(System.Double));
            ctlGridEditNullableDouble.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(System.Double), "#####0.000");
            ctlGridEditNullableDouble.EnableEdit = true;

            SourceGrid.Cells.Editors.TextBox ctlGridEditString_Lock = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            ctlGridEditString_Lock.EnableEdit = false;

            SourceGrid.Cells.Editors.TextBoxNumeric ctlGridEditNullableDouble_Lock = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(System.Double));
            ctlGridEditNullableDouble_Lock.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(System.Double), "#####0.000");
            ctlGridEditNullableDouble_Lock.EnableEdit = false;
            #endregion

            //グリッド生成部分
            try
            {
                // Read once, so every row of another channel in this pass gets the same shown or
                // hidden state.
                bool isShowAnotherRecord = this.chkeShowAnotherRecord.Checked;
                this.unTargetRiverRowIndex = new List<int>();
                this.targetRowRange = new List<int>();
                this.grdRiverSection.SuspendLayout();
                // The previous flag is restored rather than cleared, so callers such as
                // sbtnInsertNewRow_Click that already set EventStopFlg keep it set while
                // DisplayData runs.
                bool prevEventStopFlg = this.EventStopFlg;
                this.EventStopFlg = true;
                //初期水位入力方式の自動決定
                int writeVal = 0;
                // The radio button follows the table. CanGiveWaterLevel true selects index 0
                // (direct input), false selects index 1. The flag set above keeps
                // radgInputType_SelectedIndexChanged from writing the value back.
                if (tableRef.CanGiveWaterLevel) {
                  writeVal = 0;
                }
                else {
                  writeVal = 1;
                }
                this.radgInputType.SelectedIndex = writeVal;
                this.EventStopFlg = prevEventStopFlg;
 
                //まずは、テーブル情報をクリアー
                int rangeCount1 = this.grdRiverSection.RowsCount - csMaxHeaderRowCount_RiverSection;
                // Only body rows are removed, keeping the two header rows InitHeader built. With 2
                // rows, or fewer, nothing is removed.
                if (rangeCount1 > 0)
                {
                    this.grdRiverSection.Rows.RemoveRange(csMaxHeaderRowCount_RiverSection, rangeCount1);
                }

                int newRiverSecCount = 0;
                // The count covers sections of all channels, since rows of other channels are also
                // shown (greyed and possibly hidden).
                tableRef.GetRiverSecCount(out newRiverSecCount);
                // With no sections the method returns after clearing the grid. The finally block
                // still resumes layout, and DisplayRiverChIndex keeps its old value.
                if (newRiverSecCount == 0) { return; }

                //すでに１行目は作成済みなので０は無い
                this.grdRiverSection.Rows.InsertRange(csMaxHeaderRowCount_RiverSection, newRiverSecCount);
                // DisplayRiverChIndex is set only once there is something to show, after the body
                // rows have been inserted.
                this.DisplayRiverChIndex = riverChIndex;

                int colIndex = 0;
                string IDString = "";
                int riverChCount = 0;
                int riverSecCount = 0;
                tableRef.GetRiverChannelCount(out riverChCount);
                int plurarRiverSecNum = 0;

                //行基本インデックス…１行目は編集不可なのでカウントは２から
                int rowBodyIndex = csMaxHeaderRowCount_RiverSection;
                colIndex = 0;

                bool isTargetRiverCh = false;
                bool isConfluenceSection = false;

                //河川CHループ
                for (int rvIndex = 0; rvIndex < riverChCount; rvIndex++)
                {
                    // The channel's stored Index, not its loop position, decides whether its rows
                    // are editable.
                    if (tableRef.RiverChannels[rvIndex].Index == riverChIndex)
                    {
                      isTargetRiverCh = true;
                    }
                    else
                    {
                        isTargetRiverCh = false;
                    }

                    // The displayed channel number is the stored Index plus 1, which SetGridFocus
                    // and the cell-button handlers turn back into an index by subtracting 1.
                    int riverChNumber = tableRef.RiverChannels[rvIndex].Index + 1;
                    int riverChId = tableRef.RiverChannels[rvIndex].Index;
                    int riverSectionNumber = 0;
                    // riverSecCount is per channel. The check below also skips any section whose
                    // Parent.Index differs from the loop position, and such sections leave their
                    // pre-inserted row with null cells.
                    riverSecCount = tableRef.RiverChannels[rvIndex].Sections.Count;

                    #region 断面ループ
                    // Rows are filled in table order. rowBodyIndex only advances when a row is
                    // actually written, so each channel's rows follow on from the previous
                    // channel's rows.
                    for (int rvSecIndex = 0; rvSecIndex < riverSecCount; rvSecIndex++)
                    {
                        if (tableRef.RiverChannels[rvIndex].Sections.Count != 0)
                        {
                            // This local hides the field of the same name. It only describes the
                            // row being built and does not change the form's selection.
                            RiverSection currentRiverSecRecord = tableRef.RiverChannels[rvIndex].Sections[rvSecIndex];
                            //＝＝＝＝＝＝
                            //　ここから
                            //＝＝＝＝＝＝
                            if (currentRiverSecRecord.Parent.Index == rvIndex)
                            {
                                // Each row restarts at column 0, so the cell order below must
                                // match the header layout and the column cases in
                                // CellEvent.OnValueChanged.
                                colIndex = 0;
                                riverSectionNumber ++;
                                // The section number counts written rows within the channel,
                                // starting at 1. For example, the third section of channel Index 1
                                // becomes "2-3".
                                IDString = string.Format("{0}-{1}", riverChNumber, riverSectionNumber);

                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(IDString, typeof(string));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelString_Lock_LeftTop;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditString_Lock;
                                colIndex++;

                                //複数河道断面
                                SourceGrid.Cells.Views.CheckBox chkTrue = new SourceGrid.Cells.Views.CheckBox();
                                // A new check-box view is created for each row. SetGridBackColor
                                // later changes this view's BackColor, which marks only that row.
                                chkTrue.BackColor = SystemColors.Window;
                                chkTrue.ForeColor = Color.Black;
                                
                                // plurarRiverSecNum counts checked rows written so far in this
                                // pass.
                                if ((currentRiverSecRecord.UsePluralCharacterFlg == true))
                                {
                                  grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.CheckBox("", true);
                                  grdRiverSection[rowBodyIndex, colIndex].View = chkTrue;
                                  colIndex++;
                                  plurarRiverSecNum++;
                                }
                                else {
                                  grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.CheckBox("", false);
                                  grdRiverSection[rowBodyIndex, colIndex].View = chkTrue;
                                  colIndex++;
                                }
                                // Columns 2 to 4 (distance, section distance, low water roughness)
                                // are always editable doubles.
                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.Distance, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.SectionDistance, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.LowWaterChannelRoughness, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                // Column 5 gets no view or editor here. SetSubCell assigns them
                                // below, editable or locked depending on UsePluralCharacterFlg.
                                // Columns 7 and 8 are left the same way.
                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.HighWaterChannelRoughness, typeof(double));
                                colIndex++;

                                // HWL, column 6, is always editable.
                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.HWL, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                // Columns 7 and 8, left and right high water channel height, also
                                // wait for SetSubCell.
                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.LeftHighWaterChannelHeight, typeof(double));
                                colIndex++;

                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.RightHighWaterChannelHeight, typeof(double));
                                colIndex++;

                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.LeftLeveeCrownHeight, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.RightLeveeCrownHeight, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.LeftLandsideHeight, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.RightLandsideHeight, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.DeepestChannelFloorHeight, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.InitialDischarge, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                // Column 15 is created editable here, and SetInitWaterLvCellShow
                                // below may lock it again depending on CanGiveWaterLevel.
                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(currentRiverSecRecord.InitialWaterLevel, typeof(double));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelNullableDouble;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditNullableDouble;
                                colIndex++;

                                //横流入
                                if (currentRiverSecRecord.SideInflow.IsEmpty)
                                {
                                  IDString = "";
                                }
                                else
                                {
                                  // Column 16 only marks whether a side inflow exists. Its
                                  // contents are edited through the dialog opened by the button
                                  // cells.
                                  IDString = "○";
                                }
                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(IDString, typeof(string));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelString_Lock_LeftTop;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditString_Lock;
                                colIndex++;

                                // Only rows of the displayed channel get working buttons. Other
                                // channels get locked blank cells, so the Executed handlers can
                                // only fire for target rows.
                                if (isTargetRiverCh)
                                {
                                  // Each button cell gets its own controller, whose Executed event
                                  // passes the cell's CellContext as sender to the handler.
                                  SourceGrid.Cells.Controllers.Button mController1 = new SourceGrid.Cells.Controllers.Button();
                                  grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Button("設定");
                                  grdRiverSection[rowBodyIndex, colIndex].Controller.AddController(mController1);
                                  mController1.Executed += new EventHandler(CellButtonSideFlow_Click);
                                  colIndex++;

                                  SourceGrid.Cells.Controllers.Button mController2 = new SourceGrid.Cells.Controllers.Button();
                                  grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Button("削除");
                                  grdRiverSection[rowBodyIndex, colIndex].Controller.AddController(mController2);
                                  mController2.Executed += new EventHandler(CellButtonRemoveSideFlow_Click);
                                  colIndex++;
                                }
                                else
                                {
                                  grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell("", typeof(string));
                                  grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelString_Lock;
                                  grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditString_Lock;
                                  colIndex++;
                                  grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell("", typeof(string));
                                  grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelString_Lock;
                                  grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditString_Lock;
                                  colIndex++;
                                }

                                #region 断面点
                                //断面個数
                                if (currentRiverSecRecord.Characters == null)
                                {
                                  IDString = "0";
                                }
                                else
                                {
                                  // A null Characters list and an empty list both show "0".
                                  int ptsCount = currentRiverSecRecord.Characters.Count;
                                  if (ptsCount > 0)
                                  {
                                    IDString = ptsCount.ToString();
                                  }
                                  else
                                  {
                                    IDString = "0";
                                  }
                                }
                                // Column 19 shows the count. CellButtonRiverSecChar_Click updates
                                // it after its dialog closes.
                                grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell(IDString, typeof(string));
                                grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelString_Lock;
                                grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditString_Lock;
                                colIndex++;

                                //セルボタン
                                if (isTargetRiverCh)
                                {
                                  // The characteristic button goes in column 20, next to the count
                                  // it refreshes.
                                  SourceGrid.Cells.Controllers.Button mController = new SourceGrid.Cells.Controllers.Button();
                                  grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Button("設定");
                                  grdRiverSection[rowBodyIndex, colIndex].Controller.AddController(mController);
                                  mController.Executed += new EventHandler(CellButtonRiverSecChar_Click);
                                }
                                else
                                {
                                  grdRiverSection[rowBodyIndex, colIndex] = new SourceGrid.Cells.Cell("", typeof(string));
                                  grdRiverSection[rowBodyIndex, colIndex].View = ctlGridTblCellModelString_Lock;
                                  grdRiverSection[rowBodyIndex, colIndex].Editor = ctlGridEditString_Lock;
                                }
                                colIndex++;
                                #endregion

                                // Both branches make the same call. Columns 5, 7 and 8 are made
                                // visible and their editability follows this row's flag.
                                if (plurarRiverSecNum == 0)
                                {
                                  this.SetSubCell(currentRiverSecRecord, currentRiverSecRecord.UsePluralCharacterFlg, rowBodyIndex, true);
                                }
                                else {
                                  this.SetSubCell(currentRiverSecRecord, currentRiverSecRecord.UsePluralCharacterFlg, rowBodyIndex, true);
                                }

                                // The lock state of the initial water level column follows the
                                // table's CanGiveWaterLevel, matching the radio index chosen
                                // above.
                                if (tableRef.CanGiveWaterLevel)
                                {
                                  this.SetInitWaterLvCellShow(rowBodyIndex, true);
                                }
                                else
                                {
                                  this.SetInitWaterLvCellShow(rowBodyIndex, false);
                                }

                                // Only target rows are recorded, so
                                // radgInputType_SelectedIndexChanged never unlocks the initial
                                // water level cells of other channels.
                                if (isTargetRiverCh) {
                                  this.targetRowRange.Add(rowBodyIndex);
                                }

                                //次行
                                rowBodyIndex++;
                                // rowBodyIndex has already moved on, so rowIndex is the row just
                                // filled.
                                if (!isTargetRiverCh)
                                {
                                    int rowIndex = rowBodyIndex - 1;
                                    // Greys columns 0 to 15 and makes them non-editable. The lock
                                    // color on column 1 is also what RemoveCurrentRow checks to
                                    // skip these rows.
                                    this.SetGridBackColor(rowIndex, false);
                                    if (isShowAnotherRecord)
                                    {
                                        this.grdRiverSection.Rows.ShowRow(rowIndex);
                                    }
                                    else
                                    {
                                        this.grdRiverSection.Rows.HideRow(rowIndex);
                                    }
                                    // Recorded so SetRecordVisible can later show or hide these
                                    // rows when the check box changes.
                                    this.unTargetRiverRowIndex.Add(rowIndex);
                                }
                                if (isConfluenceSection) {
                                  isTargetRiverCh = false;
                                  isConfluenceSection = false;
                                }
                                //＝＝＝＝＝＝
                                //　ここまで
                                //＝＝＝＝＝＝
                            }//断面親チェック
                        }//断面チェック
                    }//断面ループ
                    #endregion
                }//河川CHループ

                //最後に文字列幅調整
                this.grdRiverSection.AutoSizeCells();
                // AutoSizeCells also resizes column 1, so its width is set back to 42 afterwards,
                // the same as in CellEvent.
                this.grdRiverSection.Columns[1].Width = 42;

                // Fixing column 0 keeps the ID visible during horizontal scrolling. This repeats
                // chkeUseIdLock_CheckStateChanged, because that setting is not kept across
                // rebuilds.
                if (this.chkeUseIdLock.CheckState == CheckState.Checked)
                {
                    this.grdRiverSection.FixedColumns = 1;
                }
                else
                {
                    this.grdRiverSection.FixedColumns = 0;
                }
            }
            finally
            {
                // Runs on every exit path, including the early return when there are no sections.
                this.grdRiverSection.ResumeLayout();
            }
        }

        /// <summary>
        /// 初期水位表示状態に合わせて初期水位欄のセル連携を切り替える
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="visibleState"></param>
        private void SetInitWaterLvCellShow(int rowIndex, bool visibleState)
        {
          // True gives a white, editable three-decimal cell, and false gives the lock color with
          // editing disabled. Only the view and editor change, so the stored value is kept either
          // way.
          SourceGrid.Cells.Views.Cell ctlGridTblCellModelNormalNum = new Cell();
          ctlGridTblCellModelNormalNum.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
          ctlGridTblCellModelNormalNum.BackColor = SystemColors.Window;
          ctlGridTblCellModelNormalNum.ForeColor = System.Drawing.Color.Black;
          ctlGridTblCellModelNormalNum.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

          SourceGrid.Cells.Views.Cell ctlGridTblCellModelGlay = new Cell();
          ctlGridTblCellModelGlay.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
          ctlGridTblCellModelGlay.ForeColor = System.Drawing.Color.Black;
          ctlGridTblCellModelGlay.BackColor = PublicDefine.GridBackColot_Lock; ;
          ctlGridTblCellModelGlay.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

          SourceGrid.Cells.Views.Cell tgtModetab;
          SourceGrid.Cells.Editors.TextBoxNumeric tgtPuram;

          // New editors are made on every call, so each call gives the row's column 15 its own
          // editor instance.
          SourceGrid.Cells.Editors.TextBoxNumeric celGridEditNullableDouble = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(System.Double));
          celGridEditNullableDouble.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(System.Double), "#####0.000");
          celGridEditNullableDouble.EnableEdit = true;


          SourceGrid.Cells.Editors.TextBoxNumeric celGridNullableDoubleLock = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(System.Double));
          celGridNullableDoubleLock.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(System.Double), "#####0.000");
          celGridNullableDoubleLock.EnableEdit = false;
          //ロック状態かどうかのスイッチ
          if (visibleState)
          {
            tgtModetab = ctlGridTblCellModelNormalNum;
            tgtPuram = celGridEditNullableDouble;
          }
          else
          {
            tgtModetab = ctlGridTblCellModelGlay;
            tgtPuram = celGridNullableDoubleLock;
          }

          // Rows whose sections were skipped in DisplayData have null cells, and this guard leaves
          // them alone.
          if (this.grdRiverSection[rowIndex, initWateLvCellColIndex] == null) { return; }

          // initWateLvCellColIndex (15) must stay equal to the column that DisplayData fills with
          // InitialWaterLevel.
          this.grdRiverSection[rowIndex, initWateLvCellColIndex].Editor = tgtPuram;
          this.grdRiverSection[rowIndex, initWateLvCellColIndex].View = tgtModetab;
        }

        /// <summary>
        /// 断面作成セルを結合や描画など
        /// </summary>
        /// <param name="writeRowIndex"></param>
        /// <param name="setAllCols">true=全列対象。false=一部の列対象</param>
        public void SetSubCell(RiverSection riverSection, bool isPluralSection, int writeRowIndex, bool setAllCols)
        {
          // Sets columns 5, 7 and 8 of one row: high water roughness and left and right high water
          // channel height. These are editable only when the section uses plural characteristics.
          int writeColIndex = 5;
          SourceGrid.Cells.Views.Cell ctlGridModelLevelCell_Top = new Cell();
          ctlGridModelLevelCell_Top.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
          ctlGridModelLevelCell_Top.BackColor = SystemColors.Window;
          ctlGridModelLevelCell_Top.ForeColor = System.Drawing.Color.Black;
          ctlGridModelLevelCell_Top.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

          SourceGrid.Cells.Views.Cell ctlGridModelLevelCell_Center = new Cell();
          ctlGridModelLevelCell_Center.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
          ctlGridModelLevelCell_Center.BackColor = SystemColors.Window;
          ctlGridModelLevelCell_Center.ForeColor = System.Drawing.Color.Black;
          ctlGridModelLevelCell_Center.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

          SourceGrid.Cells.Views.Cell ctlGridModelLevelCell_Large = new Cell();
          ctlGridModelLevelCell_Large.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
          ctlGridModelLevelCell_Large.ForeColor = System.Drawing.Color.Black;
          ctlGridModelLevelCell_Large.BackColor = PublicDefine.GridBackColot_Lock;
          ctlGridModelLevelCell_Large.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

          SourceGrid.Cells.Editors.TextBoxNumeric ctlGridEditNullableDouble = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(System.Double));
          ctlGridEditNullableDouble.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(System.Double), "#####0.000");
          ctlGridEditNullableDouble.EnableEdit = true;

          SourceGrid.Cells.Editors.TextBox ctlGridEditString = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));

          SourceGrid.Cells.Editors.TextBox ctlGridEditString_Lock = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
          ctlGridEditString_Lock.EnableEdit = false;

          SourceGrid.Cells.Editors.TextBoxNumeric ctlGridEditNullableDouble_Lock = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(System.Double));
          ctlGridEditNullableDouble_Lock.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(System.Double), "#####0.000");
          ctlGridEditNullableDouble_Lock.EnableEdit = false;

          // Fixed column numbers. They must match the cells left without a view or editor in
          // DisplayData and the cases 5, 7 and 8 in CellEvent.OnValueChanged.
          int isPluralSectionColIndex = 5;
          int tgtHigStagIndex = 7;
          int tgtHigStagIndex_Rev = 8;

          // isPluralSection true gives the three cells white views and an editable double editor.
          // False locks them with the lock color.
          if (isPluralSection)
          {
            // With setAllCols false, column visibility is left as it is and only the row's views
            // and editors are replaced.
            if (setAllCols)
            {
              //見えるようにする
              this.grdRiverSection.Columns[isPluralSectionColIndex].Visible = true;
              this.grdRiverSection.Columns[tgtHigStagIndex].Visible = true;
              this.grdRiverSection.Columns[tgtHigStagIndex_Rev].Visible = true;
            }

            // The three cells share one view and one editor instance within this call.
            writeColIndex = 5;
            grdRiverSection[writeRowIndex, writeColIndex].View = ctlGridModelLevelCell_Center;
            grdRiverSection[writeRowIndex, writeColIndex].Editor = ctlGridEditNullableDouble;

            writeColIndex = 7;
            grdRiverSection[writeRowIndex, writeColIndex].View = ctlGridModelLevelCell_Center;
            grdRiverSection[writeRowIndex, writeColIndex].Editor = ctlGridEditNullableDouble;

            writeColIndex = 8;
            grdRiverSection[writeRowIndex, writeColIndex].View = ctlGridModelLevelCell_Center;
            grdRiverSection[writeRowIndex, writeColIndex].Editor = ctlGridEditNullableDouble;

          }
          else {
            // Both branches make the three columns visible when setAllCols is true, so the columns
            // are never hidden here.
            if (setAllCols)
            { 
              this.grdRiverSection.Columns[isPluralSectionColIndex].Visible = true;
              this.grdRiverSection.Columns[tgtHigStagIndex].Visible = true;
              this.grdRiverSection.Columns[tgtHigStagIndex_Rev].Visible = true;
            }

            writeColIndex = 5;

            // Locking only changes the view and editor, so the stored values remain and show again
            // if the flag is set later.
            grdRiverSection[writeRowIndex, writeColIndex].View = ctlGridModelLevelCell_Large;
            grdRiverSection[writeRowIndex, writeColIndex].Editor = ctlGridEditNullableDouble_Lock;

            writeColIndex = 7;
            grdRiverSection[writeRowIndex, writeColIndex].View = ctlGridModelLevelCell_Large;
            grdRiverSection[writeRowIndex, writeColIndex].Editor = ctlGridEditNullableDouble_Lock;

            writeColIndex = 8;
            grdRiverSection[writeRowIndex, writeColIndex].View = ctlGridModelLevelCell_Large;
            grdRiverSection[writeRowIndex, writeColIndex].Editor = ctlGridEditNullableDouble_Lock;
          }
        }

        /// <summary>
        /// 指定行の背景色を変化させる
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="isLockCell">ロックセルとして条件に合わせて背景色を変更するか。falseの場合は指定行のすべてを白に変更</param>
        private void SetGridBackColor(int rowIndex, bool isLockCell)
        {
            //一般セル
            SourceGrid.Cells.Views.Cell ctlGridTblCellModelNormal = new Cell();
            // Greys one row by giving each cell a fresh view with the lock color. Only columns 0
            // to 15 are touched, because columns 16 to 20 of other channels' rows are already
            // locked blank cells or text.
            ctlGridTblCellModelNormal.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            ctlGridTblCellModelNormal.BackColor = SystemColors.Window;
            ctlGridTblCellModelNormal.ForeColor = System.Drawing.Color.Black;
            ctlGridTblCellModelNormal.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            SourceGrid.Cells.Views.Cell ctlGridTblCellModelNormalNum = new Cell();
            ctlGridTblCellModelNormalNum.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            ctlGridTblCellModelNormalNum.BackColor = SystemColors.Window;
            ctlGridTblCellModelNormalNum.ForeColor = System.Drawing.Color.Black;
            ctlGridTblCellModelNormalNum.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            SourceGrid.Cells.Views.Cell ctlGridTblCellModelGlay = new Cell();
            ctlGridTblCellModelGlay.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            ctlGridTblCellModelGlay.ForeColor = System.Drawing.Color.Black;
            ctlGridTblCellModelGlay.BackColor = PublicDefine.GridBackColot_Lock;
            ctlGridTblCellModelGlay.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            SourceGrid.Cells.Views.Cell ctlGridTblCellModelNumberGlay = new Cell();
            ctlGridTblCellModelNumberGlay.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Align;
            ctlGridTblCellModelNumberGlay.BackColor = PublicDefine.GridBackColot_Lock;
            ctlGridTblCellModelNumberGlay.ForeColor = System.Drawing.Color.Black;
            ctlGridTblCellModelNumberGlay.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            // This integer editor and ctlGridDoubleValueCellEditor2 follow isLockCell, but neither
            // is attached to a cell below.
            SourceGrid.Cells.Editors.TextBoxNumeric ctlGridEditNullableDouble = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(System.Int32));
            ctlGridEditNullableDouble.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(System.Int32), "#####0");
            ctlGridEditNullableDouble.EnableEdit = !isLockCell;

            SourceGrid.Cells.Editors.TextBoxNumeric ctlGridDoubleValueCellEditor2 = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(System.Double));
            ctlGridDoubleValueCellEditor2.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(System.Double), "#####0.000");
            ctlGridDoubleValueCellEditor2.EnableEdit = !isLockCell;

            SourceGrid.Cells.Editors.TextBox ctlGridEditString_Lock = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
            ctlGridEditString_Lock.EnableEdit = !isLockCell;

            SourceGrid.Cells.Editors.TextBoxNumeric celGridNullableDoubleLock = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(System.Double));
            celGridNullableDoubleLock.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(System.Double), "#####0.000");
            celGridNullableDoubleLock.EnableEdit = false;

            SourceGrid.Cells.Editors.EditorBase celGridNullableDoubleLock_chk = new SourceGrid.Cells.Editors.EditorBase(typeof(bool));
            celGridNullableDoubleLock_chk.EnableEdit = false;

            // Column 0 gets the grey view and a string editor whose EnableEdit is the opposite of
            // isLockCell.
            this.grdRiverSection[rowIndex, 0].View = ctlGridTblCellModelGlay;
            this.grdRiverSection[rowIndex, 0].Editor = ctlGridEditString_Lock;

            // Covers column 1 through column 15 (initial water level). Column 15 is locked here as
            // well, which is why radgInputType_SelectedIndexChanged only walks targetRowRange.
            for (int colIndex = 1; colIndex < 16; colIndex++)
            {
                if (colIndex == 1) { //複数河道断面チェック欄
                    // The check-box view is kept and only recoloured, so the box still draws. The
                    // lock color set here is what RemoveCurrentRow compares against to skip the
                    // row.
                    this.grdRiverSection[rowIndex, colIndex].View.BackColor = PublicDefine.GridBackColot_Lock;
                    this.grdRiverSection[rowIndex, colIndex].Editor = celGridNullableDoubleLock_chk;
                }
                else {
                    // Numeric columns get a right-aligned grey view and a non-editable double
                    // editor, so edits to other channels cannot reach OnValueChanged through
                    // typing.
                    this.grdRiverSection[rowIndex, colIndex].View = ctlGridTblCellModelNumberGlay;
                    this.grdRiverSection[rowIndex, colIndex].Editor = celGridNullableDoubleLock;
                }
            }
        }

        /// <summary>
        /// 指定された河道CH/河道断面IDのセル選択状態を選択（フォーカスもと）
        /// </summary>
        /// <param name="riverChIndex"></param>
        /// <param name="riverSecIndex"></param>
        public void SetGridFocus(int riverChIndex, int riverSecIndex)
        {
            // When column 0 is fixed, focus goes to column 1 so that ShowCell scrolls the
            // scrollable part of the grid. Otherwise column 0 is used.
            int focusIndex = 0;
            if (this.chkeUseIdLock.CheckState == CheckState.Checked)
            {
                focusIndex = 1;
            }

            // Builds the same 1-based ID that DisplayData writes. For example, (0, 2) becomes
            // "1-3". This matches only while the displayed section numbers equal Index + 1.
            string IDString = string.Format("{0}-{1}", Convert.ToString(riverChIndex + 1), Convert.ToString(riverSecIndex + 1));
 
            int toltalrows = this.grdRiverSection.RowsCount;
            // Scans body rows only. The first match wins, so duplicate IDs would focus the upper
            // row.
            for (int rvRow = this.csMaxHeaderRowCount_RiverSection; rvRow < toltalrows; rvRow++)
            {
                // Rows left unfilled by DisplayData have a null cell in column 0 and are skipped.
                if (this.grdRiverSection[rvRow, 0] == null) { continue; }

                if ((this.grdRiverSection[rvRow, 0].Value.ToString()) == IDString)
                {
                    //選択対象（画面表示）位置を選択
                    this.grdRiverSection.Selection.Focus(new SourceGrid.Position(rvRow, focusIndex), true); 
                    // Scrolls the grid so the focused cell is visible, including rows of other
                    // channels when those are shown.
                    this.grdRiverSection.ShowCell(new SourceGrid.Position(rvRow, focusIndex), true);
                    break;
                }
            }
        }

        /// <summary>
        /// 現在選択中の河道CHに対して、選択中の河道断面の上に、指定数行分の河道断面を作成する
        /// </summary>
        /// <param name="isInsertUpper">上に挿入場合はtrue</param>
        /// <param name="addRowCount"></param>
        private void AddNewCurrentRow(bool isInsertUpper, int addRowCount)
        {
            RiverSection dbTempRecord = new RiverSection();
            List<RiverSection> alyDBTempRecord = new List<RiverSection>();

            bool isLastNum = false;
            bool isTopNum = false;

            // The connection state comes from the focused record's channel, while the records are
            // inserted into the channel captured in tblRefernce at construction.
            RiverChannel targetRiverCh = this.currentRiverSecRecord.Parent;
            // This state also decides below whether the insertion point moves one place down.
            RiverConnectingState riverConnState = RiverChannelTable.GetRiverConnectingState(targetRiverCh);

            //挿入箇所を求める

            int insertStartIdx = 0;
            //上への挿入の場合
            if (isInsertUpper)
            {
                // For "insert above", new records take the focused record's position and push it
                // down.
                insertStartIdx = this.currentRiverSecRecord.Index;
                // Only an index of 0 or less marks a top insertion, which then goes through
                // InsertRiverSectionToTop.
                if (insertStartIdx <= 0)
                {
                    insertStartIdx = 0;
                    isTopNum = true;
                }
            }
            else//下への挿入の場合
            {
                // For "insert below", the first new record goes right after the focused record. An
                // index past the end is clamped to Sections.Count.
                insertStartIdx = this.currentRiverSecRecord.Index + 1;
                if (insertStartIdx > this.tblRefernce.Sections.Count)
                {
                    insertStartIdx = this.tblRefernce.Sections.Count;
                }
                else if (insertStartIdx == this.tblRefernce.Sections.Count)
                {
                    // Exactly equal to Count means every new record is appended through
                    // InsertRiverSectionToLast rather than Sections.Insert.
                    isLastNum = true;
                }

                if (insertStartIdx < 0) { insertStartIdx = 0; }
            }

            //連結の状態に合わせて行位置を補正
            if ((riverConnState != RiverConnectingState.NoConnected) && (riverConnState != RiverConnectingState.ConnectingLowerSection))
            {
                // For ConnectingUpperSection and ConnectingBothSection the position moves one
                // place down. If this turns a top insertion from 0 into 1, the record goes in
                // through Sections.Insert at 1 instead of InsertRiverSectionToTop.
                insertStartIdx += 1;
            }

            int id = this.editManager.InputOrderCount.InputCount;

            // Records are added to the table's channel at tblRefernce.Index. AddNewCurrentRow does
            // not check that it is the same channel as currentRiverSecRecord.Parent.
            RiverChannel tgtCh = this.editManager.RiverChannelTbl.RiverChannels[this.tblRefernce.Index];
            for(int tgtCount = 0;tgtCount < addRowCount;tgtCount ++)
            {
                // Each iteration builds a fresh record with all numeric fields 0, empty
                // sub-objects, an empty Characters list and Vector.Empty as location. Reusing one
                // instance would insert the same object several times.
                dbTempRecord = new RiverSection();
                dbTempRecord.Characters = new List<RiverSectionCharacter>();
                dbTempRecord.LeftBrokenPoint = new BrokenPoint();
                dbTempRecord.LeftBrokenPoint = BrokenPoint.Empty;
                dbTempRecord.RightBrokenPoint = new BrokenPoint();
                dbTempRecord.RightBrokenPoint = BrokenPoint.Empty;
                dbTempRecord.LinkedRegulatingReservoir = new RegulatingReservoir();
                dbTempRecord.LinkedRegulatingReservoir = RegulatingReservoir.Empty;

                dbTempRecord.SideInflow = new SideInFlowQuantity();
                dbTempRecord.SideInflow = SideInFlowQuantity.Empty;
                dbTempRecord.DeepestChannelFloorHeight = 0.0;
                dbTempRecord.Distance = 0.0;
                dbTempRecord.HighWaterChannelRoughness = 0.0;
                dbTempRecord.HWL = 0.0;
                dbTempRecord.InitialDischarge = 0.0;
                dbTempRecord.InitialWaterLevel = 0.0;
                dbTempRecord.LeftHighWaterChannelHeight = 0.0;
                dbTempRecord.LeftLandsideHeight = 0.0;
                dbTempRecord.LeftLeveeCrownHeight = 0.0;
                dbTempRecord.LowWaterChannelRoughness = 0.0;
                dbTempRecord.RightHighWaterChannelHeight = 0.0;
                dbTempRecord.RightLandsideHeight = 0.0;
                dbTempRecord.RightLeveeCrownHeight = 0.0;
                dbTempRecord.SectionDistance = 0.0;
                dbTempRecord.Location = RenvoZa.Drawing.Geo.Vector.Empty;
                dbTempRecord.IsAnchorPoint = false;

                // The parent is set before insertion. The Parent.Index check in DisplayData needs
                // it to show the row.
                dbTempRecord.Parent = this.editManager.RiverChannelTbl.RiverChannels[this.tblRefernce.Index];

                // Only the first record uses InsertRiverSectionToTop. isTopNum is then cleared so
                // later records go through Sections.Insert at the increasing index, keeping their
                // order.
                if ((insertStartIdx == 0) & isTopNum)
                {
                  tgtCh.InsertRiverSectionToTop(dbTempRecord);
                  isTopNum = false;
                }
                else if (isLastNum)
                {
                    // When appending, every record takes this branch, so they are added at the end
                    // in creation order.
                    tgtCh.InsertRiverSectionToLast(dbTempRecord);
                }
                else
                {
                    // Example: focused record at Index 3, inserting 2 below on an unconnected
                    // channel: records go to positions 4 and 5, and the old record at 4 moves to
                    // 6.
                    tgtCh.Sections.Insert(insertStartIdx, dbTempRecord);
                }
                // Moving the index on each time keeps a batch contiguous and in order rather than
                // stacking each new record in front of the previous one.
                insertStartIdx++;
            }

            // Renumbers Index values so they match list positions again. The ID strings and the
            // lookups in CellEvent rely on this.
            tgtCh.ReBuildSectionIndex();
            // The old record's Index is now stale, so the selection is cleared until the user
            // focuses a row again.
            this.currentRiverSecRecord =RiverSection.Empty;

        }

        /// <summary>
        /// 現在選択中の河道CHの河道断面を削除して、全体IDを再度作成する
        /// </summary>
        private void RemoveCurrentRow()
        {
          // Deletes every selected row that belongs to the editable channel, one section at a
          // time, with end-point and connection checks. It then renumbers the sections and
          // redisplays the grid.
          RiverChannelTable table = this.editManager.RiverChannelTbl;

          //選択対象の河道CHと河道断面のインデックス
          int selectedRiverChIndex = -1;
          int selectedRiverSecIndex = -1;
          
          // The rows come from the whole selection region, so a multi-cell selection across
          // several rows deletes each of those rows in turn.
          RangeRegion selectedRgn = this.grdRiverSection.Selection.GetSelectionRegion();
          List<int> selectedRows = selectedRgn.GetRowsIndex().ToList<int>();
          // Going from the bottom up means an earlier deletion does not shift the section indices
          // of rows still to be processed.
          selectedRows.Reverse();
          
          Color tgtColor = PublicDefine.GridBackColot_Lock;

          RiverConnectingState riverConType = new RiverConnectingState();
          //河道CH削除チェック結果フラグ
          bool isRiverRemoved = false;
          bool isRiverChNoCheck = false;

          for (int rowRefIndex = 0; rowRefIndex < selectedRows.Count; rowRefIndex ++)
          {
            // Row indices are grid positions. The section behind each is found again through
            // column 0 below.
            int rowIndex = selectedRows[rowRefIndex];

            //表示行がロック行なら何もしない
            if (this.grdRiverSection[rowIndex, 1].View.BackColor == tgtColor) { continue; }
            #region 削除操作
            //該当する河道断面への参照を取得（一つのセルには、複数行の断面IDが含まれる場合があるため、連打するしかない
            GlobalMethod.GetRvSecIndex(this.grdRiverSection, new SourceGrid.Position(rowIndex, 0), 0
                                                                    , this.editManager, out selectedRiverChIndex, out selectedRiverSecIndex);


            // Because isRiverChNoCheck is never set to true, the connection state is read again
            // for each row's channel.
            if (!isRiverChNoCheck)
            {
              riverConType = RiverChannelTable.GetRiverConnectingState(table.RiverChannels[selectedRiverChIndex]);
            }
            // Both indices come from GetRvSecIndex for the row's column 0 cell. They are used
            // unchecked to index the table.
            RiverSection tgtRiverSec = table.RiverChannels[selectedRiverChIndex].Sections[selectedRiverSecIndex];
            RiverChannel tgtRiverCh = table.RiverChannels[selectedRiverChIndex];
            // Checked first, but reported only if the end-point rule below allows the deletion.
            bool isCanNotRemove_Other = tgtRiverSec.IsConnectedFromOhterRivers(table);
            
            bool isCanNotRemove = false;

            // Which positions are protected depends on how the channel is connected. Example for
            // ConnectingBothSection with 6 sections: indices 1 and 4 (Count - 2) are refused.
            switch (riverConType) {
              // Unconnected: the first and the last section cannot be removed.
              case RiverConnectingState.NoConnected:
                //削除可能かどうかをチェック（現在は最上流・最下流端の削除のみNG）
                if ((tgtRiverSec.IsFirst) || (tgtRiverSec.IsLast))
                {
                  isCanNotRemove = true;
                }
                break;
              // ConnectingLowerSection: the first section, and the one at Count - 2 (for 6
              // sections, index 4), are refused.
              case RiverConnectingState.ConnectingLowerSection:
                //削除可能かどうかをチェック（現在は最上流・最下流端の削除のみNG）
                if (tgtRiverSec.IsFirst )
                {
                  isCanNotRemove = true;
                }
                else if (selectedRiverSecIndex == tgtRiverCh.Sections.Count - 2)
                {
                  isCanNotRemove = true;
                }
                break;
              // ConnectingBothSection protects index 1 and index Count - 2. These are the same
              // states for which AddNewCurrentRow moves insertion down by one.
              case RiverConnectingState.ConnectingBothSection:
                //削除可能かどうかをチェック（現在は最上流・最下流端の削除のみNG）
                if ((selectedRiverSecIndex == 1) || (selectedRiverSecIndex == tgtRiverCh.Sections.Count - 2))
                {
                  isCanNotRemove = true;
                }
                break;
              // ConnectingUpperSection: the last section, and the one at index 1, are refused.
              case RiverConnectingState.ConnectingUpperSection:
                //削除可能かどうかをチェック（現在は最上流・最下流端の削除のみNG）
                if (tgtRiverSec.IsLast )
                {
                  isCanNotRemove = true;

                }
                else if (selectedRiverSecIndex == 1)
                {
                  isCanNotRemove = true;
                }
                break;
            }

            // Each refused row shows its own message box, and the loop goes on with the remaining
            // rows.
            if (isCanNotRemove)
            {
              string msg = "河道の上流端・下流端は削除できません。" + Environment.NewLine;
                MessageBox.Show(msg
                                              , "削除チェック"
                                              , System.Windows.Forms.MessageBoxButtons.OK
                                              , System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else if (isCanNotRemove_Other)
            {
                // A section that other rivers connect to can only be deleted after those
                // connections are removed.
                string msg = "他河川から接続されている河道断面は削除できません。" + Environment.NewLine + "他河川からの接続を切断後、削除できます。";
                MessageBox.Show(msg
                                              , "削除チェック"
                                              , System.Windows.Forms.MessageBoxButtons.OK
                                              , System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {
              //実際に削除
              table.RiverChannels[selectedRiverChIndex].RemoveSectionRecord(selectedRiverSecIndex);
              // Set after any successful deletion. Renumbering is then done once, after the loop.
              isRiverRemoved = true;
            }
            #endregion
          }
          
          //リストID再編
          if (isRiverRemoved)
          {
            // Renumbers only the channel of the last processed row, using the indices left over
            // from the loop.
            table.RiverChannels[selectedRiverChIndex].ReBuildSectionIndex();
          }

          // Indices have changed, so the selection is cleared before the grid is rebuilt from the
          // table.
          this.currentRiverSecRecord = RiverSection.Empty;
          //入力反映
          this.DisplayData(table , DisplayRiverChIndex);
        }

        #endregion

        #region コントローラーイベント
        private void frmRiverChannelSection_Load(object sender, EventArgs e) {
          
        }

        /// <summary>
        /// 複数の断面を一度に追加
        /// </summary>
        private void sbtnInsertNewRow_Click(object sender, EventArgs e)
        {
            // Ignored while another operation or a programmatic update has EventStopFlg set.
            if (this.EventStopFlg) { return; }

            //河道断面が未選択（現在見ているレコードが空）なら何もしない
            if (currentRiverSecRecord.IsEmpty) { return; }

            //レコードの入力の前・後を判断
            bool isInsertUpper = true;
            // The designer sets Tag to "0" on the "insert above" button and "1" on the "insert
            // below" button, so one handler serves both.
            if (((DevExpress.XtraEditors.SimpleButton)sender).Tag.ToString() == "1")
            {
                isInsertUpper = false;
            }

            //データセットに今後登録しようとしている行数を追加して、チェック
            int maxRiverSecCount = Convert.ToInt32(_parentCallBack.AppConfig.MaxRiverSections);

            //条件取得
            int addRowCount = Convert.ToInt32(this.speInserRowCount.Value);
            //ローカル共通処理
            //追加数を含めた現在キープ中の行数を計算・取得
            int currentRiverSecCount = -1;
            ParentCallBack.EditManager.RiverChannelTbl.GetRiverSecCount(out currentRiverSecCount);
            
            // The limit covers every channel in the table. Example: maximum 500, 498 existing
            // sections, 3 requested: 501 > 500, so nothing is inserted. The spin edit allows only
            // 1 to 300 rows per click.
            if ((currentRiverSecCount + addRowCount) > maxRiverSecCount)
            {
                string message = "河道断面を作成できません。";
                message += "\r\n" + "河道断面は " + maxRiverSecCount.ToString() + "が上限です。";
                MessageBox.Show(message
                                              , "入力チェック"
                                              , System.Windows.Forms.MessageBoxButtons.OK
                                              , System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            //選択中の河道断面IDを元に、追加位置を計算する
            int currentRiverId = currentRiverSecRecord.Parent.Index;
            RiverChannel currentRiverCh = this.editManager.RiverChannelTbl.RiverChannels[currentRiverId];
            // The top and bottom are taken from RiverSectionsWithOutLinkPoint. First and Last
            // throw if that sequence is empty.
            RiverSection tempRsTop = currentRiverCh.RiverSectionsWithOutLinkPoint().ToList().First<RiverSection>();
            RiverSection tempRsLast = currentRiverCh.RiverSectionsWithOutLinkPoint().ToList().Last<RiverSection>();
            //上書きで、最上行にいるのは設定不可
            if (((DevExpress.XtraEditors.SimpleButton)sender).Tag.ToString() == "0")
            {
              // Inserting above the first of these sections, or below the last, is refused, so new
              // records stay between the channel's existing end sections.
              if (currentRiverSecRecord == tempRsTop)
              {
                string message = "河道断面を最上端より上には作成できません。";
                MessageBox.Show(message
                                                , "入力チェック"
                                                , System.Windows.Forms.MessageBoxButtons.OK
                                                , System.Windows.Forms.MessageBoxIcon.Warning);
                return;
              }
            }
            else
            {
              //下書きで、最下行にいるのは設定不可
              if (currentRiverSecRecord == tempRsLast)
              {
                string message = "河道断面を最下端より下には作成できません。";
                MessageBox.Show(message
                                                , "入力チェック"
                                                , System.Windows.Forms.MessageBoxButtons.OK
                                                , System.Windows.Forms.MessageBoxIcon.Warning);
                return;
              }
            }

            // Keeps other handlers from reacting while the table, grid and map are rebuilt.
            this.EventStopFlg = true;

            //行追加処理（イベント・DB・画面）
            this.AddNewCurrentRow(isInsertUpper, addRowCount);
            //入力反映
            this.DisplayData(this.editManager.RiverChannelTbl);
            //地図描画レイヤーを再編
            this.ParentCallBack.MakeRiverLayers();
            //地図再描画
            this.ParentCallBack.ReDrawMap(false);

            // The selection is cleared again because DisplayData leaves grid focus without
            // updating the record.
            this.currentRiverSecRecord = RiverSection.Empty;
            this.EventStopFlg = false;
        }



        private bool CheckInsertRows(bool isUpper, RiverSection currentRiverSection)
        {
          bool ret =false;

          return ret;
        }

        /// <summary>
        ///河道断面（選択行）を削除
        /// </summary>

        private void sbtnRemoveRow_Click(object sender, EventArgs e)
        {
            // Ignored while EventStopFlg is set. It also needs a focused record, even though the
            // selection region decides which rows are deleted.
            if (this.EventStopFlg) { return; }

            //河道断面が未選択（現在見ているレコードが空）なら何もしない
            if (currentRiverSecRecord.IsEmpty) { return; }

            // The map layers are rebuilt after the deletion, since the parent's river layers are
            // drawn from the same table.
            this.EventStopFlg = true;
            //行削除処理（イベント・DB・画面）
            RemoveCurrentRow();
            //地図描画レイヤーを再編
            this.ParentCallBack.MakeRiverLayers();
            //地図再描画
            this.ParentCallBack.ReDrawMap(false);
            currentRiverSecRecord = RiverSection.Empty;
            this.EventStopFlg = false;
        }

        private void sbtnClose_Click(object sender, EventArgs e)
        {
            //親画面を開く
            this.ParentFormObj.EventStopFlg = true;
            // The parent form is refreshed with the channel shown here while its own events are
            // suppressed, so showing the data does not trigger its change handlers.
            this.ParentFormObj.DisplayDetails(this.editManager.RiverChannelTbl.RiverChannels[this.DisplayRiverChIndex]);
            this.ParentFormObj .EventStopFlg = false;
            this.ParentFormObj.Show();
            
            //自画面閉じる
            this.EventStopFlg = true;
            // The form is hidden through the base class's FormHide, not closed, so the same
            // instance can be shown again. VisibleChanged then disposes the model window.
            this.FormHide();
            this.EventStopFlg = false;
        }

        private void chkeUseIdLock_CheckStateChanged(object sender, EventArgs e)
        {
            // Fixing column 0 keeps the ID on screen while scrolling. DisplayData applies the same
            // rule after each rebuild, and SetGridFocus moves focus to column 1 in this state.
            if (this.chkeUseIdLock.CheckState == CheckState.Checked)
            {
                this.grdRiverSection.FixedColumns = 1;
            }
            else
            {
                this.grdRiverSection.FixedColumns = 0;
            }
        }

        private void frmRiverChannelSection_VisibleChanged(object sender, EventArgs e) {
          // When the form is hidden, the model diagram window is disposed and the field cleared,
          // so the next show starts without it.
          if ((!this.Visible) && (this.frmModel != null)) {
            this.frmModel.Dispose();
            this.frmModel = null;
          }
        }

        /// <summary>
        /// 初期水位の入力形式を設定条件として通知。グリットとラジオの選択状態も連動して選択され、結果としてHWLに反映される。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radgInputType_SelectedIndexChanged(object sender, EventArgs e) {
          // Skipped while DisplayData syncs the radio button from the table, so loading data does
          // not write CanGiveWaterLevel back.
          if (this.EventStopFlg) { return; }
          bool isVisibleInitWaterLv = false;

          // Index 0 (direct input) unlocks the initial water level cells of the target rows. The
          // result is then stored in the table's CanGiveWaterLevel, which DisplayData reads to
          // choose the radio button and lock state next time.
          if (this.radgInputType.SelectedIndex == 0) {
            isVisibleInitWaterLv=true;
          }
          else {
            isVisibleInitWaterLv=false;
          }


          try {
            this.grdRiverSection.SuspendLayout();
            // Only target rows are changed, because SetGridBackColor has already locked column 15
            // on other channels' rows.
            foreach (int rvTargetRow in this.targetRowRange) {
              this.SetInitWaterLvCellShow(rvTargetRow, isVisibleInitWaterLv);
            }

          }
          finally {
            this.grdRiverSection.ResumeLayout();
            // Resuming layout alone does not repaint cells whose view was swapped, so the grid is
            // refreshed explicitly.
            this.grdRiverSection.Refresh();
          }

          //初期
          _parentCallBack.EditManager.RiverChannelTbl.CanGiveWaterLevel = isVisibleInitWaterLv;
        }

        private void chkeShowAnotherRecord_CheckedChanged(object sender, EventArgs e)
        {
            // Only toggles the rows recorded in unTargetRiverRowIndex. The grid is not rebuilt,
            // and the next DisplayData applies the same state again.
            if (this.chkeShowAnotherRecord.Checked)
            {
                this.SetRecordVisible(true);
            }
            else
            {
                this.SetRecordVisible(false);

            }
        }

        /// <summary>
        /// 他・河道ＣＨ番号の断面行を表示または非表示にする
        /// </summary>
        /// <param name="showState"></param>
        private void SetRecordVisible(bool showState)
        {
            // Changes visibility inside a suspended layout, so many rows can be shown or hidden
            // without redrawing after each one.
            try
            {
                //画面更新ロック開始
                this.grdRiverSection.SuspendLayout();
                // The list only holds rows from the last DisplayData, so the toggle stays correct
                // until rows are inserted or removed.
                foreach (int rvRow in this.unTargetRiverRowIndex)
                {
                    if(showState)
                    {
                        this.grdRiverSection.Rows.ShowRow(rvRow);
                    }
                    else
                    {
                        this.grdRiverSection.Rows.HideRow(rvRow);
                    }
                }
            }
            finally
            {
                //画面更新ロック解除（＝画面書き換え）
                this.grdRiverSection.ResumeLayout();
            }
        }

        /// <summary>
        /// モデル図を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowModel_Click(object sender, EventArgs e)
        {
          // Each click creates and shows a new window owned by this form. The field keeps the
          // latest one for VisibleChanged to dispose.
          this.frmModel = new frmRiverChannelSectionModel();
          this.frmModel.Show(this);
        }

        /// <summary>
        /// 選択中の河道CHを対象に、残りの断面の特性情報を作成（または更新）する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnInitRiverSecChars_Click(object sender, EventArgs e)
        {
          // The dialog gets the same parent and the channel chosen at construction, both by ref.
          using (frmRiverSecCharInitialize frmChar = new frmRiverSecCharInitialize(ref this._parentCallBack, ref tblRefernce)) {
            DialogResult ret = frmChar.ShowDialog();
            // The grid is rebuilt only when the dialog returns OK. Any other result leaves the
            // display as it was.
            if (ret == DialogResult.OK) {

              //表示更新
              this.DisplayData(this.editManager.RiverChannelTbl, this.DisplayRiverChIndex);
            }
          }
        }
        #endregion


        #region グリットイベント定義
        //セルボタンのイベント定義
        public class CellEvent : SourceGrid.Cells.Controllers.ControllerBase
        {
            /// <summary>
            /// The form whose grid this controller is attached to. The nested class reads and
            /// writes the form's private fields through it.
            /// </summary>
            private frmRiverChannelSection myForm;
            public CellEvent(ref frmRiverChannelSection formInstance)
            {
                this.myForm = formInstance;
            }
            /// <summary>
            /// Runs whenever any cell gains focus. It resolves the row's channel and section from
            /// column 0 through GetRvSecIndex and makes that section the form's current record.
            /// </summary>
            public override void OnFocusEntered(SourceGrid.CellContext sender, EventArgs e)
            {
                int rvRow = sender.Position.Row - this.myForm.csMaxHeaderRowCount_RiverSection;
                //河道InndexとReachIndex
                int riverChId;
                int riverSecIndex;
  
                GlobalMethod.GetRvSecIndex(this.myForm.grdRiverSection, sender.Position, 0
                                          , this.myForm._parentCallBack.EditManager, out riverChId, out riverSecIndex);

                //編集・現在選択中の対象
                FuncResult<RiverSection> funcRes = this.myForm.editManager.RiverChannelTbl.GetRiverSecRecord(riverChId, riverSecIndex);
                // If a record is found, it becomes current and the map selection is moved to it.
                // Otherwise the current record becomes Empty, which makes the insert, delete and
                // characteristic buttons do nothing.
                if (!funcRes.IsEmpty) {
                  //編集・現在選択中の対象
                  this.myForm.currentRiverSecRecord = funcRes.Value;
                  //地図上の選択状態を変更
                  GlobalMethod.SetRiverSecSelectedFocus(this.myForm.ParentCallBack, this.myForm.editManager.RiverChannelTbl, riverChId, riverSecIndex, true);
                }
                else {
                  //編集・現在選択中の対象
                  this.myForm.currentRiverSecRecord = RiverSection.Empty;
                }
                
                // The base call runs last, after currentRiverSecRecord has been updated.
                base.OnFocusEntered(sender, e);
            }

            /// <summary>
            /// Writes an edited cell back to its RiverSection. The column number picks the field,
            /// in the same order DisplayData uses to build the cells.
            /// </summary>
            public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
            {
                int colIndex = sender.Position.Column;
                int rowIndex = sender.Position.Row;
                int rvRow = rowIndex - this.myForm.csMaxHeaderRowCount_RiverSection;

                //編集・現在選択中の対象
                int riverChId;
                int riverSecIndex;
                // The section is resolved from the edited row itself, so a value always goes to
                // its own row's record, even if focus moved in between.
                GlobalMethod.GetRvSecIndex(this.myForm.grdRiverSection, sender.Position, 0
                                          , this.myForm._parentCallBack.EditManager, out riverChId, out riverSecIndex);

                //編集・現在選択中の対象
                FuncResult<RiverSection> funcRes = this.myForm.editManager.RiverChannelTbl.GetRiverSecRecord(riverChId, riverSecIndex);
                // Rows that cannot be resolved, such as those with no section behind them, are not
                // written back.
                if (funcRes.IsEmpty) { return; }

                //編集・現在選択中の対象
                this.myForm.currentRiverSecRecord = funcRes.Value;
                //値の取得
                string celVal = this.myForm.grdRiverSection[rowIndex, colIndex].Value.ToString();
                switch (colIndex)
                {
                    // Column 1 is the plural characteristic check box. It sets
                    // UsePluralCharacterFlg and re-locks or unlocks columns 5, 7 and 8 for this
                    // row.
                    case 1:
                        int sumPluralSectionChecked = 0;
                        // Counts checked boxes in all body rows after the change. The count
                        // decides whether SetSubCell also updates column visibility.
                        for (int tgtCount = this.myForm.csMaxHeaderRowCount_RiverSection; tgtCount < this.myForm.grdRiverSection.RowsCount; tgtCount++)
                        {
                            SourceGrid.Cells.CheckBox checkCell = (SourceGrid.Cells.CheckBox)this.myForm.grdRiverSection[tgtCount, 1];
                            // Rows whose column 1 cell is null are skipped.
                            if (checkCell != null)
                            {
                                if (checkCell.Checked == true)
                                {
                                    sumPluralSectionChecked++;
                                }
                            }
                        }

                        // Reads the check state from the cell rather than from celVal, so the bool
                        // value is used directly.
                        SourceGrid.Cells.CheckBox cell = (SourceGrid.Cells.CheckBox)this.myForm.grdRiverSection[sender.Position.Row, 1];
                        if (cell.Checked == true)
                        {
                            this.myForm.currentRiverSecRecord.UsePluralCharacterFlg = true;

                            this.myForm.SetSubCell(this.myForm.currentRiverSecRecord, true, sender.Position.Row, true);
                        }
                        else
                        {
                            this.myForm.currentRiverSecRecord.UsePluralCharacterFlg = false;

                            // When no row is checked any more, SetSubCell also resets column
                            // visibility. Otherwise only this row's views and editors change.
                            if (sumPluralSectionChecked == 0)
                            {
                              this.myForm.SetSubCell(this.myForm.currentRiverSecRecord, false, sender.Position.Row, true);
                            }
                            else
                            {
                              this.myForm.SetSubCell(this.myForm.currentRiverSecRecord, false, sender.Position.Row, false);
                            }
                        }
                        //最後に文字列幅調整
                        this.myForm.grdRiverSection.AutoSizeCells();
                        // AutoSizeCells resizes column 1, so its width is put back to 42, the same
                        // as in DisplayData.
                        this.myForm.grdRiverSection.Columns[1].Width = 42;
                        break;
                    case 2:
                        // Example: editing column 2 to "1.250" sets Distance to 1.25 on the row's
                        // section. Column 3 and onwards follow the header order.
                        this.myForm.currentRiverSecRecord.Distance = Convert.ToDouble(celVal);
                        break;
                    case 3:
                        this.myForm.currentRiverSecRecord.SectionDistance = Convert.ToDouble(celVal);
                        break;
                    case 4:
                        this.myForm.currentRiverSecRecord.LowWaterChannelRoughness = Convert.ToDouble(celVal);
                        break;
                    case 5:
                        this.myForm.currentRiverSecRecord.HighWaterChannelRoughness = Convert.ToDouble(celVal);
                        break;
                    case 6:
                        this.myForm.currentRiverSecRecord.HWL = Convert.ToDouble(celVal);
                        break;

                    case 7:
                        this.myForm.currentRiverSecRecord.LeftHighWaterChannelHeight = Convert.ToDouble(celVal);
                        break;
                    case 8:
                        this.myForm.currentRiverSecRecord.RightHighWaterChannelHeight = Convert.ToDouble(celVal);
                        break;

                    case 9:
                        this.myForm.currentRiverSecRecord.LeftLeveeCrownHeight = Convert.ToDouble(celVal);
                        break;
                    case 10:
                        this.myForm.currentRiverSecRecord.RightLeveeCrownHeight = Convert.ToDouble(celVal);
                        break;

                    case 11:
                        this.myForm.currentRiverSecRecord.LeftLandsideHeight = Convert.ToDouble(celVal);
                        break;
                    case 12:
                        this.myForm.currentRiverSecRecord.RightLandsideHeight = Convert.ToDouble(celVal);
                        break;

                    case 13:
                        this.myForm.currentRiverSecRecord.DeepestChannelFloorHeight = Convert.ToDouble(celVal);
                        break;
                    case 14:
                        this.myForm.currentRiverSecRecord.InitialDischarge = Convert.ToDouble(celVal);
                        break;
                    case 15:
                        this.myForm.currentRiverSecRecord.InitialWaterLevel = Convert.ToDouble(celVal);
                        break;

                    // The ID column is read-only, so nothing is written back.
                    case 0://ID
                        break;
                }

                base.OnValueChanged(sender, e);
            }

            /// <summary>
            /// TextBoxNumetic等は、デフォルトでコールバックが働かないためコントロール再生成が必要↓（コールバック先で実装）
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
            {
                // After an edit, focus moves one cell to the right, or to column 1 of the next row
                // when the edit was in the last column.
                base.OnEditEnded(sender, e);

                int tgtColIndex = -1;
                int tgtRowIndex = -1;

                // Example: with 21 columns, an edit in column 15 moves focus to 16, and an edit in
                // column 20 wraps to column 1 of the next row.
                if (sender.Position.Column < this.myForm.grdRiverSection.ColumnsCount - 1)
                {
                    tgtColIndex = sender.Position.Column + 1;
                    tgtRowIndex = sender.Position.Row;
                }
                else
                {
                    // The wrap goes to column 1, not 0, so focus skips the read-only ID column.
                    tgtColIndex = 1;
                    tgtRowIndex = sender.Position.Row + 1;
                }
                // Moving focus also fires OnFocusEntered for the new cell, which updates
                // currentRiverSecRecord and the map selection.
                this.myForm.grdRiverSection.Selection.Focus(new SourceGrid.Position(tgtRowIndex, tgtColIndex), true); 
                //最後に文字列幅調整
                this.myForm.grdRiverSection.AutoSizeCells();
                // After the auto-size, column 1 is set back to its fixed width of 42, the same as
                // in DisplayData.
                this.myForm.grdRiverSection.Columns[1].Width = 42;
            }
        }
        #endregion



    }
}
