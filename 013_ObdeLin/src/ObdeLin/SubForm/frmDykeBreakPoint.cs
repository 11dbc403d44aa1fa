/*
 * Presents every dyke-break point of the river channel table as one editable grid row and writes
 * grid edits back into the selected point's data. A nested controller reacts to focus, value and
 * end-of-edit events on the grid: it resolves the row to a channel and section, keeps the chosen
 * point in a shared field, converts each cell's text into that point's property, and moves focus
 * on. The main window raises events when a point is added on the map, when a point is picked, and
 * when a mesh is clicked; the form reacts by rebuilding rows, focusing the matching row, or
 * storing the clicked mesh as the outflow mesh. After the data changes, the parent rebuilds its
 * river layers and redraws the map. The constructor must build the header before any rows are
 * written, and ReleaseEvent must be called to detach from the parent's events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Layers;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using System.Windows.Forms;
using Cell = SourceGrid.Cells.Views.Cell;
using TextBox = SourceGrid.Cells.Editors.TextBox;
using DateTimePicker = SourceGrid.Cells.Editors.DateTimePicker;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 破堤ポイント設定画面
    /// </summary>
    public class frmDykeBreakPoint : frmBaseSuccession
    {
        //--------------------
        // 定義
        //--------------------
        private const int MaxBreakPoints = 300;   // 許可された破堤ポイント数

        #region CellEvent

        /// <summary>
        /// Grid controller that turns focus and edit events on a grid row into reads and writes on
        /// the matching break point. It works through the owning form's grid, data manager and
        /// current-record field, so it only makes sense while that form is alive.
        /// </summary>
        public class CellEvent : ControllerBase
        {
            /// <summary>
            /// Owning form; every handler goes through it to reach the grid, the data manager and
            /// the shared current-record field.
            /// </summary>
            private frmDykeBreakPoint myForm;

            //------------------------
            //　初期設定
            //------------------------
            public CellEvent(ref frmDykeBreakPoint formInstance)
            {
                // The ref parameter is only read here; the form reference is kept for the life of
                // the controller.
                myForm = formInstance;
            }

            //------------------------
            //　 イベント処理 
            //------------------------
            /// <summary>
            /// フォーカス取得
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnFocusEntered(CellContext sender, EventArgs e)
            {
                // Filled from the focused row's column 0 (the section ID text), which
                // GlobalMethod.GetRvSecIndex resolves against the data manager.
                int riverChIndex, riverSecIndex;

                // 左右岸を検査
                GlobalMethod.GetRvSecIndex(myForm.grdBrokenPoint, sender.Position, 0, myForm.editManager,
                                               out riverChIndex, out riverSecIndex);

                // 河道断面検査
                var rvSecRef = myForm.editManager.RiverChannelTbl.GetRiverSecRecord(riverChIndex, riverSecIndex);
                // Only a row that resolves to an existing section updates the form's current
                // channel/section indices and current record; otherwise they keep their previous
                // values.
                if (rvSecRef.IsEmpty == false)
                {
                    bool isLeft = false;
                    // These indices are what sbtnInitialize_Click later passes to DisplayData to
                    // list that channel first.
                    myForm.CurrentRiverChIndex = riverChIndex;
                    myForm.CurrentRiverSecIndex = riverSecIndex;
                    // 左右岸の破堤設定を取得
                    string bankPosName = System.Convert.ToString(myForm.grdBrokenPoint[sender.Position.Row, ColIndex_LrClass].Value);
                    // 右岸？
                    if (bankPosName == "右")
                    {
                        isLeft = false;
                        // The bank column text decides which of the section's two points becomes
                        // the current record, which the mesh-click and value-change handlers then
                        // edit.
                        myForm.currentBrokenPosRecord = rvSecRef.Value.RightBrokenPoint;
                    }
                        // 左岸か？
                    else if (bankPosName == "左")
                    {
                        isLeft = true;
                        myForm.currentBrokenPosRecord = rvSecRef.Value.LeftBrokenPoint;
                    }
                    else
                    {
                        // Any other bank text (setCellData writes "×" for an unset bank) leaves no
                        // current record, so the map highlight and mesh display below are skipped.
                        myForm.currentBrokenPosRecord = BrokenPoint.Empty;
                    }

                    // 破堤ポイントの真偽確認
                    if (!myForm.currentBrokenPosRecord.IsEmpty)
                    {
                        // 画面の表示更新
                        GlobalMethod.SetBrokenPointSelectedFocus(
                            myForm.ParentInstance, myForm.editManager.RiverChannelTbl,
                            riverChIndex, riverSecIndex, isLeft, true);

                        // 流出メッシュ更新
                        var mesh = Convert.ToInt32(myForm.grdBrokenPoint[sender.Position.Row, ColIndex_InflowMesh].Value);
                        // The map shows the outflow mesh only when the focus is on the mesh column
                        // itself and the cell holds a positive ID; 0 means no mesh has been
                        // chosen.
                        if ((sender.Position.Column == ColIndex_InflowMesh) && (mesh > 0))
                        {
                            // True asks for a map redraw after the layers are rebuilt.
                            myForm.ShowInflowMeshOnMap(mesh, true);
                        }
                    }
                }

                // The guide label telling the user to click a map mesh appears only while the
                // outflow-mesh column (13) has focus.
                if (sender.Position.Column == ColIndex_InflowMesh)
                {
                    // Despite its name this is the bottom edge of the focused row, used as the
                    // label's vertical anchor.
                    var columnRightPoint = myForm.grdBrokenPoint.Rows.GetAbsoluteBottom(sender.Position.Row);
                    var columnLeftPoint = myForm.grdBrokenPoint.Columns.GetAbsoluteLeft(sender.Position.Column);
                    // Width/4 with integer division; for the designer width of 179 this gives 44,
                    // so the label starts 44 pixels left of the column.
                    var halfLabelWidth = myForm.lblcGuideFlowMeshForMapMesh.Size.Width/4;
                    // Places the label 5 pixels below the row and slightly left of the mesh column
                    // so it sits under the focused cell.
                    myForm.lblcGuideFlowMeshForMapMesh.Location = new Point(columnLeftPoint-halfLabelWidth, columnRightPoint+5);
                    myForm.lblcGuideFlowMeshForMapMesh.Visible = true;
                }
                else
                {
                    myForm.lblcGuideFlowMeshForMapMesh.Visible = false;
                }

                // The base handler runs after the form state is updated.
                base.OnFocusEntered(sender, e);
            }

            /// <summary>
            /// フォーカスを失った
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnFocusLeaving(CellContext sender, CancelEventArgs e)
            {
                // No form state is touched when focus leaves; the base controller decides whether
                // leaving is allowed.
                base.OnFocusLeaving(sender, e);
            }

            /// <summary>
            /// 値が変更された
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnValueChanged(CellContext sender, EventArgs e)
            {
                // 左右岸を検査
                int colum = sender.Position.Column;
                // Column and row pick which property of the current record receives the edited
                // text.
                int row = sender.Position.Row;

                // Resolved the same way as in OnFocusEntered, from the row's column 0 text.
                int riverChIndex, riverSecIndex;
                GlobalMethod.GetRvSecIndex(myForm.grdBrokenPoint, sender.Position, 0, myForm.editManager,
                                               out riverChIndex, out riverSecIndex);
                // 計算断面検査
                var rvSecRef = myForm.editManager.RiverChannelTbl.GetRiverSecRecord(riverChIndex, riverSecIndex);
                // Rows whose ID no longer maps to a section are ignored, and the base handler is
                // not called for them.
                if (rvSecRef.IsEmpty)
                {
                    return;
                }
                // The current record is re-read here rather than trusted from focus, so the edit
                // lands on the bank shown in the row being edited.
                string bankPosName = System.Convert.ToString(myForm.grdBrokenPoint[sender.Position.Row, ColIndex_LrClass].Value);
                if (bankPosName == "右")
                {
                    myForm.currentBrokenPosRecord = rvSecRef.Value.RightBrokenPoint;
                }
                else if (bankPosName == "左")
                {
                    myForm.currentBrokenPosRecord = rvSecRef.Value.LeftBrokenPoint;
                }
                else
                {
                    // An unrecognised bank text clears the current record, which makes the next
                    // line return without writing.
                    myForm.currentBrokenPosRecord = BrokenPoint.Empty;
                }
                //上記の条件に合わない場合はreturn
                if (myForm.currentBrokenPosRecord.IsEmpty) return;

                // 内容更新
                bool errorFlg = false;
                // Needed only for the break-time column, where the grid shows an absolute time but
                // the record stores seconds from this start time.
                var dataStartTime = myForm.parentCallBack.EditManager.TimeDefinition.DataStartTime;
                // Every column's value is turned into its display text first; the numeric and date
                // cases below parse that text back.
                var cellData = myForm.grdBrokenPoint[row, colum].Value.ToString();

                // Case numbers are grid column indices and must match the order in which
                // InitHeader and setCellData build the columns.
                switch (colum)
                {
                    // 計算区分
                    case 2:
                        // Matches the chosen combo text against the name list; list position 0
                        // becomes DikeBreak and position 1 becomes OverFlow, the inverse of
                        // GetVolumeCalcTypeIndex.
                        int strArrayLen = BrokenPoint.BrokenVolumeCalcTypeName.Length;
                        for (int index = 0; index < strArrayLen; index++)
                        {
                            if (cellData == BrokenPoint.BrokenVolumeCalcTypeName[index])
                            {
                                switch (index)
                                {
                                    case 0:
                                        myForm.currentBrokenPosRecord.VolumeCalcType = BrokenVolumeCalcType.DikeBreak;
                                        // Despite its name, the flag is set on a successful match
                                        // and only serves to leave the search loop.
                                        errorFlg = true;
                                        break;
                                    case 1:
                                        myForm.currentBrokenPosRecord.VolumeCalcType = BrokenVolumeCalcType.OverFlow;
                                        errorFlg = true;
                                        break;
                                }
                                // Stops scanning the name list once a match has been written.
                                if (errorFlg) break;
                            }
                        }
                        // Text not found in the list leaves the calculation type unchanged.
                        break;
                    // 破堤条件
                    case 3:
                        // Choosing a start condition also switches which of columns 4 (start water
                        // level) and 5 (break time) in this row can be edited, mirroring what
                        // setCellData does when the row is built.
                        int strArrayLen1 = BrokenPoint.StartingConditionTypeName.Length;
                        for (int index = 0; index < strArrayLen1; index++)
                        {
                            if (cellData == BrokenPoint.StartingConditionTypeName[index])
                            {
                                switch (index)
                                {
                                    case 0:
                                        // Start by water level: the level cell opens with a
                                        // window-coloured background and the time cell is locked
                                        // and greyed.
                                        myForm.currentBrokenPosRecord.StartingConditionType = StartingBreakConditionType.StartingWaterLevel;
                                        myForm.grdBrokenPoint[row, breakStartLevelColPos].Editor.EnableEdit = true;
                                        myForm.grdBrokenPoint[row, breakStartLevelColPos].View.BackColor = SystemColors.Window;
                                        myForm.grdBrokenPoint[row, breakTimeColPos].Editor.EnableEdit = false;
                                        myForm.grdBrokenPoint[row, breakTimeColPos].View.BackColor = PublicDefine.GridBackColot_Lock;
                                        errorFlg = true;
                                        break;
                                    case 1:
                                        // Start by time: the time cell opens and the level cell is
                                        // locked.
                                        myForm.currentBrokenPosRecord.StartingConditionType = StartingBreakConditionType.StartingTime;
                                        myForm.grdBrokenPoint[row, breakStartLevelColPos].Editor.EnableEdit = false;
                                        myForm.grdBrokenPoint[row, breakStartLevelColPos].View.BackColor = PublicDefine.GridBackColot_Lock;
                                        myForm.grdBrokenPoint[row, breakTimeColPos].Editor.EnableEdit = true;
                                        myForm.grdBrokenPoint[row, breakTimeColPos].View.BackColor = SystemColors.Window;
                                        errorFlg = true;
                                        break;
                                }
                                if (errorFlg) break;
                            }
                        }
                        break;
                    // 破提開始水位
                    case 4:
                        myForm.currentBrokenPosRecord.InitialBreakingWaterLevel = Convert.ToDouble(cellData);
                        break;
                    // 破提時刻
                    case 5:
                        // The record stores the break time as whole seconds after the data start
                        // time, so the entered time is validated against that start before
                        // conversion.
                        var colDateTime = Convert.ToDateTime(cellData);
                        // An unset start time (DateTime.MinValue) makes any offset meaningless, so
                        // the edit is rejected with a warning and nothing is stored.
                        if (dataStartTime == DateTime.MinValue)
                        {
                            string warn = "データ開始時刻が未設定です。";
                            MessageBox.Show(warn, "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        }
                        // Example: a break time two hours after the data start gives a delta of
                        // 7200 seconds.
                        var delta = colDateTime - dataStartTime;
                        // More than 30 days after the start is rejected; 30 days is 2,592,000
                        // seconds, so accepted values always fit in an int.
                        if (delta.TotalDays > 30)
                        {
                            string warn = "データ開始時刻と破堤時刻が30日以上離れています。";
                            MessageBox.Show(warn, "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        }
                        // Convert.ToInt32 rounds the fractional seconds to the nearest integer,
                        // with halves going to the even neighbour.
                        int temp = Convert.ToInt32 (delta.TotalSeconds);
                        // A time before the data start gives a negative offset and is refused;
                        // this check runs after the 30-day check, which only limits positive gaps.
                        if (temp < 0)
                        {
                            string warn = "データ開始時刻以前に破堤時刻は設定できません。";
                            MessageBox.Show(warn, "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        }
                        // Stored only after all three checks pass; a rejected value leaves the
                        // previous offset in the record while the grid still shows the typed time.
                        myForm.currentBrokenPosRecord.StartingBreakTime = temp;
                        break;
                    // 破堤幅(i+1)
                    case 6:
                        // Columns 6 to 12 are plain numbers copied straight into the matching
                        // record property after parsing.
                        myForm.currentBrokenPosRecord.LastBrokenDikeWidth = Convert.ToDouble(cellData);
                        break;
                    // 破堤直後破堤幅
                    case 7:
                        myForm.currentBrokenPosRecord.InitialBrokenDikeWidth = Convert.ToDouble(cellData);
                        break;
                    // 破堤進行速度
                    case 8:
                        myForm.currentBrokenPosRecord.BreakingWidthPerSecond = Convert.ToDouble(cellData);
                        break;
                    // 破堤敷高(i+1)
                    case 9:
                        myForm.currentBrokenPosRecord.LastBrokenDikeHeight = Convert.ToDouble(cellData);
                        break;
                    // 破堤直後敷高
                    case 10:
                        myForm.currentBrokenPosRecord.InitialBrokenDikeHeight = Convert.ToDouble(cellData);
                        break;
                    // 破堤敷高進行速度
                    case 11:
                        myForm.currentBrokenPosRecord.BreakingHeightPerSecond = Convert.ToDouble(cellData);
                        break;
                    // 河床勾配
                    case 12:
                        myForm.currentBrokenPosRecord.RiverChannelFloorSlope = Convert.ToDouble(cellData);
                        break;
                    // 破堤流出メッシュNo
                    case 13:
                        // 破堤流出メッシュNoはユーザーが直接入力しない（地図上のメッシュから取得）
                        break;
                    // 河道位置
                    case 14:
                        // Maps the combo text to a direction by list position (0 Up, 1 Right, 2
                        // Down, 3 Left), the inverse of the mapping in setCellData; text not in
                        // the list leaves the value unchanged.
                        int strArrayLen6 = BrokenPoint.RiverPosition.Length;
                        for (int index = 0; index < strArrayLen6; index++)
                        {
                            if (cellData == BrokenPoint.RiverPosition[index])
                            {
                                switch (index)
                                {
                                    case 0:
                                        myForm.currentBrokenPosRecord.RiverPositionFromInflowMesh = RiverChannelPosition.Up;
                                        break;
                                    case 1:
                                        myForm.currentBrokenPosRecord.RiverPositionFromInflowMesh = RiverChannelPosition.Right;
                                        break;
                                    case 2:
                                        myForm.currentBrokenPosRecord.RiverPositionFromInflowMesh = RiverChannelPosition.Down;
                                        break;
                                    case 3:
                                        myForm.currentBrokenPosRecord.RiverPositionFromInflowMesh = RiverChannelPosition.Left;
                                        break;
                                }
                            }
                        }
                        break;
                }

                // The base controller is informed only after the record has been updated.
                base.OnValueChanged(sender, e);
            }

            /// <summary>
            /// 値が更新された
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnEditEnded(CellContext sender, EventArgs e)
            {
                // The base handler runs first so the edit is committed before focus moves.
                base.OnEditEnded(sender, e);

                // Works out the cell that receives focus after an edit: the next column in the
                // same row, or column 1 of the next row when the edited cell was in the last
                // column.
                int col = -1;
                int row = -1;
                // 編集列の位置を求める
                if (sender.Position.Column < myForm.grdBrokenPoint.ColumnsCount - 1)
                {
                    // Example: an edit in column 7 moves focus to column 8 of the same row.
                    col = sender.Position.Column + 1;
                    row = sender.Position.Row;
                }
                else
                {
                    // Wrapping goes to column 1, not 0, so the section ID column is skipped.
                    col = 1;
                    row = sender.Position.Row + 1;
                }
                // The true argument asks the grid to reset the selection to the new cell.
                myForm.grdBrokenPoint.Selection.Focus(new Position(row, col), true);

                // 最適化
                myForm.grdBrokenPoint.AutoSizeCells();
                // Resizing after each edit keeps column widths fitted to the longer values that
                // may have been typed.
                myForm.grdBrokenPoint.Columns.StretchToFit();
            }
        }

        #endregion

        //==============
        // 定義
        //==============
        const int ColIndex_LrClass = 1;			// 左右岸区分
        /// <summary>
        /// Column holding the outflow mesh ID; focus on it shows the guide label, and only there
        /// does a map mesh click change the data.
        /// </summary>
        const int ColIndex_InflowMesh = 13;        // 破堤流出メッシュNo
        /// <summary>
        /// Column whose text SetGridFocus and GlobalMethod.GetRvSecIndex use to identify a row's
        /// section.
        /// </summary>
        const int ColIndex_RiverSecId = 0;          // 河道断面ID

        /// <summary>
        /// Indices of the start-water-level and break-time columns whose edit state OnValueChanged
        /// toggles when the start condition changes; they must stay equal to the positions
        /// setCellData writes those cells at (4 and 5).
        /// </summary>
        const int breakStartLevelColPos = 4;
        const int breakTimeColPos = 5;

        // 破堤速度
        const int breakingWidthPerSecond = 8;    // 破堤進行速度
        const int breakingHeightPerSecond = 11;  // 破堤敷高進行速度

        //==============
        // 変数
        //==============
        public frmMain parentCallBack;            // 親画面コール
        /// <summary>
        /// Number of grid columns; InitHeader and setCellData each write exactly 15 cells per row,
        /// so this must change together with them.
        /// </summary>
        private int csMaxHeaderColCount_BrokenPoint = 15;
        /// <summary>
        /// Header row count; data rows start at this index in DisplayData, SetGridFocus and the
        /// row-count warning.
        /// </summary>
        private int csMaxHeaderRowCount_BrokenPoint = 1;
        /// <summary>
        /// Break point being edited, shared by the grid controller and the mesh-click handler;
        /// Empty means nothing is selected, which blocks mesh assignment and value edits.
        /// </summary>
        BrokenPoint currentBrokenPosRecord = BrokenPoint.Empty; // 選択された破堤データ

        #region 基本メソッド

        //=================================
        // 基本メソッド
        //=================================
        public frmDykeBreakPoint(frmMain parentInstance)
        {
            // デザイナー初期化
            this.InitializeComponent();

            // グリッドヘッダー初期化
            InitHeader();

            // 関連付け
            ParentInstance = parentInstance;
            // Both references point to the same main window; editManager and all map updates go
            // through parentCallBack.
            parentCallBack = parentInstance;

            // イベント処理を追加
            var __frmDykeBreakPoint = this;
            // A local copy of this is needed because the controller's constructor takes the form
            // by ref.
            grdBrokenPoint.Controller.AddController(new CellEvent(ref __frmDykeBreakPoint));

            // 破堤地点追加通知を追加
            parentInstance.AddingBrokenPoint += parentInstance_AddingBrokenPoint;

            // オブジェクト選択通知を追加
            parentInstance.SelectedBrokenPointObject += parentInstance_SelectedBrokenPointObject;
            
            // 地図上のメッシュのマウスダウン
            parentInstance.MouseDownOnMesh += parentInstance_MouseDownOnMesh;

            // 表示する最大数を指定
            lblWarningOfMaxCount.Text = string.Format(lblWarningOfMaxCount.Text, System.Configuration.ConfigurationManager.AppSettings["MaxBrokenPoints"]);
        }

        /// <summary>
        /// Detaches the three handlers added in the constructor so the main window no longer calls
        /// into this form; it does nothing if no parent was ever set.
        /// </summary>
        public override void ReleaseEvent()
        {
            // イベント処理の削除
            if (this.parentCallBack == null) return;
            parentCallBack.AddingBrokenPoint -= parentInstance_AddingBrokenPoint;
            parentCallBack.SelectedBrokenPointObject -= parentInstance_SelectedBrokenPointObject;
            parentCallBack.MouseDownOnMesh -= parentInstance_MouseDownOnMesh;
        }
        //==========================
        // プロパティ　（メイン）
        //==========================
        public frmMain ParentCallBack
        {
            // Setting this also changes where editManager reads its data from, since that property
            // always reads through this field.
            get { return this.parentCallBack; }
            set { this.parentCallBack = value; }
        }
        //=====================
        // プロパティ　（データ）
        //=====================
        DataManager editManager
        {
            // Evaluated on every access, so the form always works on the parent's current data
            // manager and fails if no parent is set.
            get { return parentCallBack.EditManager; }
        }
        //--------------------
        // メンバー変数
        //--------------------
        /// <summary>
        /// 現在選択されている河道インデックス
        /// </summary>
        public int CurrentRiverChIndex { get; private set; }

        /// <summary>
        /// 現在選択されている河道断面インデックス
        /// </summary>
        public int CurrentRiverSecIndex { get; private set; }

        /// <summary>
        /// Gridにフォーカスをセットする
        /// </summary>
        /// <param name="brokenPointRiverSecId"></param>
        /// <param name="isLeft"></param>
        public void SetGridFocus(string brokenPointRiverSecId, bool isLeft)
        {
            // The ID lock checkbox does not change the target here; the focus always lands on
            // column 1.
            int rvSecIdCol = ColIndex_RiverSecId+1;
            if (chkLockIdCol.CheckState == CheckState.Checked) rvSecIdCol = ColIndex_RiverSecId+1;

            // The grid shows the bank as "左" or "右", so the flag is turned into the same text for
            // comparison.
            string strLeftRegion = "";
            if (isLeft == true)
            {
                strLeftRegion = "左";
            }
            else
            {
                strLeftRegion = "右";
            }
            // 破提ポイント区間取得
            string pointRiverSecId = brokenPointRiverSecId;

            // Linear scan from the first data row; the first row whose ID text and bank text both
            // match gets the focus and is scrolled into view.
            int rowCount = grdBrokenPoint.RowsCount;
            int row = csMaxHeaderRowCount_BrokenPoint;
            for (; row < rowCount; row++)
            {
                // Column 0 holds the "channel-section" text written by setCellData, which is also
                // stored as the point's DisplayName.
                string gridRiverSecId = grdBrokenPoint[row, 0].Value.ToString();
                string leftRegion = grdBrokenPoint[row, 1].Value.ToString();
                if (gridRiverSecId == pointRiverSecId && leftRegion == strLeftRegion)
                {
                    grdBrokenPoint.Selection.Focus(new Position(row, rvSecIdCol), true);
                    grdBrokenPoint.ShowCell(new Position(row, rvSecIdCol), true);
                    // Returning on the first match means a missing ID leaves the current selection
                    // unchanged.
                    return;
                }
            }
        }

        /// <summary>
        /// ヘッダーの初期化
        /// </summary>
        protected override void InitHeader()
        {
            // The layout is suspended for the whole rebuild and resumed in finally even if
            // building a header cell throws.
            try
            {
                // One shared view object is used for all 15 header cells, so changing it changes
                // every header.
                Cell cellViewCenterNoLock
                    = new Cell
                          {
                              ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                              TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter,
                              BackColor = SystemColors.Control,
                              ForeColor = Color.Black
                          };

                // Advanced once per header cell; after the last one it equals 15, the value given
                // to ColumnsCount.
                int currentColIndex = 0;
                int currentRowIndex = 0;

                //--
                grdBrokenPoint.SuspendLayout();

                // 既存の行を削除
                grdBrokenPoint.Rows.Clear();

                // 最初にCol数とRow数を指定する必要がある
                grdBrokenPoint.ColumnsCount = csMaxHeaderColCount_BrokenPoint; // = 15
                // One fixed row keeps the header visible while the data rows scroll.
                grdBrokenPoint.FixedRows = csMaxHeaderRowCount_BrokenPoint;    // = 1
                // Only one row at a time can be selected, which RemoveCurrentRow relies on when it
                // reads the selection.
                grdBrokenPoint.Selection.EnableMultiSelection = false;

                // グリッドに文字を設定
                string strTemp = "";

                // The header row is inserted before any cell is assigned; assigning into rows that
                // do not exist would fail.
                grdBrokenPoint.Rows.InsertRange(
                    0, csMaxHeaderRowCount_BrokenPoint);

                // 破堤:河道断面ID
                strTemp = "破堤" + Environment.NewLine + "河道断面" + Environment.NewLine + "ID";
                grdBrokenPoint[currentRowIndex, currentColIndex] =
                    new SourceGrid.Cells.Header(strTemp);
                // The ID column is given 60 pixels, wider than the 42 used for every other column.
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 60;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 左右岸区分
                strTemp = "左右岸" + Environment.NewLine + "区分";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 計算区分
                strTemp = "計算区分";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 破堤条件
                strTemp = "破堤" + Environment.NewLine + "条件";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 破堤開始水位
                strTemp = "破堤開始" + Environment.NewLine + "水位(標高m)";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 破提時刻
                strTemp = "破堤時刻" + Environment.NewLine + "(h:m:s)";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 破堤幅(i+1)
                strTemp = "破堤幅" + Environment.NewLine + "(m)";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 破堤直後破堤幅
                strTemp = "破堤直後" + Environment.NewLine + "破堤幅" + Environment.NewLine + "(m)";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 破堤進行速度
                strTemp = "破堤幅" + Environment.NewLine + "進行速度" + Environment.NewLine + "(m/s)";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 破堤敷高(i+1)
                strTemp = "破堤敷高" + Environment.NewLine + "(標高m)";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 破堤直後敷高
                strTemp = "破堤直後" + Environment.NewLine + "敷高" + Environment.NewLine + "(標高m)";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 破堤敷高進行速度
                strTemp = "破堤敷高" + Environment.NewLine + "進行速度" + Environment.NewLine + "(m/s)";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 河道床勾配
                strTemp = "河床" + Environment.NewLine + "勾配" + Environment.NewLine + "(1/N)";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 破堤流出メッシュNo
                strTemp = "破堤流出" + Environment.NewLine + "メッシュNo";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // 河道位置
                strTemp = "河道位置";
                grdBrokenPoint[currentRowIndex, currentColIndex] = new SourceGrid.Cells.Header(strTemp);
                grdBrokenPoint[currentRowIndex, currentColIndex].Column.Width = 42;
                grdBrokenPoint[currentRowIndex, currentColIndex].View = cellViewCenterNoLock;
                currentColIndex++;

                // Sizes the header cells to their multi-line text once all columns exist.
                grdBrokenPoint.AutoSizeCells();
            }
            finally
            {
                // Always paired with the SuspendLayout above.
                grdBrokenPoint.ResumeLayout();
            }
        }

        #endregion

        //-----------------------------
        // 表示データの設定
        //  流れ
        //      用途は参照ボタンを押したとき
        //-----------------------------
        /// <summary>
        /// グリッドへの破堤地点の表示
        /// </summary>
        /// <param name="dataMgrRef"></param>
        public override void DisplayData(DataManager dataMgrRef)
        {
            // -1 means no channel is listed first; every channel is written in its table order.
            DisplayData(dataMgrRef, -1);
        }


        /// <summary>
        /// グリッドへの破堤地点の表示
        /// </summary>
        /// <param name="dataMgrRef"></param>
        public void DisplayData(DataManager dataMgrRef, int riverChIndex)
        {
            // Rebuilds all data rows from the river channel table, listing the channel at
            // riverChIndex first when it is zero or more, then every other channel; within each
            // section the left-bank row precedes the right-bank row.
            try
            {
                //--
                grdBrokenPoint.SuspendLayout();

                // 既存の行を削除
                int removeRowCount = grdBrokenPoint.RowsCount - csMaxHeaderRowCount_BrokenPoint;
                // Only rows below the header are removed; the header built by InitHeader stays.
                if (removeRowCount > 0)
                {
                    // Old rows are dropped before the count check, so an empty table leaves an
                    // empty grid.
                    grdBrokenPoint.Rows.RemoveRange(csMaxHeaderRowCount_BrokenPoint, removeRowCount);
                }

                // 破堤の存在を確認
                int count = 0;
                editManager.RiverChannelTbl.GetBrokenPointCount(out count);
                // With no points the method returns here, before the current record is reset and
                // before the warning label is re-evaluated; the finally block still resumes the
                // layout.
                if (count == 0)
                {
                    return;
                }
                // Any previously selected point is forgotten because the rows it came from are
                // being rebuilt.
                currentBrokenPosRecord = BrokenPoint.Empty;

                // グリッド表行を挿入
                grdBrokenPoint.Rows.InsertRange(csMaxHeaderRowCount_BrokenPoint,
                                                count);

                // データ開始時刻の取得
                DateTime dataStartTime = editManager.TimeDefinition.DataStartTime;

                // 選択された番号から行を作成する
                int rowIndex = -1;
                // Holds the number of sections here and is reused for the number of channels
                // further down.
                int rvSecCount = -1;
                // Next row to fill; each written point advances it by one, so after both loops it
                // is the header count plus the number of rows written.
                rowIndex = csMaxHeaderRowCount_BrokenPoint;

                // When a channel index is given, its points are placed directly after the header
                // so they appear at the top.
                if (riverChIndex > -1)
                {
                    int brokenCount = -1;
                    // Read from the data manager passed in, while the rest of the method reads
                    // from editManager.
                    var rvChTemp = dataMgrRef.RiverChannelTbl.RiverChannels[riverChIndex];

                    // The per-channel count is fetched into brokenCount but the rows written are
                    // decided by the section loop below.
                    rvChTemp.GetBrokenPointCount(out brokenCount);
                    //---
                    rvSecCount = rvChTemp.Sections.Count;
                    rowIndex = csMaxHeaderRowCount_BrokenPoint;
                    for (int index = 0; index < rvSecCount; index++)
                    {
                        var rvSec = rvChTemp.Sections[index];
                        // A section contributes a row only if its point is set and it belongs to
                        // this channel by its parent's index.
                        if (false == rvSec.LeftBrokenPoint.IsEmpty
                            && riverChIndex == rvSec.Parent.Index)
                        {
                            setCellData(ref rowIndex, riverChIndex, rvSec, dataStartTime, true);
                            rowIndex++;
                        }
                        if (false == rvSec.RightBrokenPoint.IsEmpty
                            && riverChIndex == rvSec.Parent.Index)
                        {
                            setCellData(ref rowIndex, riverChIndex, rvSec, dataStartTime, false);
                            rowIndex++;
                        }
                    }
                } // end新

                // 旧体系
                rvSecCount = 0;
                // The variable now holds the number of channels in the table.
                editManager.RiverChannelTbl.GetRiverChannelCount(out rvSecCount);
                for (int rvChannelIndex = 0; rvChannelIndex < rvSecCount; rvChannelIndex++)
                {
                    var rvChTemp = editManager.RiverChannelTbl.RiverChannels[rvChannelIndex];
                    // Skips the channel already listed at the top; with -1 no channel index
                    // matches, so all channels are written.
                    if (rvChTemp.Index != riverChIndex)
                    {
                        int tempCount = rvChTemp.Sections.Count;
                        for (int index = 0; index < tempCount; index++)
                        {
                            var rvSec = editManager.RiverChannelTbl.RiverChannels[rvChannelIndex].Sections[index];
                            if (false == rvSec.LeftBrokenPoint.IsEmpty
                                && rvChannelIndex == rvSec.Parent.Index)
                            {
                                setCellData(ref rowIndex, rvChannelIndex, rvSec, dataStartTime, true);
                                rowIndex++;
                            }
                            if (false == rvSec.RightBrokenPoint.IsEmpty
                                && rvChannelIndex == rvSec.Parent.Index)
                            {
                                setCellData(ref rowIndex, rvChannelIndex, rvSec, dataStartTime, false);
                                rowIndex++;
                            }
                        }
                    }
                }

                // 表示更新
                grdBrokenPoint.AutoSizeCells();
                grdBrokenPoint.Columns.StretchToFit();

                // Shows the warning when more rows were written than the MaxBrokenPoints setting
                // allows; with a setting of 300, writing 301 rows makes it visible.
                // Convert.ToInt32 of a missing setting gives 0, so any row would show the warning.
                lblWarningOfMaxCount.Visible = ((rowIndex - csMaxHeaderRowCount_BrokenPoint) >
                                Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxBrokenPoints"]));
            }
            finally
            {
                grdBrokenPoint.ResumeLayout();
            }
        }

        // 計算区分の対応
        private int GetVolumeCalcTypeIndex(ObdeLin.Data.BrokenVolumeCalcType volumeCalcType)
        {
            // Index into BrokenPoint.BrokenVolumeCalcTypeName for the calculation-type combo:
            // OverFlow gives 1, while Doken, DikeBreak, None and any other value give 0.
            int index = -1;
            switch (volumeCalcType)
            {
                case BrokenVolumeCalcType.Doken:
                    index = 0;
                    break;
                case BrokenVolumeCalcType.DikeBreak:
                    index = 0;
                    break;
                case BrokenVolumeCalcType.OverFlow:
                    index = 1;
                    break;
                case BrokenVolumeCalcType.None:
                default:
                    // 初期化
                    index = 0;
                    break;
            }
            return index;
        }

        /// <summary>
        /// Writes one grid row for one bank of a section, filling the 15 columns in the order
        /// InitHeader defines and choosing views and editors that mark cells as editable or locked.
        /// rowIndex is passed by ref but only read; the callers advance it. Besides the grid, it
        /// writes the row ID into the point's DisplayName and replaces an unset start condition on
        /// the point with StartingWaterLevel.
        /// </summary>
        private void setCellData(ref int rowIndex, int riverChIndex, RiverSection record,
            DateTime dataStartTime, bool isLeft)
        {
            //--
            // Create a common Cell.View for the read only cell
            //--
            var viewCenterLock = new Cell();
            // Fresh view and editor objects are created for every row, so a change to one row's
            // cell appearance does not leak into other rows.
            viewCenterLock.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
            viewCenterLock.BackColor = SystemColors.Window;
            viewCenterLock.ForeColor = Color.Black;
            viewCenterLock.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;


            // Despite its name this view right-aligns text, with a window background; it is used
            // for the plain numeric columns.
            var viewLeftNoLock = new Cell();
            viewLeftNoLock.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
            viewLeftNoLock.BackColor = SystemColors.Window;
            viewLeftNoLock.ForeColor = Color.Black;
            viewLeftNoLock.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;


            // Right-aligned like the previous view but with the lock background colour.
            var viewLeftLock = new Cell();
            viewLeftLock.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
            viewLeftLock.ForeColor = Color.Black;
            viewLeftLock.BackColor = Color.FromArgb(230, 222, 203);
            viewLeftLock.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;


            // Centre-aligned with the lock background colour; used for the read-only ID and bank
            // columns.
            var viewCenterNoLock = new Cell();
            viewCenterNoLock.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
            viewCenterNoLock.BackColor = Color.FromArgb(230, 222, 203);
            viewCenterNoLock.ForeColor = Color.Black;
            viewCenterNoLock.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            // Create a common editor
            TextBoxNumeric editorInt = new TextBoxNumeric(typeof(int));
            // Integers are shown without decimals; editing is off because the mesh ID is set by
            // clicking a map mesh rather than by typing.
            editorInt.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(int), "#####0");
            editorInt.EnableEdit = false;

            // Create a common editor
            TextBoxNumeric editorNum = new TextBoxNumeric(typeof(Double));
            // Doubles are shown with three decimals, for example 12.5 displays as 12.500.
            editorNum.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(Double), "#####0.000");
            editorNum.EnableEdit = true;

            // Create a common editor
            TextBox editorStr = new TextBox(typeof(String));
            // Shared by the ID and bank columns, which cannot be typed into.
            editorStr.EnableEdit = false;

            // Create a common editor
            TextBox editorStr2 = new TextBox(typeof(String));

            // Create a common editor
            TextBoxNumeric editorNumLock = new TextBoxNumeric(typeof(Double));
            editorNumLock.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(Double), "#####0.000");
            editorNumLock.EnableEdit = false;

            DateTimePicker editorDataTime = new DateTimePicker();

            // データ1：　左右岸、、計算区分、破堤条件
            int col = 0;
            string valueString = "";
            BrokenPoint brokenPos;
            // The bank flag picks which of the section's two points the row shows.
            if (isLeft == true)
            {
                brokenPos = record.LeftBrokenPoint;
            }
            else
            {
                brokenPos = record.RightBrokenPoint;
            }
            // 河道ID
            valueString = string.Format("{0}-{1}",
                Convert.ToString(riverChIndex+1), Convert.ToString(record.Index+1));
            // Indices are shown one-based; channel index 0 and section index 4 give "1-5". The
            // same text is stored as the point's DisplayName, which the right-bank branch of the
            // map-selection handler passes to SetGridFocus.
            brokenPos.DisplayName = valueString;

            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(valueString, typeof(String));
            grdBrokenPoint[rowIndex, col].View = viewCenterNoLock;
            grdBrokenPoint[rowIndex, col].Editor = editorStr;
            col++;

            // 左右岸の判定
            switch (brokenPos.BankPosition)
            {
                // The bank text written here is what every handler later compares against "左" and
                // "右"; "×" matches neither, so such rows are never edited or deleted.
                case BankPositionType.Left:
                    valueString = "左";
                    break;
                case BankPositionType.Right:
                    valueString = "右";
                    break;
                case BankPositionType.None:
                default:
                    valueString = "×";
                    break;
            }           
            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(valueString, typeof(String));
            grdBrokenPoint[rowIndex, col].View = viewCenterNoLock;
            grdBrokenPoint[rowIndex, col].Editor = editorStr;
            col++;

            // 計算区分確定03/08  対応する項目を選択する機能
            SourceGrid.Cells.Editors.ComboBox brokenClassComboBox 
                = new SourceGrid.Cells.Editors.ComboBox(typeof(string), BrokenPoint.BrokenVolumeCalcTypeName, true);

            // The cell is given the name at the chosen index, so the combo starts on the current
            // type; DropDownList limits input to the listed names.
            int brokenClassIndex = this.GetVolumeCalcTypeIndex(brokenPos.VolumeCalcType);
            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(BrokenPoint.BrokenVolumeCalcTypeName[brokenClassIndex]);
            grdBrokenPoint[rowIndex, col].Editor = brokenClassComboBox;
            brokenClassComboBox.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            col++;

            Cell cellView = new Cell();
            cellView.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
            cellView.ForeColor = Color.Black;
            cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
            TextBoxNumeric cellEditor = new TextBoxNumeric(typeof(Double));
            cellEditor.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(Double), "#####0.000");

            // Affects the view and editor used by the two speed columns (8 and 11): for the listed
            // types they get a window background and can be edited, for None the defaults are
            // kept.
            switch (brokenPos.VolumeCalcType)
            {
                case BrokenVolumeCalcType.Doken:
                case BrokenVolumeCalcType.DikeBreak:
                    cellView.BackColor = SystemColors.Window;
                    cellEditor.EnableEdit = true;
                    break;
                case BrokenVolumeCalcType.OverFlow:
                    cellView.BackColor = SystemColors.Window;
                    cellEditor.EnableEdit = true;
                    break;
                case BrokenVolumeCalcType.None:
                    break;
            }

            SourceGrid.Cells.Editors.ComboBox brokenConditionComboBox
                = new SourceGrid.Cells.Editors.ComboBox(typeof(string), BrokenPoint.StartingConditionTypeName, true);
            int brokenConditionIndex = -1;
            // The enum's integer value is overwritten by the switch below in every case.
            brokenConditionIndex = Convert.ToInt32(brokenPos.StartingConditionType);
            switch (brokenPos.StartingConditionType)
            {
                case StartingBreakConditionType.StartingWaterLevel:
                    brokenConditionIndex = 0;
                    break;
                case StartingBreakConditionType.StartingTime:
                    brokenConditionIndex = 1;
                    break;
                case StartingBreakConditionType.None:
                default:
                    // An unset condition is stored back on the point as StartingWaterLevel, so the
                    // grid and the data agree on it and the None branch below cannot be reached.
                    brokenPos.StartingConditionType = StartingBreakConditionType.StartingWaterLevel;
                    brokenConditionIndex = 0;
                    break;
            }
            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(BrokenPoint.StartingConditionTypeName[brokenConditionIndex]);
            grdBrokenPoint[rowIndex, col].Editor = brokenConditionComboBox;
            brokenConditionComboBox.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            col++;


            #region データ最終取扱検討
            // データ開始時刻の決定：既に決まっている
            Cell cellViewNumDataTimeLock = new Cell();
            cellViewNumDataTimeLock.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
            cellViewNumDataTimeLock.ForeColor = Color.Black;
            cellViewNumDataTimeLock.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            Cell cellViewNumDataTimeNoLock = new Cell();
            cellViewNumDataTimeNoLock.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
            cellViewNumDataTimeNoLock.ForeColor = Color.Black;
            cellViewNumDataTimeNoLock.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

            TextBoxNumeric cellEditorInt = new TextBoxNumeric(typeof(Double));
            cellEditorInt.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(Double), "#####0.000");

            //データ3：破堤開始時刻
            const string format = "yyyy/MM/dd HH:mm:ss";
            // Dates are shown and parsed with this one pattern; whitespace around the text is
            // allowed.
            string[] dateFormats = new[] { format };
            System.Globalization.DateTimeStyles dtStyle = System.Globalization.DateTimeStyles.AllowWhiteSpaces;

            var dtConverter = new DevAge.ComponentModel.Converter.DateTimeTypeConverter(format,
                                                                                dateFormats, dtStyle);
            var editorDataTimeDT = new SourceGrid.Cells.Editors.TextBoxUITypeEditor(typeof(DateTime));
            editorDataTimeDT.TypeConverter = dtConverter;

            // Only one of the start-level and break-time cells is editable at a time, chosen by
            // the start condition; OnValueChanged applies the same rule when the condition is
            // changed in the grid.
            switch (brokenPos.StartingConditionType)
            {
                case StartingBreakConditionType.None:
                case StartingBreakConditionType.StartingWaterLevel:
                    cellViewNumDataTimeNoLock.BackColor = SystemColors.Window;
                    cellViewNumDataTimeLock.BackColor = PublicDefine.GridBackColot_Lock;
                    cellEditorInt.EnableEdit = true;
                    editorDataTimeDT.EnableEdit = false;
                    break;
                case StartingBreakConditionType.StartingTime:
                    cellViewNumDataTimeLock.BackColor = SystemColors.Window;
                    cellViewNumDataTimeNoLock.BackColor = PublicDefine.GridBackColot_Lock;
                    editorDataTimeDT.EnableEdit = true;
                    cellEditorInt.EnableEdit = false;
                    break;
            }
            // Column 4: start water level, editable only for the water-level condition.
            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(brokenPos.InitialBreakingWaterLevel, typeof(double));
            grdBrokenPoint[rowIndex, col].View = cellViewNumDataTimeNoLock;
            grdBrokenPoint[rowIndex, col].Editor = cellEditorInt;
            col++;



            // The stored value is seconds after the data start; a StartingBreakTime of 3600 shows
            // a time one hour after the data start.
            var tempTime = dataStartTime.AddSeconds(brokenPos.StartingBreakTime);

            // Column 5: break time, editable only for the time condition.
            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(tempTime, typeof(DateTime));
            grdBrokenPoint[rowIndex, col].Editor = editorDataTimeDT;
            grdBrokenPoint[rowIndex, col].View  = cellViewNumDataTimeLock;
            col++;
            #endregion

            // Columns 6, 7, 9, 10 and 12 share one editable numeric editor and view.
            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(brokenPos.LastBrokenDikeWidth, typeof(double));
            grdBrokenPoint[rowIndex, col].View = viewLeftNoLock;
            grdBrokenPoint[rowIndex, col].Editor = editorNum;
            col++;

            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(brokenPos.InitialBrokenDikeWidth, typeof(double));
            grdBrokenPoint[rowIndex, col].View = viewLeftNoLock;
            grdBrokenPoint[rowIndex, col].Editor = editorNum;
            col++;

            // Columns 8 and 11 use the editor whose edit state depends on the calculation type.
            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(brokenPos.BreakingWidthPerSecond, typeof(double));
            grdBrokenPoint[rowIndex, col].View = cellView;
            grdBrokenPoint[rowIndex, col].Editor = cellEditor;
            col++;

            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(brokenPos.LastBrokenDikeHeight, typeof(double));
            grdBrokenPoint[rowIndex, col].View = viewLeftNoLock;
            grdBrokenPoint[rowIndex, col].Editor = editorNum;
            col++;

            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(brokenPos.InitialBrokenDikeHeight, typeof(double));
            grdBrokenPoint[rowIndex, col].View = viewLeftNoLock;
            grdBrokenPoint[rowIndex, col].Editor = editorNum;
            col++;

            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(brokenPos.BreakingHeightPerSecond, typeof(double));
            grdBrokenPoint[rowIndex, col].View = cellView;
            grdBrokenPoint[rowIndex, col].Editor = cellEditor;
            col++;

            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(brokenPos.RiverChannelFloorSlope, typeof(double));
            grdBrokenPoint[rowIndex, col].View = viewLeftNoLock;
            grdBrokenPoint[rowIndex, col].Editor = editorNum;
            col++;

            // Column 13: the outflow mesh ID, with the locked integer editor.
            grdBrokenPoint[rowIndex, col] = new SourceGrid.Cells.Cell(brokenPos.InflowMeshID, typeof(int));
            grdBrokenPoint[rowIndex, col].View = viewLeftNoLock;
            grdBrokenPoint[rowIndex, col].Editor = editorInt;
            col++;
           

            // 河道位置
            SourceGrid.Cells.Editors.ComboBox riverChannelPosComboBox 
                = new SourceGrid.Cells.Editors.ComboBox(typeof(string), BrokenPoint.RiverPosition, true);
            // Direction to combo index: Up 0, Right 1, Down 2, Left 3; None or any other value
            // falls back to 0, the same position as Up.
            int riverChannelPosIndex = 0;
            switch (brokenPos.RiverPositionFromInflowMesh)
            {
                case RiverChannelPosition.Up:
                    riverChannelPosIndex = 0;
                    break;
                case RiverChannelPosition.Right:
                    riverChannelPosIndex = 1;
                    break;
                case RiverChannelPosition.Down:
                    riverChannelPosIndex = 2;
                    break;
                case RiverChannelPosition.Left:
                    riverChannelPosIndex = 3;
                    break;
                case RiverChannelPosition.None:
                default:
                    riverChannelPosIndex = 0;
                    break;
            }
            riverChannelPosComboBox.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            
            // Column 14 uses the default view, only re-centred below.
            grdBrokenPoint[rowIndex, col] 
                = new SourceGrid.Cells.Cell(BrokenPoint.RiverPosition[riverChannelPosIndex]);
            grdBrokenPoint[rowIndex, col].Editor
                         = riverChannelPosComboBox;
            grdBrokenPoint[rowIndex, col].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            col++;
        }

        #region イベント

        //--------------------
        // イベント
        //--------------------
        /// <summary>
        /// 情報編集を専用領域に対して行う
        /// </summary>
        /// <param name="isLock"></param>
        private void editRow(bool isLock)
        {
            // Fixing one column keeps the section ID column in view while scrolling horizontally.
            if (isLock)
            {
                grdBrokenPoint.FixedColumns = 1;
            }
            else
            {
                grdBrokenPoint.FixedColumns = 0;
            }
        }
        /// <summary>
        /// 河道断面IDを指定と固定化を行う
        /// </summary>
        /// <param name="isLock"></param>
        private void LockRiverSecID(bool isLock)
        {
            // Called when the ID lock checkbox changes; one fixed column pins the section ID
            // column at the left edge.
            if (isLock)
            {
                grdBrokenPoint.FixedColumns = 1;
            }
            else
            {
                grdBrokenPoint.FixedColumns = 0;
            }
        }
        /// <summary>
        /// 選択された破堤情報を削除する
        /// </summary>
        private void RemoveCurrentRow()
        {
            // Clears the break point behind each selected row in the data model, then rebuilds the
            // grid and the map from the data, so the grid rows themselves are not deleted one by
            // one.
            var selRegion = grdBrokenPoint.Selection.GetSelectionRegion();
            var rowIndex = selRegion.GetRowsIndex();

            int rowLen = rowIndex.Length;
            // Each selected row is resolved to its channel and section from its column 0 text.
            int riverChIndex, riverSecIndex;
            for (int index = 0; index < rowLen; index++)
            {
                // 対象となる断面を指示
                GlobalMethod.GetRvSecIndex(grdBrokenPoint,
                    new Position(rowIndex[index], 0), 0, 
                        editManager, out riverChIndex, out riverSecIndex);
                // 破堤ポイントを削除
                string strTemp = System.Convert.ToString(grdBrokenPoint[rowIndex[index], 1].Value);
                BankPositionType bankType = BankPositionType.None;
                if (strTemp == "左")
                {
                    bankType = BankPositionType.Left;
                }
                else if (strTemp == "右")
                {
                    bankType = BankPositionType.Right;
                }
                else
                {
                    bankType = BankPositionType.None;
                }
                var rvTable = editManager.RiverChannelTbl;
                switch (bankType)
                {
                    case BankPositionType.None:
                        // Rows with an unknown bank text are skipped without changing any data.
                        continue;

                    case BankPositionType.Left:
                        rvTable.RiverChannels[riverChIndex].Sections[riverSecIndex].LeftBrokenPoint
                                        = BrokenPoint.Empty;
                        break;

                    case BankPositionType.Right:
                        rvTable.RiverChannels[riverChIndex].Sections[riverSecIndex].RightBrokenPoint
                                        = BrokenPoint.Empty;
                        break;
                    default:
                        continue;
                }
            }
            // The current selection and indices are reset because the rows they referred to may be
            // gone; -1 marks no channel selected.
            currentBrokenPosRecord = BrokenPoint.Empty;
            CurrentRiverChIndex = -1;
            CurrentRiverSecIndex = -1;

            // 表示の更新
            DisplayData(editManager, -1);// 画面更新
            // Layers are rebuilt before the redraw so the removed points disappear from the map.
            parentCallBack.MakeRiverLayers();
            parentCallBack.ReDrawMap(false); // 地図更新
        }
        /// <summary>
        /// 流出メッシュをクリアする
        /// </summary>
        private void ClearInflowMeshOnMap()
        {
            // Mesh number 0 is used as "no mesh".
            ShowInflowMeshOnMap(0);
        }
        /// <summary>
        /// 流出メッシュをクリアする
        /// </summary>
        private void ClearInflowMeshOnMap(bool reDrawMap)
        {
            // Same as above, but the caller decides whether the map is redrawn.
            ShowInflowMeshOnMap(0, reDrawMap);
        }
        /// <summary>
        /// 地図に流出メッシュを表示する
        /// </summary>
        /// <param name="inFlowMeshNo"></param>
        private void ShowInflowMeshOnMap(int inFlowMeshNo)
        {
            // Defaults to redrawing the map.
            ShowInflowMeshOnMap(inFlowMeshNo, true);
        }
        /// <summary>
        /// 地図に流出メッシュを表示する
        /// </summary>
        /// <param name="inFlowMeshNo"></param>
        private void ShowInflowMeshOnMap(int inFlowMeshNo, bool reDrawMap)
        {
            //------------------------------
            // 選択されたメッシュを表示する
            //------------------------------

            // 流出メッシュの取得
            var mapMeshLayer
                 = (RiverChannelLayer)(ParentCallBack.MapViewObj.Map.GetLayerByName("RiverChannelLayer"));

            // Rebuilds the parent's river layers from the current data; the repaint is optional so
            // callers doing several updates can skip it.
            parentCallBack.MakeRiverLayers();
            if (reDrawMap)
            {
                ParentCallBack.ReDrawMap(false);
            }
        }


        #region 親側パススルー

        /// <summary>
        /// 破堤子画面の表示
        /// </summary>
        /// <param name="row"></param>
        void parentInstance_SelectedBrokenPointObject(FeatureDataRow row)
        {
            // 最前面か？
            if (!Visible) return;

            // 選択された領域が破堤領域か？
            var featureType = GlobalMethod.GetFeatureDataType(row);
            // Ignores selections of any other map object type, and the whole handler does nothing
            // while the form is hidden.
            if (featureType != GlobalMethod.FeatureDataType.BrokenPoint)
            {
                return;
            }

            //
            FuncResult<RiverSection> rvAndSec;
            var rvSecIdStr = "";
            // Set before moving the grid focus and cleared at the end, around the focus change
            // made by SetGridFocus.
            EventStopFlg = true; // フォーカス処理禁止

            // 破堤が選択された断面なら、行番号を表示
            BrokenPoint bpTemp = (BrokenPoint)row["DataValue"];
            // The row is found only if the data manager can map the selected point back to a
            // section; left-bank points are located by the section ID it returns, right-bank
            // points by the point's DisplayName.
            switch (bpTemp.BankPosition)
            {
                case BankPositionType.Left:
                    rvAndSec = editManager.RiverChannelTbl.GetRiverSecFromBrokenPoint(bpTemp, out rvSecIdStr);
                    if (!rvAndSec.IsEmpty)
                    {
                        SetGridFocus(rvSecIdStr, true);
                    }
                    break;
                case BankPositionType.Right:
                    rvAndSec = editManager.RiverChannelTbl.GetRiverSecFromBrokenPoint(bpTemp, out rvSecIdStr);
                    if (!rvAndSec.IsEmpty)
                    {
                        SetGridFocus(bpTemp.DisplayName, false);
                    }
                    break;
                case BankPositionType.None:
                    break;
            }
            EventStopFlg = false;
        }

        /// <summary>
        /// 破堤ポイントの追加処理を実行
        /// </summary>
        /// <param name="riverSection"></param>
        /// <param name="isLeft"></param>
        void parentInstance_AddingBrokenPoint(RiverSection riverSection, bool isLeft)
        {
            // The new point starts as a DikeBreak calculation; the river position defaults to Up
            // for a left-bank point and Down for a right-bank point. An existing point on that
            // bank is replaced.
            if (isLeft)
            {
                riverSection.LeftBrokenPoint = new BrokenPoint();
                riverSection.LeftBrokenPoint.BankPosition = BankPositionType.Left;
                riverSection.LeftBrokenPoint.VolumeCalcType = BrokenVolumeCalcType.DikeBreak;
                riverSection.LeftBrokenPoint.RiverPositionFromInflowMesh = RiverChannelPosition.Up;
            }
            else
            {
                riverSection.RightBrokenPoint = new BrokenPoint();
                riverSection.RightBrokenPoint.BankPosition = BankPositionType.Right;
                riverSection.RightBrokenPoint.VolumeCalcType = BrokenVolumeCalcType.DikeBreak;
                riverSection.RightBrokenPoint.RiverPositionFromInflowMesh = RiverChannelPosition.Down;
            }

            // 表示の更新
            DisplayData(editManager); // グリッド
            
            // The grid is rebuilt from the data with no channel listed first.
            return;
        }

        #endregion

        /// <summary>
        /// 地図上のメッシュのマウスダウン
        /// </summary>
        /// <param name="args"></param>
        /// <param name="meshId"></param>
        void parentInstance_MouseDownOnMesh(MouseEventArgs args, int meshId)
        {
            // Mesh clicks are only used while this form is shown.
            if (!this.Visible)
            {
                return;
            }

            MeshRecord meshData;
            // Continues only if the mesh exists, is a calculation mesh, and a break point is
            // currently selected.
            if (!(parentCallBack.EditManager.MeshMapData.GetMeshRecord(meshId, out meshData) 
                && meshData.MeshType == MeshDataTable.MeshType.CalculationMesh && !this.currentBrokenPosRecord .IsEmpty ))
            {
                return;
            }

            //------------------------------
            // 選択されたメッシュを編集に反映
            //------------------------------
            var brokenPosRecord = this.currentBrokenPosRecord ;

            int rowIndex, colIndex;
            rowIndex = this.grdBrokenPoint.Selection.ActivePosition.Row;
            colIndex = this.grdBrokenPoint.Selection.ActivePosition.Column;
            // The clicked mesh is applied only when the grid's active cell is in the outflow mesh
            // column.
            if (colIndex == ColIndex_InflowMesh)
            {
                // 表示更新
                int selMeshId = meshId;

                /*
                 * 右クリックなら無効にする
                */
                if (args.Button != MouseButtons.Left)
                {
                    // Any button other than the left one stores 0, clearing the outflow mesh.
                    selMeshId = 0;
                }

                // 新規IDを反映
                grdBrokenPoint[rowIndex, colIndex].Value = selMeshId;
                // Grid cell and record are both updated here, because column 13 is skipped by the
                // value-change handler.
                brokenPosRecord.InflowMeshID = selMeshId;

                // ビュー更新
                this.ShowInflowMeshOnMap(selMeshId, true);
            }
        }


        #endregion

        #region 画面部品イベント


        //-----------------------
        // 画面イベント
        //-----------------------
        private void sbtnRemoveRow_Click(object sender, EventArgs e)
        {
            // Deletes the points behind the selected rows.
            RemoveCurrentRow();
        }

        private void chkLockIdCol_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked pins the section ID column.
            LockRiverSecID(chkLockIdCol.Checked);
        }

        private void sbtnClose_Click(object sender, EventArgs e)
        {
            // The guide label is hidden so it is not left showing the next time the form opens.
            lblcGuideFlowMeshForMapMesh.Visible = false;
            // 地図の選択を解除する
            this.parentCallBack.ClearFlowChartSelected();
            FormHide();
        }


        private void sbtnInitialize_Click(object sender, EventArgs e)
        {
            // Clears every break point on both banks of every section in every channel.
            foreach (var riverChannel in parentCallBack.EditManager.RiverChannelTbl.RiverChannels)
            {
                foreach (var riverSection in riverChannel.Sections)
                {
                    if (false == riverSection.RightBrokenPoint.IsEmpty)
                    {
                        riverSection.RightBrokenPoint = BrokenPoint.Empty;
                    }
                    if (false == riverSection.LeftBrokenPoint.IsEmpty)
                    {
                        riverSection.LeftBrokenPoint = BrokenPoint.Empty;
                    }
                }
            }

            // The current record is dropped because its point no longer exists in the table.
            this. currentBrokenPosRecord = BrokenPoint.Empty;
            // CurrentRiverChIndex is passed so that channel would be listed first; with every
            // point cleared the grid ends up empty.
            this.DisplayData(editManager,  this.CurrentRiverChIndex );
            parentCallBack.MakeRiverLayers();
            this.parentCallBack.ReDrawMap(false);
        }

        private void frmDykeBreakPoint_VisibleChanged(object sender, EventArgs e)
        {
            // While shown, break points are added to the map's selectable object types; the result
            // of Add is assigned back to the parent.
            if (this.Visible)
            {
                // 選択可能対象設定
                parentCallBack.SelectableRiverObjects = parentCallBack.SelectableRiverObjects
                    .Add(SelectableObjectType.BrokenPoint);
            }
            else
            {
                // 形状モデル図表示中なら終了
                if (frmModel != null)
                {
                    // Hiding the form also closes the model window and the reference window if
                    // either is open.
                    frmModel.Dispose();
                    frmModel = null;
                }

                // 選択可能対象設定
                parentCallBack.SelectableRiverObjects = parentCallBack.SelectableRiverObjects
                            .Remove(SelectableObjectType.BrokenPoint);

                // 参照表示中なら終了
                if (frmReference != null)
                {
                    // Disposing and clearing the field lets the next button click open a fresh
                    // window.
                    frmReference.Dispose();
                    frmReference = null;
                }
            }
        }

        /// <summary>
        /// Holds only the most recently opened reference window; each click creates a new one.
        /// </summary>
        private frmReferenceForBreakePoint frmReference;
        private void btnShowReference_Click(object sender, EventArgs e)
        {
            // Shown with this form as owner.
            frmReference = new frmReferenceForBreakePoint();
            frmReference.Show(this);
        }

        /// <summary>
        /// Holds only the most recently opened model window, the one disposed when the form is
        /// hidden.
        /// </summary>
        private frmDykeBreakPointModel frmModel;
        private void btnShowModel_Click(object sender, EventArgs e)
        {
            // Shown with this form as owner, like the reference window.
            frmModel = new frmDykeBreakPointModel();
            frmModel.Show(this);
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkLockIdCol;
        /// <summary>
        /// The break point grid; its row-selection mode and sorting are set in InitializeComponent,
        /// and its header in InitHeader.
        /// </summary>
        private SourceGrid.Grid grdBrokenPoint;
        private DevExpress.XtraEditors.SimpleButton sbtnRemoveRow;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
        private DevExpress.XtraEditors.PanelControl pnlcFrame;
        private DevExpress.XtraEditors.SimpleButton sbtnInitialize;
        private System.Windows.Forms.Button btnShowReference;
        private System.Windows.Forms.Button btnShowModel;
        private DevExpress.XtraEditors.LabelControl lblcGuideFlowMeshForMapMesh;
        private DevExpress.XtraEditors.LabelControl lblWarningOfMaxCount;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing from code, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's controls. The grid selects whole rows and allows sorting; the reset
        /// button starts hidden; the warning label text holds a {0} placeholder that the
        /// constructor fills with the MaxBrokenPoints setting. The form's Location is bound to the
        /// FBrokenPoint application setting with OnPropertyChanged, so moving the form writes its
        /// position back to that setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnShowModel = new System.Windows.Forms.Button();
            this.btnShowReference = new System.Windows.Forms.Button();
            this.pnlcFrame = new DevExpress.XtraEditors.PanelControl();
            this.lblWarningOfMaxCount = new DevExpress.XtraEditors.LabelControl();
            this.lblcGuideFlowMeshForMapMesh = new DevExpress.XtraEditors.LabelControl();
            this.sbtnInitialize = new DevExpress.XtraEditors.SimpleButton();
            this.grdBrokenPoint = new SourceGrid.Grid();
            this.sbtnRemoveRow = new DevExpress.XtraEditors.SimpleButton();
            this.chkLockIdCol = new System.Windows.Forms.CheckBox();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlcFrame)).BeginInit();
            this.pnlcFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnShowModel
            // 
            this.btnShowModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowModel.BackColor = System.Drawing.Color.Transparent;
            this.btnShowModel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnShowModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowModel.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnShowModel.Location = new System.Drawing.Point(13, 357);
            this.btnShowModel.Name = "btnShowModel";
            this.btnShowModel.Size = new System.Drawing.Size(98, 27);
            this.btnShowModel.TabIndex = 36;
            this.btnShowModel.Text = "モデル図の表示";
            this.btnShowModel.UseVisualStyleBackColor = false;
            this.btnShowModel.Click += new System.EventHandler(this.btnShowModel_Click);
            // 
            // btnShowReference
            // 
            this.btnShowReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowReference.BackColor = System.Drawing.Color.Transparent;
            this.btnShowReference.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnShowReference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowReference.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnShowReference.Location = new System.Drawing.Point(117, 357);
            this.btnShowReference.Name = "btnShowReference";
            this.btnShowReference.Size = new System.Drawing.Size(128, 27);
            this.btnShowReference.TabIndex = 35;
            this.btnShowReference.Text = "流量算定式 参考文献";
            this.btnShowReference.UseVisualStyleBackColor = false;
            this.btnShowReference.Click += new System.EventHandler(this.btnShowReference_Click);
            // 
            // pnlcFrame
            // 
            this.pnlcFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlcFrame.Controls.Add(this.lblWarningOfMaxCount);
            this.pnlcFrame.Controls.Add(this.lblcGuideFlowMeshForMapMesh);
            this.pnlcFrame.Controls.Add(this.sbtnInitialize);
            this.pnlcFrame.Controls.Add(this.grdBrokenPoint);
            this.pnlcFrame.Controls.Add(this.sbtnRemoveRow);
            this.pnlcFrame.Controls.Add(this.chkLockIdCol);
            this.pnlcFrame.Location = new System.Drawing.Point(12, 12);
            this.pnlcFrame.Name = "pnlcFrame";
            this.pnlcFrame.Size = new System.Drawing.Size(924, 335);
            this.pnlcFrame.TabIndex = 34;
            // 
            // lblWarningOfMaxCount
            // 
            this.lblWarningOfMaxCount.Appearance.BorderColor = System.Drawing.Color.Red;
            this.lblWarningOfMaxCount.Appearance.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblWarningOfMaxCount.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWarningOfMaxCount.Appearance.Options.UseBorderColor = true;
            this.lblWarningOfMaxCount.Appearance.Options.UseFont = true;
            this.lblWarningOfMaxCount.Appearance.Options.UseForeColor = true;
            this.lblWarningOfMaxCount.Appearance.Options.UseTextOptions = true;
            this.lblWarningOfMaxCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblWarningOfMaxCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblWarningOfMaxCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWarningOfMaxCount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblWarningOfMaxCount.Location = new System.Drawing.Point(70, 299);
            this.lblWarningOfMaxCount.Name = "lblWarningOfMaxCount";
            this.lblWarningOfMaxCount.Size = new System.Drawing.Size(274, 27);
            this.lblWarningOfMaxCount.TabIndex = 37;
            this.lblWarningOfMaxCount.Text = "計算可能な破堤地点の最大数は{0}までです。";
            this.lblWarningOfMaxCount.Visible = false;
            // 
            // lblcGuideFlowMeshForMapMesh
            // 
            this.lblcGuideFlowMeshForMapMesh.Appearance.BackColor = System.Drawing.Color.Gold;
            this.lblcGuideFlowMeshForMapMesh.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblcGuideFlowMeshForMapMesh.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblcGuideFlowMeshForMapMesh.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.lblcGuideFlowMeshForMapMesh.Appearance.Options.UseBackColor = true;
            this.lblcGuideFlowMeshForMapMesh.Appearance.Options.UseBorderColor = true;
            this.lblcGuideFlowMeshForMapMesh.Appearance.Options.UseFont = true;
            this.lblcGuideFlowMeshForMapMesh.Appearance.Options.UseForeColor = true;
            this.lblcGuideFlowMeshForMapMesh.Appearance.Options.UseTextOptions = true;
            this.lblcGuideFlowMeshForMapMesh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblcGuideFlowMeshForMapMesh.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblcGuideFlowMeshForMapMesh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblcGuideFlowMeshForMapMesh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.lblcGuideFlowMeshForMapMesh.Location = new System.Drawing.Point(550, 295);
            this.lblcGuideFlowMeshForMapMesh.Name = "lblcGuideFlowMeshForMapMesh";
            this.lblcGuideFlowMeshForMapMesh.Size = new System.Drawing.Size(179, 35);
            this.lblcGuideFlowMeshForMapMesh.TabIndex = 37;
            this.lblcGuideFlowMeshForMapMesh.Text = "指定するには、地図上のメッシュをクリックして下さい。";
            this.lblcGuideFlowMeshForMapMesh.Visible = false;
            // 
            // sbtnInitialize
            // 
            this.sbtnInitialize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnInitialize.Location = new System.Drawing.Point(752, 298);
            this.sbtnInitialize.Name = "sbtnInitialize";
            this.sbtnInitialize.Size = new System.Drawing.Size(75, 23);
            this.sbtnInitialize.TabIndex = 37;
            this.sbtnInitialize.TabStop = false;
            this.sbtnInitialize.Text = "初期化";
            this.sbtnInitialize.ToolTip = "破堤地点データを初期化します。";
            this.sbtnInitialize.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Question;
            this.sbtnInitialize.ToolTipTitle = "Debug用";
            this.sbtnInitialize.Visible = false;
            this.sbtnInitialize.Click += new System.EventHandler(this.sbtnInitialize_Click);
            // 
            // grdBrokenPoint
            // 
            this.grdBrokenPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBrokenPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdBrokenPoint.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.grdBrokenPoint.EnableSort = true;
            this.grdBrokenPoint.Location = new System.Drawing.Point(5, 5);
            this.grdBrokenPoint.Name = "grdBrokenPoint";
            this.grdBrokenPoint.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdBrokenPoint.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grdBrokenPoint.Size = new System.Drawing.Size(903, 287);
            this.grdBrokenPoint.TabIndex = 27;
            this.grdBrokenPoint.TabStop = true;
            this.grdBrokenPoint.ToolTipText = "";
            // 
            // sbtnRemoveRow
            // 
            this.sbtnRemoveRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnRemoveRow.Location = new System.Drawing.Point(833, 298);
            this.sbtnRemoveRow.Name = "sbtnRemoveRow";
            this.sbtnRemoveRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnRemoveRow.TabIndex = 31;
            this.sbtnRemoveRow.Text = "削除";
            this.sbtnRemoveRow.ToolTip = "指定された範囲の行を削除します。";
            this.sbtnRemoveRow.Click += new System.EventHandler(this.sbtnRemoveRow_Click);
            // 
            // chkLockIdCol
            // 
            this.chkLockIdCol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLockIdCol.AutoSize = true;
            this.chkLockIdCol.Location = new System.Drawing.Point(5, 305);
            this.chkLockIdCol.Name = "chkLockIdCol";
            this.chkLockIdCol.Size = new System.Drawing.Size(59, 16);
            this.chkLockIdCol.TabIndex = 29;
            this.chkLockIdCol.Text = "ID固定";
            this.chkLockIdCol.UseVisualStyleBackColor = true;
            this.chkLockIdCol.CheckStateChanged += new System.EventHandler(this.chkLockIdCol_CheckStateChanged);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnClose.Appearance.Options.UseFont = true;
            this.sbtnClose.Location = new System.Drawing.Point(852, 359);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 30;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // frmDykeBreakPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 401);
            this.Controls.Add(this.btnShowModel);
            this.Controls.Add(this.btnShowReference);
            this.Controls.Add(this.pnlcFrame);
            this.Controls.Add(this.sbtnClose);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FBrokenPoint", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Location = global::ObdeLin.Properties.Settings.Default.FBrokenPoint;
            this.Name = "frmDykeBreakPoint";
            this.Text = "破堤地点";
            this.VisibleChanged += new System.EventHandler(this.frmDykeBreakPoint_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pnlcFrame)).EndInit();
            this.pnlcFrame.ResumeLayout(false);
            this.pnlcFrame.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
