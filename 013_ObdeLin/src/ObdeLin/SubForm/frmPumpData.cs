/*
 * Edits drainage pump records for two analysis engines: for Obnodor2 a pump type, name, sluice
 * area and height, pump capacity and an outflow river section picked on the map; for XIxravio a
 * pump base's details row, a drain mesh picked on the map and a run-state grid in 60- or 10-minute
 * steps. DisplayData(FileBase) deep-clones the table into EditBuffer and lists the names, a list
 * click shows one record, and control events write back into that record. EventStopFlg is held
 * while code fills controls so those fills are not written back. The close button runs
 * UpdateFields, which commits and redraws the map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;

namespace ObdeLin.SubForm
{
    public partial class frmPumpData : frmBaseSuccession
    {
        /// <summary>
        /// Selects which control UpdateObnodorPumpRecord reads and which record field it writes.
        /// Numbering starts at 1, so no member has the default value 0.
        /// </summary>
        private enum UpdatePumpField
        {
            ポンプタイプ = 1,
            ポンプ名称,
            排水先河道断面番号,
            排水樋管断面積,
            排水樋管敷高,
            ポンプ能力
        }

        /// <summary>
        /// AddNewRainPumpBaseNameIxravio is the text InitPumpFields puts into the details grid's
        /// name cell when it resets that cell.
        /// </summary>
        public const string AddNewRainPumpBaseNameObnodor = "雨水ポンプ";
        public const string AddNewRainPumpBaseNameIxravio = "排水機場";

        /// <summary>
        /// The 60-minute run-state grid has 25 rows: one header row plus one row for each hour of
        /// the day. It has one column for each calendar day of the period.
        /// </summary>
        private const int MaxHeaderRowsCount60M = 25;

        private const int MaxHeaderColsCount10M = 8;

        /// <summary>
        /// Re-entry guard for the Enter handlers of txeOutflowSectionNo and DrainMeshNumber. A
        /// second Enter raised while one is still running returns at once.
        /// </summary>
        private bool _cancelEvent;
        private TextBoxNumeric _editDecimal3Columns; // 小数点以下３桁専用Edit
        private SourceGrid.Cells.Views.Cell _cellCenterViewStatValue; // 中央版グリッドのセルView（状態値用）

        /// <summary>
        /// Under XIxravio this picks between the water-way table and the sewage pump-base table
        /// behind EditBuffer. Only SetEditMode sets it.
        /// </summary>
        private bool _isWaterWay;
        /// <summary>
        /// Each header build replaces this list with the in-range cells of the grid it built, in
        /// the order it created them. The order of the list does not matter, because
        /// DisplayOpeState reads each cell's status index from its Tag.
        /// </summary>
        private List<Cell> _displayGridCells; // グリッド表示側のアクセス用セル
        private SourceGrid.Cells.Views.Cell _cellViewStatValue; // グリッドのセルView（状態値用）
        /// <summary>
        /// Every date and hour label cell shares this view. No code recolours those cells, so one
        /// view object serves them all.
        /// </summary>
        private SourceGrid.Cells.Views.Cell _cellViewStatLock; // グリッドのセルView（ロック値用）
        /// <summary>
        /// The label cells share this non-editable editor, so the date and hour columns cannot be
        /// typed into.
        /// </summary>
        private TextBoxNumeric _cellTextEditorLock; // グリッドのセルEditor（ロック用）
        private TextBoxNumeric _cellTextEditorUnLock; // グリッドのセルEditor（非ロック用）

        /// <summary>
        /// ParentCallBack must be assigned before the switch, because EngineClass reads the engine
        /// through ParentCallBack.EditManager. The three parent events are attached here and
        /// ReleaseEvent detaches them. Until it does, the parent's event lists keep references to
        /// this form.
        /// </summary>
        public frmPumpData(frmMain parentInstance)
        {
            InitializeComponent();
            ParentInstance = parentInstance;
            ParentCallBack = parentInstance;
            InitCellView();
            _displayGridCells = new List<Cell>();
            // Only the layout for the current engine is applied. Any other engine value leaves the
            // frames as the designer set them, with the Obnodor frame hidden.
            switch (EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    ChangeObnodorLayout();
                break;
                case AnalyzeEngine.XIxravio:
                    ChangeIxravioLayout();
                break;
           }

            // 親画面側に処理を登録
            ParentCallBack.MouseDownOnRiverSection += ParentCallBack_MouseDownOnRiverSection;
            ParentCallBack.SelectedPump += ParentCallBackSelectedPump;
            ParentCallBack.MouseDownOnMesh += ParentCallBack_MouseDownOMesh;
            // Clears the list and the field controls. The list stays empty until
            // DisplayData(FileBase) fills it.
            InitPumpList(false, true);

        }

        /// <summary>
        /// InitControls runs first, so the run-state grid or the Obnodor controls are reset before
        /// the frame for the engine is shown.
        /// </summary>
        public void ChangeLayout(bool isIxravio)
        {
            InitControls();
            if(isIxravio)
            {
                ChangeIxravioLayout();
            }
            else
            {
                ChangeObnodorLayout();
            }
        }

        /// <summary>
        /// Places the Obnodor frame where the XIxravio frame normally sits and shrinks the form to
        /// fit the smaller frame, with the close button moved inside it.
        /// </summary>
        private void ChangeObnodorLayout()
        {
            ObnodorPumpFrame.Enabled = true;
            ObnodorPumpFrame.Visible = true;
            ObnodorPumpFrame.Location = new Point(195, 33);
            IxravioPumpFrame.Visible = false;
            CloseForm.Location = new Point(522, 318);
            Size = new Size(629, 399);
        }

        /// <summary>
        /// The edit-ended controllers are added to both grids only when not already present.
        /// </summary>
        private void ChangeIxravioLayout()
        {
            ObnodorPumpFrame.Visible = false;
            IxravioPumpFrame.Visible = true;
            IxravioPumpFrame.Location = new Point(195, 33);
            CloseForm.Location = new Point(564, 551);
            Size = new Size(668, 627);
            // Rebuilding the details header clears its data row. When DisplayData(RecordBase)
            // called this, DisplayIxravioData fills that row again right after.
            InitIxravioHeader();
            // DisplayData(RecordBase) runs this layout before every display. Without these checks,
            // each display would add another edit-ended controller, and every edit end would be
            // handled once for each one.
            if (IxravioPumpDetails.Controller.FindController(typeof(PumpDetailEditEnded)) == null)
            {
                IxravioPumpDetails.Controller.AddController(new PumpDetailEditEnded(this));
            }
            if (IxravioOpeStateOf60M.Controller.FindController(typeof(PumpOpeState60MEditEnded)) == null)
            {
                IxravioOpeStateOf60M.Controller.AddController(new PumpOpeState60MEditEnded(this));
            }
        }

        /// <summary>
        /// Set while a selection pushed from the main form is applied. While it is set,
        /// DisplayIxravioPumpData does not call back into the parent, so the selection is not
        /// echoed back. With isForceEvents, a nested call still runs.
        /// </summary>
        private bool _cancelEventToMainForm;
        public void ParentCallBackSelectedPump(Data.PumpDataRecord pump, bool isForceEvents = false)
        {
            if (!isForceEvents && _cancelEventToMainForm)
            {
                return;
            }

            _cancelEventToMainForm = true;
            // The flag is cleared right after SelectPump returns, so only calls made while
            // SelectPump runs see it set.
            SelectPump(pump);
            _cancelEventToMainForm = false;
        }

        public override void ReleaseEvent()
        {
            // Returns when no parent was set, because no handlers were attached to it.
            if (ParentCallBack == null)
            {
                return;
            }

            // 追加イベント処理を解除
            ParentCallBack.MouseDownOnRiverSection -= ParentCallBack_MouseDownOnRiverSection;
            ParentCallBack.SelectedPump -= ParentCallBackSelectedPump;
            ParentCallBack.MouseDownOnMesh -= ParentCallBack_MouseDownOMesh;
        }

        /// <summary>
        /// 現モデル
        /// </summary>
        private AnalyzeEngine EngineClass
        {
            // Read on every use, so a change of engine in the edit manager takes effect in every
            // switch of this form without reloading.
            get { return ParentCallBack.EditManager.EngineClass; }
        }

        /// <summary>
        /// 親画面
        /// </summary>
        public frmMain ParentCallBack { get; set; }

        /// <summary>
        /// 編集バッファ
        /// </summary>
        public PumpDataTable EditBuffer
        {
            // Reads the table from the parent's edit manager on each access instead of holding one
            // here. Under XIxravio the table depends on _isWaterWay, so SetEditMode has to run
            // before DisplayData(FileBase) and before any edit; otherwise the other pump-base
            // table is read and written.
            get
            {
                var editData = ParentCallBack.EditManager;
                switch (EngineClass)
                {
                    case AnalyzeEngine.Obnodor2:
                        return editData.PumpData;
                    case AnalyzeEngine.XIxravio:
                        if(_isWaterWay)
                        {
                            return editData.IxravioWaterWayPumpBase;
                        }
                        else
                        {
                            return editData.IxravioSewagePumpBase;
                        }
                    // Any engine other than the two handled here throws, in the setter as well.
                    default:
                        throw new ArgumentOutOfRangeException();
                }

            }
            // DisplayData(FileBase) stores its deep clone through this setter. The clone then
            // becomes the table the edit manager holds for the current engine and mode.
            private set
            {
                var editData = ParentCallBack.EditManager;
                switch (EngineClass)
                {
                    case AnalyzeEngine.Obnodor2:
                        editData.PumpData = value;
                        break;
                    case AnalyzeEngine.XIxravio:
                        if (_isWaterWay)
                        {
                            editData.IxravioWaterWayPumpBase = value;
                        }
                        else
                        {
                            editData.IxravioSewagePumpBase = value;
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Sets which XIxravio table EditBuffer uses. Only water-way pump bases show the drain-mesh
        /// picker.
        /// </summary>
        public void SetEditMode(bool isWaterWay)
        {
            _isWaterWay = isWaterWay;
            // The two images share one position, so exactly one of them is visible at a time.
            PumpBaseWaterWayImage.Visible = isWaterWay;
            PumpBaseSewageImage.Visible = !isWaterWay;
            DrainMeshFrame.Visible = isWaterWay;
        }

        /// <summary>
        /// ポンプの編集対象を選択する
        /// <param name="pump">編集対象のポンプ情報</param>
        /// </summary>
        private void SelectPump(PumpDataRecord pump)
        {
            // Matches by PumpPositionMesh, not by reference, so any record with the same position
            // mesh selects that row. The first match wins, and when nothing matches the selection
            // stays as it was.
            var pumpDataRecords = EditBuffer.PumpDataRecords;
            for (int index = 0; index < pumpDataRecords.Count; index++)
            {
                if (pumpDataRecords[index].PumpPositionMesh == pump.PumpPositionMesh)
                {
                    lstcPumpList.SelectedIndex = index;
                    return;
                }
            }
        }

        /// <summary>
        /// ポンプ一覧の初期化を行う
        /// </summary>
        /// <param name="useSuspendLayout"></param>
        /// <param name="allClear"></param>
        public void InitPumpList(bool useSuspendLayout, bool allClear)
        {
            // Radio items 1 and 2, natural drainage only and the level-dependent type, are enabled
            // only after the river waters have been analysed. Item 0 is left as it is.
            ProjectStatTable enableInfo = ParentCallBack.EditManager.ProjectStat;
            EventStopFlg = true;
            try
            {
                if (enableInfo.IsAnalyzedRiverWaters)
                {
                    radgPumpType.Properties.Items[1].Enabled = true;
                    radgPumpType.Properties.Items[2].Enabled = true;
                }
                else
                {
                    radgPumpType.Properties.Items[1].Enabled = false;
                    radgPumpType.Properties.Items[2].Enabled = false;
                }

                // Layout is suspended only when the caller asks for it, and the finally block
                // resumes it even if clearing the list throws.
                if (useSuspendLayout)
                {
                    this.SuspendLayout();
                }

                lstcPumpList.Items.Clear();
            }
            finally
            {
                if (useSuspendLayout)
                {
                    this.ResumeLayout();
                }
            }

            // With allClear the field controls are reset too. InitPumpFields clears EventStopFlg
            // when it ends, and the line below clears it again either way.
            if (allClear)
            {
                InitPumpFields(useSuspendLayout);
            }

            EventStopFlg = false;
        }

        /// <summary>
        /// ポンプ情報を初期化する
        /// </summary>
        /// <param name="useSuspendLayout"></param>
        public void InitPumpFields(bool useSuspendLayout)
        {
            // Held so that clearing the text boxes, which raises their EditValueChanged handlers,
            // does not write an empty name into the selected record through
            // UpdateObnodorPumpRecord.
            EventStopFlg = true;
            try
            {
                if (useSuspendLayout)
                {
                    this.SuspendLayout();
                }

                txePumpName.Text = "";
                txeCrossSection.Text = "";
                txeFloorHeight.Text = "";
                txePumpAbility.Text = "";
                // The data row of the details grid holds cells only after DisplayIxravioData has
                // filled it. Before that, [2,0] is null and the reset is skipped.
                if(IxravioPumpDetails[2, 0] != null)
                {
                    // Puts 0.0 in the volume and capacity cells and AddNewRainPumpBaseNameIxravio
                    // in the name cell of data row 2.
                    IxravioPumpDetails[2, 1].Value = 0.0;
                    IxravioPumpDetails[2, 2].Value = 0.0;
                    IxravioPumpDetails[2, 0].Value = AddNewRainPumpBaseNameIxravio;
                }

            }
            finally
            {
                if (useSuspendLayout)
                {
                    this.ResumeLayout();
                }
                EventStopFlg = false;
            }
        }

        public override void DisplayData(FileBase tblReference)
        {
            EventStopFlg = true;
            try
            {
                // A failed cast throws out of this method after the outer finally has reset the
                // flag. Only a failed clone is caught below.
                var tbl = (PumpDataTable)tblReference;
                try
                {
                    var srcObj = tbl;
                    // The form edits a deep clone, so the table passed in is left unchanged. A
                    // clone failure returns before InitPumpList, which leaves EditBuffer and the
                    // list as they were.
                    var destObj = (PumpDataTable)GlobalMethod.DeepClone(srcObj);
                    EditBuffer = destObj;
                }
                catch (Exception)
                {
                    EventStopFlg = false;
                    return;
                }
                EventStopFlg = true;

                InitPumpList(true, true);
                // InitPumpList ends by clearing EventStopFlg, so the flag is set again for the
                // rest of the load.
                EventStopFlg = true;
                InitIxravioHeader();

                // List rows are added in PumpDataRecords order. A list index is therefore also the
                // record index used by GetCurrentPump, UpdateObnodorPumpRecord,
                // DisplayIxravioPumpData and ChangeCellState.
                foreach (var pump in EditBuffer.PumpDataRecords)
                {
                    String addName;
                    switch (EngineClass)
                    {
                        case AnalyzeEngine.Obnodor2:
                            addName = pump.PumpName;
                        break;
                        case AnalyzeEngine.XIxravio:
                            addName = pump.IxravioPumpBaseName;
                        break;
                        default:
                        throw new ArgumentOutOfRangeException();
                    }
                    lstcPumpList.Items.Add(addName);
                }
                // After a load nothing is selected. A list click or ShowFirstPumpBase picks a
                // record.
                lstcPumpList.SelectedIndex = -1;

            }
            finally
            {
                this.lstcPumpList.ResumeLayout();
                EventStopFlg = false;
            } 
        }

        /// <summary>
        /// Does nothing under Obnodor2 or with an empty list. The second assignment makes the list
        /// end on row 0 even if the parent notification inside DisplayIxravioPumpData changed the
        /// selection.
        /// </summary>
        public void ShowFirstPumpBase()
        {
            if (lstcPumpList.Items.Count > 0 && EngineClass == AnalyzeEngine.XIxravio)
            {
                lstcPumpList.Focus();
                lstcPumpList.SelectedIndex = 0;
                DisplayIxravioPumpData(0);
                lstcPumpList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the details grid as three rows by three columns. The header cells in row 0 span
        /// rows 0 and 1, and row 2 is the data row that DisplayIxravioData fills. Rows.Clear drops
        /// any earlier data cells, which is why InitPumpFields can find [2,0] null.
        /// </summary>
        private void InitIxravioHeader()
        {
            try
            {
                // グリッドレイアウト設定
                var clInputColor = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter,
                    BackColor = SystemColors.Control,
                    ForeColor = Color.Black
                };

                int col = 0;

                //------------------------------------
                // 現在は１グループのみ限定
                //------------------------------------
                IxravioPumpDetails.SuspendLayout();
                IxravioPumpDetails.Rows.Clear();

                // 固定設定
                const int fixRow = 3;
                const int fixCol = 5;

                // ColumnsCount is set to fixCol first, then Redim sets the final size of three
                // columns, one for each header built below.
                IxravioPumpDetails.ColumnsCount = fixCol;
                IxravioPumpDetails.Redim(fixRow, 3);


                IxravioPumpDetails[0, col] = new Header("施設名") { RowSpan = 2 };
                IxravioPumpDetails[0, col].View = clInputColor;
                col++;
                // The header text breaks before the unit, so each header shows its name and unit
                // on two lines within the two-row span.
                IxravioPumpDetails[0, col] = new Header("受水槽体積" + Environment.NewLine + "(m3)") { RowSpan = 2 };
                IxravioPumpDetails[0, col].View = clInputColor;
                col++;
                IxravioPumpDetails[0, col] = new Header("排水能力" + Environment.NewLine + "(m3/sec)") { RowSpan = 2 };
                IxravioPumpDetails[0, col].View = clInputColor;

                col = 0;
                IxravioPumpDetails.Columns[col].Width = 140;
                // A MinimalWidth equal to Width keeps each column from being narrowed below its
                // set size.
                IxravioPumpDetails.Columns[col].MinimalWidth = IxravioPumpDetails.Columns[col].Width;
                col++;
                IxravioPumpDetails.Columns[col].Width = 75;
                IxravioPumpDetails.Columns[col].MinimalWidth = IxravioPumpDetails.Columns[col].Width;
                col++;
                IxravioPumpDetails.Columns[col].Width = 59;
                IxravioPumpDetails.Columns[col].MinimalWidth = IxravioPumpDetails.Columns[col].Width;
                col++;

            }
            finally
            {
                IxravioPumpDetails.ResumeLayout();
            }
            IxravioPumpDetails.Refresh();
        }

        public override void DisplayData(RecordBase tblReference)
        {
            // The layout is applied before every display, so the right frame is visible whichever
            // path led here. tblReference may be null when nothing is selected, and both display
            // methods handle that.
            switch (EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    ChangeObnodorLayout();
                    DisplayNimimData(tblReference);
                break;
                case AnalyzeEngine.XIxravio:
                    ChangeIxravioLayout();
                    DisplayIxravioData(tblReference);
                break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Shows a Obnodor record. When nothing is selected, only the controls are reset. When
        /// EventStopFlg is already set, it returns at once, which stops recursion from
        /// radgPumpType_SelectedIndexChanged.
        /// </summary>
        private void DisplayNimimData(RecordBase tblReference)
        {
            if (EventStopFlg)
            {
                return;
            }
            EventStopFlg = true;
            try
            {
                // tblReference is null when GetCurrentPump found no selection. The cast passes
                // null through, and the SelectedIndex check below returns before the record is
                // used.
                var record = (PumpDataRecord)tblReference;

                this.SuspendLayout();
                // Runs InitObnodorControls. With no selection it clears the controls and disables
                // the frame; otherwise it enables the groups for the pump type currently shown.
                InitControls();

                //リストボックスの選択状態がなしなら初期化して処理を中断
                if (lstcPumpList.SelectedIndex == -1)
                {
                    EventStopFlg = false;
                    this.ResumeLayout();
                    return;
                }

                // Maps the stored type to a radio index. Natural drainage only is 1 and the
                // level-dependent type is 2. Any other value is written back into the record as
                // pump drainage and shown as 0.
                var kind = 0;
                switch (record.PumpType)
                {
                    case PumpDataTable.PumpType.自然排水のみ_ポンプ排水無し:
                        kind = 1;
                        break;
                    case PumpDataTable.PumpType.メッシュ水位_高_自然排水_低_ポンプ排水:
                        kind = 2;
                        break;
                    default:
                        record.PumpType = PumpDataTable.PumpType.ポンプ排水;
                        kind = 0;
                        break;
                }

                // Any SelectedIndexChanged raised by this change finds EventStopFlg set, so its
                // record updates and its nested display return at once. Its InitControls call
                // still enables the groups for the new type.
                radgPumpType.SelectedIndex = kind;

                // EventStopFlg keeps the EditValueChanged handlers of these boxes from writing the
                // text straight back into the record.
                txePumpName.Text = record.PumpName;
                txeCrossSection.Text = record.DrainageSluicePipeArea.ToString();
                txeFloorHeight.Text = record.DrainageSluicePipeHeight.ToString();
                txePumpAbility.Text = record.PumpAbility.ToString();
                string name = "";
                // The outflow section name is looked up only when the type can drain naturally
                // (index 1 or 2) and an ID is stored. In every other case the box is left empty.
                if (radgPumpType.SelectedIndex != 0 && !record.OutflowRiverSectionID.IsEmpty)
                {
                    var row = ParentCallBack.SearchFeatureRow<RiverSection>(record.OutflowRiverSectionID);
                    if (row != null)
                    {
                        name = ((RiverSection)row["DataValue"]).DisplayName;
                    }
                }
                txeOutflowSectionNo.Text = name;
                // Read-only because the section is chosen by clicking the map while this box has
                // focus, not by typing.
                txeOutflowSectionNo.Properties.ReadOnly = true;
                
            }
            finally
            {
                this.ResumeLayout();
                EventStopFlg = false;
            }
        }

        /// <summary>
        /// 排水機場モデル用のデータの表示を行う
        /// </summary>
        /// <param name="tblReference"></param>
        private void DisplayIxravioData(RecordBase tblReference)
        {
            // Returns while another fill holds EventStopFlg, so nested calls from change handlers
            // do not rebuild the grids mid-fill.
            if (EventStopFlg)
            {
                return;
            }
            EventStopFlg = true;
            try
            {
                // Columns 0 to 2 of row 2 are filled below. Row 2 is the data row under the
                // two-row headers, so InitIxravioHeader must have built the grid's three rows
                // first.
                int col = 0;
                // Right-aligned view for the two numeric detail cells. The cells keep this object
                // even after a later InitCellView call puts a centred view back in the field.
                _cellViewStatValue = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    BackColor = SystemColors.Window,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight
                };

                // センター表示Viewを取得
                _cellCenterViewStatValue = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    BackColor = SystemColors.Window,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
                };

                IxravioPumpDetails.SuspendLayout();
                //------------------------------------
                // 現在は１グループのみ限定
                //------------------------------------

                var newArray = IxravioPumpDrainageClassification.ToStringArray();

                var srcObj = tblReference as PumpDataRecord;
                // A null argument, or one that is not a PumpDataRecord, returns here. The finally
                // block still resumes layout and clears EventStopFlg.
                if (srcObj == null)
                {
                    return;
                }

                // 名称
                IxravioPumpDetails[2, col] = new Cell(srcObj.IxravioPumpBaseName, typeof(string));
                var cellName = IxravioPumpDetails[2, col] as Cell;
                col++;

                // 受水槽容積
                IxravioPumpDetails[2, col] =
                    new Cell(srcObj.IxravioRecvTankVolume, typeof(double))
                    {
                        Editor = _editDecimal3Columns,
                        View = _cellViewStatValue
                    };
                col++;
                // Both numeric cells share _editDecimal3Columns, so they edit and show three
                // decimals, for example 2.5 as 2.500.
                IxravioPumpDetails[2, col] =
                    new Cell(srcObj.IxravioDrainAbility, typeof(double))
                    {
                        Editor = _editDecimal3Columns,
                        View = _cellViewStatValue
                    };

                // The run-state grid is rebuilt on each display from the edit manager's current
                // interval and period. The period runs from StartDateTime for AnalyzePeriodHour
                // hours; for example, 06:00 plus 48 hours ends at 06:00 two days later.
                var curIxravioScale = ParentCallBack.EditManager.IxravioDataInterval;
                switch (curIxravioScale.IntervalPumpAndSluice)
                {
                    case IxravioPumpBaseInterval.Interval60M:
                        IxravioOpeStateOf60M.Visible = true;
                        IxravioOpeStateOf10M.Visible = false;
                        InitOpaState60MHeader(curIxravioScale.StartDateTime, curIxravioScale.StartDateTime.AddHours(curIxravioScale.AnalyzePeriodHour));
                        // DisplayOpeState has to follow the header build, because it reads the
                        // _displayGridCells list and the Tag indexes that this build just
                        // produced.
                        DisplayOpeState(IxravioOpeStateOf60M, srcObj);
                        break;
                    case IxravioPumpBaseInterval.Interval10M:
                        IxravioOpeStateOf60M.Visible = false;
                        IxravioOpeStateOf10M.Visible = true;
                        InitOpaState10MHeader(curIxravioScale.StartDateTime, curIxravioScale.StartDateTime.AddHours(curIxravioScale.AnalyzePeriodHour));
                        DisplayOpeState(IxravioOpeStateOf10M, srcObj);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                string no = "";
                // An IxravioDrainMeshNo of -1 means no drain mesh is set, and it shows as an empty
                // box.
                if (srcObj.IxravioDrainMeshNo != -1)
                {
                    no = Convert.ToString(srcObj.IxravioDrainMeshNo);
                }

                DrainMeshNumber.Text = no;
            }
            finally
            {
                IxravioPumpDetails.ResumeLayout();
                IxravioPumpDetails.Invalidate(true);
                EventStopFlg = false;
            }
        }

        /// <summary>
        /// Each cell's Tag is "time,index" after the header build has renumbered it. The index
        /// selects the entry in IxravioPumpOpeStatus: aquamarine means running, white means
        /// stopped.
        /// </summary>
        private void DisplayOpeState(Grid srcCtrl, PumpDataRecord src)
        {
            try
            {
                srcCtrl.SuspendLayout();

                char[] splitFix = { ',' };

                foreach (var cell in _displayGridCells)
                {
                    var keys = Convert.ToString(cell.Tag).Split(splitFix, StringSplitOptions.RemoveEmptyEntries);
                    // keys[1] is the index the renumbering pass gave the cell. Every cell in the
                    // list has one, because only in-range cells are added. The record's
                    // IxravioPumpOpeStatus needs an entry for each such index.
                    int opeArrayIndex = Convert.ToInt32(keys[1]);

                    // Turning off the editor stops typing into run-state cells. Their state
                    // changes only through the context menu or the two buttons, which both go to
                    // ChangeCellState.
                    cell.Editor.EnableEdit = false;
                    cell.View.BackColor = (src.IxravioPumpOpeStatus[opeArrayIndex].IsOperation) ? Color.Aquamarine : Color.White;
                }
            }
            finally
            {
                srcCtrl.ResumeLayout();
                srcCtrl.Invalidate(true);
            }
        }

        /// <summary>
        /// Rebuilds only the run-state grid for XIxravio, and leaves the details grid to
        /// InitIxravioHeader.
        /// </summary>
        private void InitControls()
        {
            var curIxravioScale = ParentCallBack.EditManager.IxravioDataInterval;
            switch (EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    InitObnodorControls();
                break;
                case AnalyzeEngine.XIxravio:
                    // Shows only the grid for the current interval and rebuilds its header for the
                    // period. An interval other than 60M or 10M throws.
                    switch (curIxravioScale.IntervalPumpAndSluice)
                    {
                        case IxravioPumpBaseInterval.Interval60M:
                            IxravioOpeStateOf60M.Visible = true;
                            IxravioOpeStateOf10M.Visible = false;
                            InitOpaState60MHeader(curIxravioScale.StartDateTime, curIxravioScale.StartDateTime.AddHours(curIxravioScale.AnalyzePeriodHour));
                            break;
                        case IxravioPumpBaseInterval.Interval10M:
                            IxravioOpeStateOf60M.Visible = false;
                            IxravioOpeStateOf10M.Visible = true;
                            InitOpaState10MHeader(curIxravioScale.StartDateTime, curIxravioScale.StartDateTime.AddHours(curIxravioScale.AnalyzePeriodHour));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void InitObnodorControls()
        {
            //リストボックスの選択状態がなしならコントロールを初期化して処理を中断
            if (lstcPumpList.SelectedIndex == -1)
            {
                radgPumpType.SelectedIndex = -1;

                txePumpName.Text = "";
                txePumpAbility.Text = "";
                txeCrossSection.Text = "";
                txeFloorHeight.Text = "";
                txeOutflowSectionNo.Text = "";

                ObnodorPumpFrame.Enabled = false;
                return;
            }

            ObnodorPumpFrame.Enabled = true;
            // Items 0 and 1 are enabled unconditionally here. Item 2, the level-dependent type,
            // also needs analysed river waters.
            radgPumpType.Properties.Items[0].Enabled = true;
            radgPumpType.Properties.Items[1].Enabled = true;
            radgPumpType.Properties.Items[2].Enabled = ParentCallBack.EditManager.ProjectStat.IsAnalyzedRiverWaters;

            // rowPumpType is the radio index plus one. A value of 1 (pump only) disables the
            // sluice group, 2 (natural only) disables the pump group, and 3 enables both. A value
            // of 0 (nothing chosen) disables both groups and the river group.
            int rowPumpType = radgPumpType.SelectedIndex + 1;
            if (rowPumpType != 0)
            {
                grpcPumpFrame.Enabled = !(rowPumpType == 2); //ポンプで排水する場合は樋門を表示しない
                grpcSluiceFrame.Enabled = !(rowPumpType == 1); //自然排水の場合はポンプを表示しない

                //河川かつ、河川解析が実行済みならば河川排水先の指定を有効にする
                grpcRiverDrainage.Enabled = ParentCallBack.EditManager.ProjectStat.IsAnalyzedRiverWaters;
            }
            else
            {
                grpcPumpFrame.Enabled = false;
                grpcSluiceFrame.Enabled = false;
                grpcRiverDrainage.Enabled = false;
            }
        }

        /// <summary>
        /// Called by the constructor and again at the start of each run-state header build, so each
        /// build attaches fresh editor and view objects to its label cells.
        /// </summary>
        private void InitCellView()
        {
            // 小数点３位View適用
            _editDecimal3Columns = new TextBoxNumeric(typeof(Double))
            {
                TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(double), "###0.000"),
                EnableEdit = true
            };

            // Centred by default. DisplayIxravioData replaces this field with a right-aligned view
            // before it builds the numeric detail cells.
            _cellViewStatValue = new SourceGrid.Cells.Views.Cell
            {
                ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                BackColor = SystemColors.Window,
                ForeColor = Color.Black,
                TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
            };

            // Grid cells outside the analysis period use the same pale yellow, so every cell that
            // cannot be set looks alike.
            _cellViewStatLock = new SourceGrid.Cells.Views.Cell
            {
                ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                BackColor = Color.LightGoldenrodYellow,
                ForeColor = Color.Black,
                TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
            };

            // EnableEdit false on the lock editor keeps the date and hour labels from being typed
            // over.
            _cellTextEditorLock = new TextBoxNumeric(typeof(string)) { EnableEdit = false };
            _cellTextEditorUnLock = new TextBoxNumeric(typeof(string)) { EnableEdit = true };
        }

        /// <summary>
        /// 期間の日数計算
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        private int DateCount(DateTime startDate, DateTime endDate)
        {
            // Counts the calendar days the period touches, both ends included, by comparing
            // midnights. From 06:00 on day D to 06:00 on D+2 gives 2 + 1 = 3, and a period inside
            // one day gives 1. An end at exactly midnight counts that day too: D 00:00 to D+1
            // 00:00 gives 2.
            var from = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
            var to = new DateTime(endDate.Year, endDate.Month, endDate.Day, 0, 0, 0);
            TimeSpan ts = to - from;
            
            int result;
            // For a span of zero whole days, both branches give the same result, ts.Days + 1 = 1.
            if (ts.Days == 0)
            {
                result = 1;
            }
            else
            {
                result = ts.Days + 1;
            }

            return result;
        }

        /// <summary>
        /// 稼働状態グリッドのヘッダーを作成する(１０分単位)
        /// </summary>
        private void InitOpaState10MHeader(DateTime startDate, DateTime endDate)
        {
            try
            {
                InitCellView();
                var clInputColor = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter,
                    BackColor = SystemColors.Control,
                    ForeColor = Color.Black
                };

                // One row for each hour of every counted day, plus the header row. Three days give
                // 3 * 24 + 1 = 73 rows.
                int row = DateCount(startDate, endDate) * 24 + 1; //最初のは項目名表示用の1行
                int col = 0;

                //------------------------------------
                // 現在は１グループのみ限定
                //------------------------------------
                IxravioOpeStateOf10M.SuspendLayout();
                // The columns are the date, the hour, then six 10-minute slots headed 00, 10, 20,
                // 30, 40 and 50.
                IxravioOpeStateOf10M.Redim(row, 2 + 6); //日付と時間を表示する左２列分、格子編集用は1時間６つ分（10分単位）

                // ヘッダー
                IxravioOpeStateOf10M.FixedRows = 1;
                IxravioOpeStateOf10M.ClipboardMode = ClipboardMode.Copy | ClipboardMode.Paste;

                IxravioOpeStateOf10M[0, col] = new Header("");
                IxravioOpeStateOf10M[0, col].View = clInputColor;
                IxravioOpeStateOf10M.Columns.SetWidth(col, 40);
                col++;

                IxravioOpeStateOf10M[0, col] = new Header("");
                IxravioOpeStateOf10M[0, col].View = clInputColor;
                IxravioOpeStateOf10M.Columns.SetWidth(col, 40);
                col++;
                int baseMinutes = 0;
                for (int calcCol = 0; calcCol < 6; calcCol++)
                {
                    string label = baseMinutes.ToString("00");
                    baseMinutes = baseMinutes + 10;
                    IxravioOpeStateOf10M[0, col] = new Header(label); //10分単位で
                    IxravioOpeStateOf10M[0, col].View = clInputColor;
                    IxravioOpeStateOf10M.Columns.SetWidth(col, 40);
                    col++;
                }

                // Starts a new list, so cells from an earlier build, or from the 60-minute grid,
                // are no longer touched by DisplayOpeState.
                _displayGridCells = new List<Cell>();
                // formatDateTime starts at midnight of the first day and steps 10 minutes per slot
                // cell in row order. So row r, slot column c stands for (r - 1) hours plus (c - 2)
                // * 10 minutes after that midnight.
                var formatDateTime = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);

                var returnDate = 0;

                var setDate = startDate;
                // In each row, columns 0 and 1 are filled before the slots, so the date and hour
                // labels are set before that row's six slots advance formatDateTime.
                for (int calcRow = 1; calcRow < row; calcRow++)
                {
                    for (int calcCol = 0; calcCol < 8; calcCol++)
                    {
                        switch (calcCol)
                        {
                            case 0:
                                switch (calcRow)
                                {
                                    // Rows 1, 25, 49 and 73 are the first rows of days one to
                                    // four. They show the date, reset the hour counter to 00, and
                                    // move setDate to the next day.
                                    case 1:
                                    case 25:
                                    case 49:
                                    case 73:
                                        var dateLabel = setDate.ToString("MM/dd");
                                        IxravioOpeStateOf10M[calcRow, calcCol] = new Cell(dateLabel, typeof(string))
                                        {
                                            Editor = _cellTextEditorLock,
                                            View = _cellViewStatLock
                                        };
                                        setDate = setDate.AddDays(1);
                                        returnDate = 0;
                                        break;
                                    default:
                                        IxravioOpeStateOf10M[calcRow, calcCol] = new Cell(string.Empty, typeof(string))
                                        {
                                            Editor = _cellTextEditorLock,
                                            View = _cellViewStatLock
                                        };
                                        break;
                                }
                                break;
                            case 1:
                                // returnDate counts hours since the last date row, which gives
                                // labels 00:00 to 23:00 within each day.
                                var timeLabel = returnDate.ToString("00") + ":00";
                                IxravioOpeStateOf10M[calcRow, calcCol] = new Cell(timeLabel, typeof(string))
                                {
                                    Editor = _cellTextEditorLock,
                                    View = _cellViewStatLock
                                };
                                returnDate++;
                                break;
                            default:
                                // A slot inside [startDate, endDate) gets a white view and the tag
                                // "time,@", which the pass below turns into a status index. A slot
                                // outside gets a yellow view and the index -1, which
                                // ChangeCellState skips. With a 06:00 start, the first 36 slots of
                                // day one (hours 00 to 05) are outside.
                                if (formatDateTime >= startDate && formatDateTime < endDate)
                                {
                                    // Each in-range cell needs its own view object.
                                    // DisplayOpeState and ChangeCellState recolour a cell by
                                    // setting View.BackColor, and a shared view would recolour
                                    // every cell that uses it.
                                    var view = new SourceGrid.Cells.Views.Cell
                                    {
                                        ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                                        BackColor = SystemColors.Window,
                                        ForeColor = Color.Black,
                                        TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
                                    };
                                    IxravioOpeStateOf10M[calcRow, calcCol] = new Cell(string.Empty, typeof(string))
                                    {
                                        View = view,
                                        Tag = Convert.ToString(formatDateTime) + ',' + "@"
                                    };
                                    // Only in-range cells are added, so DisplayOpeState never
                                    // meets an index of -1.
                                    _displayGridCells.Add(IxravioOpeStateOf10M[calcRow, calcCol] as Cell);
                                }
                                else
                                {
                                    var viewRange = new SourceGrid.Cells.Views.Cell
                                                    {
                                                        ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                                                        BackColor = Color.LightGoldenrodYellow,
                                                        ForeColor = Color.Black,
                                                        TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
                                                    };
                                    IxravioOpeStateOf10M[calcRow, calcCol] = new Cell(string.Empty, typeof(string))
                                    {
                                        View = viewRange,
                                        Tag = Convert.ToString(formatDateTime) + ',' + "-1"
                                    };
                                }
                                formatDateTime = formatDateTime.AddMinutes(10);
                                break;
                        }
                    }
                }

                // Renumbers the in-range cells row by row, left to right, so the indexes follow
                // time order. With a 06:00 start and a 24-hour period, 06:00 is index 0, 06:10 is
                // 1, and the last slot, 05:50 the next day, is 143.
                char[] splitFix = { ',' };
                var dataIndex = 0;
                for (int x = 1; x < IxravioOpeStateOf10M.RowsCount; x++)
                {
                    for (int y = 2; y < IxravioOpeStateOf10M.ColumnsCount; y++)
                    {
                        var targetCell = IxravioOpeStateOf10M[x, y] as Cell;
                        if (targetCell != null && targetCell.Tag != null)
                        {
                            // StringSplitOptions.None keeps the index in keys[1]. Only cells
                            // marked "@" are renumbered; cells marked "-1" keep their -1.
                            var keys = Convert.ToString(targetCell.Tag).Split(splitFix, StringSplitOptions.None);
                            if (keys[1] != "@")
                            {
                                continue;
                            }
                            var makeFormatTag = keys[0] + "," + Convert.ToString(dataIndex);
                            targetCell.Tag = makeFormatTag;
                            dataIndex++;
                        }
                    }
                }
            }
            finally
            {
                IxravioOpeStateOf10M.ResumeLayout();
                IxravioOpeStateOf10M.Invalidate(true);
            }
        }

        /// <summary>
        /// Builds the 60-minute grid with hours down the side and one column for each day counted
        /// by DateCount. Each cell is tagged with its hour and a status index, the same way as in
        /// the 10-minute grid.
        /// </summary>
        private void InitOpaState60MHeader(DateTime startDate, DateTime endDate)
        {
            try
            {
                //日付一行に対して24要素存在させる
                InitCellView();
                IxravioOpeStateOf60M.ClipboardMode = ClipboardMode.Copy | ClipboardMode.Paste;

                var clInputColor = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter,
                    BackColor = SystemColors.Control,
                    ForeColor = Color.Black
                };

                int col = 0;

                //------------------------------------
                // 現在は１グループのみ限定
                //------------------------------------
                IxravioOpeStateOf60M.SuspendLayout();

                // One label column plus one column per counted day. From 06:00 on D to 06:00 on
                // D+2 gives 3 days and 4 columns.
                var colCount = DateCount(startDate, endDate);
                var colAddIndex = colCount + 0; //(計算用変数)
                var colAddValue = colAddIndex + 1; //最初の１列は項目表示を編集するから１にしている

                IxravioOpeStateOf60M.Redim(MaxHeaderRowsCount60M, colAddValue);
                IxravioOpeStateOf60M.FixedRows = 1;

                IxravioOpeStateOf60M[0, col] = new Header("");
                IxravioOpeStateOf60M[0, col].View = clInputColor;
                IxravioOpeStateOf60M.Columns.SetWidth(col, 40);
                col++;

                for (int x = 0; x < colCount; x++)
                {
                    var header = startDate.AddDays(x).ToString("MM/dd");
                    IxravioOpeStateOf60M[0, col] = new Header(header);
                    IxravioOpeStateOf60M[0, col].View = clInputColor;
                    IxravioOpeStateOf60M.Columns.SetWidth(col, 40);
                    col++;
                }

                _displayGridCells = new List<Cell>();
                var formatDateTime = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                for (int row = 1; row < MaxHeaderRowsCount60M; row++)
                {
                    for (int x = 0; x < colAddValue; x++)
                    {
                        if (x > 0)
                        {
                            // The label cell of this row has already moved formatDateTime one hour
                            // ahead, so subtracting an hour restores the row's hour, and x - 1
                            // picks the day. In row 1, x = 1 gives 00:00 on day D and x = 2 gives
                            // 00:00 on D+1.
                            var flagDateTime = formatDateTime.AddDays(x - 1).AddHours(-1);
                            // The same half-open range as in the 10-minute grid. A start of 06:00
                            // leaves rows 00:00 to 05:00 of the first day column yellow.
                            if (flagDateTime >= startDate && flagDateTime < endDate)
                            {
                                var view = new SourceGrid.Cells.Views.Cell
                                {
                                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                                    BackColor = SystemColors.Window,
                                    ForeColor = Color.Black,
                                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
                                };

                                IxravioOpeStateOf60M[row, x] = new Cell(string.Empty, typeof(string))
                                {
                                    View = view,
                                    Tag = Convert.ToString(flagDateTime) + ',' + "@"
                                };
                                _displayGridCells.Add(IxravioOpeStateOf60M[row, x] as Cell);
                            }
                            else
                            {
                                var viewRange = new SourceGrid.Cells.Views.Cell
                                {
                                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                                    BackColor = Color.LightGoldenrodYellow,
                                    ForeColor = Color.Black,
                                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
                                };

                                IxravioOpeStateOf60M[row, x] = new Cell(string.Empty, typeof(string))
                                {
                                    View = viewRange,
                                    Tag = Convert.ToString(flagDateTime) + ',' + "-1"
                                };
                            }
                        }
                        else
                        {
                            // Column 0 holds the hour label. Its Tag is the DateTime itself, not a
                            // "time,index" string, and both the renumbering below and
                            // ChangeCellState skip column 0.
                            var label = formatDateTime.ToString("HH:00");

                            IxravioOpeStateOf60M[row, x] = new Cell(label, typeof(string))
                                                         {
                                                             Editor = _cellTextEditorLock,
                                                             View = _cellViewStatLock,
                                                             Tag = formatDateTime
                                                         };
                            formatDateTime = formatDateTime.AddHours(1);
                        }
                    }
                }

                // In the 60M grid the index runs column by column and then row by row. Index 0 is
                // the first hour of the first day, and the index follows time order day by day.
                // This order must match the order of IxravioPumpOpeStatus.
                char[] splitFix = { ',' };
                var dataIndex = 0;
                // With a 06:00 start on D and 48 hours, column D gets indexes 0 to 17 (06:00 to
                // 23:00), column D+1 gets 18 to 41, and column D+2 gets 42 to 47 (00:00 to 05:00),
                // 48 in all.
                for (int y = 1; y < IxravioOpeStateOf60M.ColumnsCount; y++)
                {
                    for (int x = 1; x < IxravioOpeStateOf60M.RowsCount; x++)
                    {
                        var targetCell = IxravioOpeStateOf60M[x, y] as Cell;
                        if (targetCell != null && targetCell.Tag != null)
                        {
                            var keys = Convert.ToString(targetCell.Tag).Split(splitFix, StringSplitOptions.None);
                            if (keys[1] != "@")
                            {
                                continue;
                            }
                            var makeFormatTag = keys[0] + "," + Convert.ToString(dataIndex);
                            targetCell.Tag = makeFormatTag;
                            dataIndex++;
                        }
                    }
                }
            }
            finally
            {
                IxravioOpeStateOf60M.ResumeLayout();
                IxravioOpeStateOf60M.Invalidate(true);
            }
        }

        /// <summary>
        /// ポンプ情報を更新する
        /// </summary>
        /// <param name="fieldSelect">更新対象のフィールド</param>
        private void UpdateObnodorPumpRecord(UpdatePumpField fieldSelect)
        {
            // Ignored while EventStopFlg is set, so only user edits reach the record, not the
            // values that display code writes into the controls.
            if (EventStopFlg)
            {
                return;
            }

            var pumpCount = lstcPumpList.Items.Count - 1;
            var pumpSelected = lstcPumpList.SelectedIndex;

            // Acts only on a selected row inside the list. The same index picks the record,
            // because the list was filled in PumpDataRecords order.
            if (pumpSelected > -1 && pumpSelected <= pumpCount)
            {
                var record = EditBuffer.PumpDataRecords[pumpSelected];
                switch (fieldSelect)
                {
                    case UpdatePumpField.ポンプタイプ:
                        // The inverse of the mapping in DisplayNimimData. An unset radio (-1)
                        // falls to the default and stores pump drainage.
                        switch (radgPumpType.SelectedIndex)
                        {
                            case 1:
                                record.PumpType = PumpDataTable.PumpType.自然排水のみ_ポンプ排水無し;
                                break;
                            case 2:
                                record.PumpType = PumpDataTable.PumpType.メッシュ水位_高_自然排水_低_ポンプ排水;
                                break;
                            case 0:
                            default:
                                record.PumpType = PumpDataTable.PumpType.ポンプ排水;
                                break;
                        }
                        break;
                    case UpdatePumpField.ポンプ名称:
                        record.PumpName = txePumpName.Text.Trim();
                        // The list row is renamed at once so that it matches the edited name.
                        lstcPumpList.Items[pumpSelected] = record.PumpName;
                        break;
                    case UpdatePumpField.排水先河道断面番号:
                        // This case never sets an ID; only a map click in
                        // ParentCallBack_MouseDownOnRiverSection does that. Without analysed river
                        // waters the ID is always cleared. With them, it is cleared only when
                        // txeDrainRiverSplitNumber is empty.
                        if (ParentCallBack.EditManager.ProjectStat.IsAnalyzedRiverWaters)
                        {
                            if (txeDrainRiverSplitNumber.Text == "")
                            {
                                record.OutflowRiverSectionID = RenvoZa.ObjectId<RiverSection>.Empty;
                            }
                        }
                        else
                        {
                            record.OutflowRiverSectionID = RenvoZa.ObjectId<RiverSection>.Empty;
                        }
                        break;
                    case UpdatePumpField.排水樋管断面積:
                        double area;
                        // Text that does not parse, such as the empty string left after the boxes
                        // are cleared, keeps the stored value.
                        if (double.TryParse(txeCrossSection.Text, out area))
                        {
                            record.DrainageSluicePipeArea = area;
                        }
                        break;
                    case UpdatePumpField.排水樋管敷高:
                        double height;
                        if (double.TryParse(txeFloorHeight.Text, out height))
                        {
                            record.DrainageSluicePipeHeight = height;
                        }
                        break;
                    case UpdatePumpField.ポンプ能力:
                        double ability;
                        if (double.TryParse(txePumpAbility.Text, out ability))
                        {
                            record.PumpAbility = ability;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Called by the close button and by both map-pick handlers, so a map pick commits at once.
        /// </summary>
        protected override MethodResult UpdateFields(DataManager dataManager)
        {
            switch (EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    return UpdateObnodorFields(dataManager);
                case AnalyzeEngine.XIxravio:
                    return UpdateIxravioFields(dataManager);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }    

        /// <summary>
        /// 標準モデルのポンプ情報を更新する
        /// </summary>
        /// <param name="dataManager">編集対象Dm</param>
        /// <returns></returns>
        private MethodResult UpdateObnodorFields(DataManager dataManager)
        {
            MethodResult result = new MethodResult();
            try
            {
                var srcObj = EditBuffer;
                // Stores a deep clone of EditBuffer as dataManager.PumpData, then rebuilds the
                // pump layer and redraws so the map shows the stored data.
                var destObj = (PumpDataTable)GlobalMethod.DeepClone(srcObj);
                dataManager.PumpData = destObj;

                //ポンプレイヤの作り直しと再描画
                ParentCallBack.MakePumpLayer(new SharpMap.Geometries.Point(0, 0), false);
                ParentCallBack.ReDrawMap(false);

                result.IsSuccess = true;
            }
            catch
            {
                // Any exception in the clone or the redraw is reported as IsSuccess false instead
                // of being thrown, and sbtnUpdate_Click then shows a warning.
                result.IsSuccess = false;
            }
            return result;
        }

        /// <summary>
        /// 排水機場モデルのポンプ表示を更新する
        /// </summary>
        /// <param name="dataManager">編集対象Dm</param>
        /// <returns></returns>
        private MethodResult UpdateIxravioFields(DataManager dataManager)
        {
            // Only the map is refreshed here. XIxravio edits are made on the table that EditBuffer
            // reads from the edit manager, and dataManager is not used.
            MethodResult result = new MethodResult();
            try
            {
                //ポンプレイヤの作り直しと再描画
                ParentCallBack.MakePumpLayer(new SharpMap.Geometries.Point(0, 0), false);
                ParentCallBack.ReDrawMap(false);

                result.IsSuccess = true;
            }
            catch
            {
                result.IsSuccess = false;
            }
            return result;
        }

        protected override bool ValidateData()
        {
            // No checks are made, so sbtnUpdate_Click always goes on to UpdateFields.
            return true;
        }

        private void frmPumpData_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 更新ボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            // Bound to the CloseForm button. The form hides only when UpdateFields succeeds;
            // otherwise it stays open and shows a warning.
            bool exeCheck = ValidateData();
            if (exeCheck)
            {
                var result = UpdateFields(ParentCallBack.EditManager);

                if (result.IsSuccess)
                {
                    FormHide();
                }
                else
                {
                    MessageBox.Show("ポンプデータを更新できませんでした。", "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("不正な値が設定されています。", "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 取消ボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            // Hides the form without calling UpdateFields.
            FormHide();
        }

        /// <summary>
        /// ポンプリストのクリックイベント
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        private void lstcPumpList_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while code is filling the form.
            if (EventStopFlg)
            {
                return;
            }

            int selectedIndex = lstcPumpList.SelectedIndex;

            if (selectedIndex == -1)
            {
                return;
            }

            // Serves both engines despite its name, because DisplayIxravioPumpData goes through
            // DisplayData(RecordBase), which picks the engine.
            DisplayIxravioPumpData(selectedIndex);
        }

        private void DisplayIxravioPumpData(int selectedIndex)
        {
            var target = EditBuffer.PumpDataRecords[selectedIndex];
            DisplayData(target);
            
            // The parent is told of the choice, and the map is redrawn, only when the selection
            // did not come from the parent.
            if (!_cancelEventToMainForm)
            {    
                ParentCallBack.SelectPump(target);
                ParentCallBack.ReDrawMap(false);
            }
        }

        private void radgPumpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While a display holds EventStopFlg, the two record updates and the redisplay return
            // at once. InitControls still runs and enables the groups for the new type.
            UpdateObnodorPumpRecord(UpdatePumpField.ポンプタイプ);
            UpdateObnodorPumpRecord(UpdatePumpField.排水先河道断面番号);
            InitControls();
            DisplayData(GetCurrentPump());
        }

        /// <summary>
        /// ポンプ名称テキストボックスの編集イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txePumpName_EditValueChanged(object sender, EventArgs e)
        {
            UpdateObnodorPumpRecord(UpdatePumpField.ポンプ名称);
        }

        private void txeDrainRiverSplitNumber_EditValueChanged(object sender, EventArgs e)
        {
            // The box is hidden and read-only, so users cannot change it by typing.
            UpdateObnodorPumpRecord(UpdatePumpField.排水先河道断面番号);
        }

        /// <summary>
        /// 断面積テキストボックスの編集イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txeCrossSection_EditValueChanged(object sender, EventArgs e)
        {
            UpdateObnodorPumpRecord(UpdatePumpField.排水樋管断面積);
        }

        /// <summary>
        /// 敷高テキストボックスの編集イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txeFloorHeight_EditValueChanged(object sender, EventArgs e)
        {
            UpdateObnodorPumpRecord(UpdatePumpField.排水樋管敷高);
        }

        /// <summary>
        /// ポンプ能力テキストボックスの編集イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txePumpAbility_EditValueChanged(object sender, EventArgs e)
        {
            UpdateObnodorPumpRecord(UpdatePumpField.ポンプ能力);
        }

        /// <summary>
        /// 地図上の河道マウスダウンイベント
        /// </summary>
        /// <param name="args">マウスイベント引数</param>
        /// <param name="riverSection">河道断面</param>
        private void ParentCallBack_MouseDownOnRiverSection(MouseEventArgs args, RiverSection riverSection)
        {
            // Acts only while the guide label is shown, which txeOutflowSectionNo_Enter turns on
            // and its Leave handler turns off.
            if (!lblcGuideReverPointForPump.Visible)
            {
                return;
            }

            if (riverSection == null)
            {
                return;
            }
            var currPump = GetCurrentPump();
            if (currPump == null)
            {
                return;
            }

            //　描画するときに表示用に書き換えるとまずいので距離を変える
            riverSection.Distance = 9.9;
            txeOutflowSectionNo.Text = riverSection.DisplayName;
            // The ID is stored on the record in EditBuffer, and UpdateFields then commits and
            // redraws at once, without waiting for the close button.
            currPump.OutflowRiverSectionID = riverSection.ObjId;
            UpdateFields(ParentCallBack.EditManager);
        }

        /// <summary>
        /// 排水先検索テキストボックスのエンターイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txeOutflowSectionNo_Enter(object sender, EventArgs e)
        {
            // _cancelEvent keeps a nested Enter, raised while the calls below run, from running
            // them again.
            if (_cancelEvent)
            {
                return;
            }
            _cancelEvent = true;
            lblcGuideReverPointForPump.Visible = true;

            // CancelCommand stays set while picking. The river section layer is made visible so
            // that there are sections to click, and the Leave handler hides it again.
            ParentCallBack.CancelCommand = true;
            ParentCallBack.RiverSectionLayerVisible = true;
            ParentCallBack.ReDrawMap(false);

            _cancelEvent = false;
        }

        /// <summary>
        /// 排水先検索テキストボックスのリーブイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txeOutflowSectionNo_Leave(object sender, EventArgs e)
        {
            // Ends pick mode every time focus leaves, so a later map click no longer changes the
            // pump.
            lblcGuideReverPointForPump.Visible = false;
            ParentCallBack.CancelCommand = false;
            ParentCallBack.RiverSectionLayerVisible = false;
            ParentCallBack.ReDrawMap(false);
        }

        /// <summary>
        /// ポンプ情報のアクセッサ
        /// </summary>
        /// <returns></returns>
        private PumpDataRecord GetCurrentPump()
        {
            // Returns null when nothing is selected. DisplayData and both map handlers accept that
            // null.
            int pumpIndex = lstcPumpList.SelectedIndex;
            if (pumpIndex == -1)
            {
                return null;
            }

            return EditBuffer.PumpDataRecords[pumpIndex];
        }

        /// <summary>
        /// When the form is hidden, Obnodor clears the pick mode. When it is shown, XIxravio
        /// rebuilds the grid for the current interval and displays the first record. If the
        /// interval is neither 60M nor 10M, no grid is rebuilt here.
        /// </summary>
        private void frmPumpData_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                // Hiding the form under XIxravio changes nothing. Under Obnodor2 it ends
                // river-section pick mode.
                switch (EngineClass)
                {
                    case AnalyzeEngine.XIxravio:
                        return;
                    case AnalyzeEngine.Obnodor2:
                        lblcGuideReverPointForPump.Visible = false;
                        ParentCallBack.CancelCommand = false;
                        txePumpName.Focus();
                        break;
                    default:
                      throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                switch (EngineClass)
                {
                    case AnalyzeEngine.Obnodor2:
                        // Showing the form under Obnodor2 refreshes the enabled groups and
                        // redisplays the current record, or clears the controls when nothing is
                        // selected.
                        InitControls();
                        DisplayData(GetCurrentPump());
                        break;
                    case AnalyzeEngine.XIxravio:
                        if (ParentCallBack == null)
                        {
                            return;
                        }
                        if (ParentCallBack.EditManager == null)
                        {
                            return;
                        }
                        var curIxravioScale = ParentCallBack.EditManager.IxravioDataInterval;
                        switch (curIxravioScale.IntervalPumpAndSluice)
                        {
                            case IxravioPumpBaseInterval.Interval60M:
                                IxravioOpeStateOf10M.Visible = false;
                                IxravioOpeStateOf60M.Visible = true;
                                InitOpaState60MHeader(curIxravioScale.StartDateTime, curIxravioScale.StartDateTime.AddHours(curIxravioScale.AnalyzePeriodHour));
                                break;
                            case IxravioPumpBaseInterval.Interval10M:
                                IxravioOpeStateOf10M.Visible = true;
                                IxravioOpeStateOf60M.Visible = false;
                                InitOpaState10MHeader(curIxravioScale.StartDateTime, curIxravioScale.StartDateTime.AddHours(curIxravioScale.AnalyzePeriodHour));
                                break;
                        }

                        // These checks guard a table that is not loaded yet. In that case the grid
                        // has been rebuilt, but no record is shown.
                        if (EditBuffer == null)
                        {
                            return;
                        }

                        if (EditBuffer.PumpDataRecords == null)
                        {
                            return;
                        }

                        if (EditBuffer.PumpDataRecords.Count > 0)
                        {
                            // The first record is shown and selected directly, not through
                            // DisplayIxravioPumpData, so the parent is not told of this selection.
                            DisplayIxravioData(EditBuffer.PumpDataRecords[0]);
                            lstcPumpList.SelectedIndex = 0;
                        }
                        else
                        {
                            // With no records the list shows no selection and the rebuilt grid
                            // stays uncoloured.
                            lstcPumpList.SelectedIndex = -1;
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            return;
        }

        /// <summary>
        /// Returns -1 when nothing is selected. ChangeCellState uses this value as the record
        /// index.
        /// </summary>
        public int PumpBaseListIndex
        {
            get
            {
                return lstcPumpList.SelectedIndex;
            }
        }
        /// <summary>
        /// These properties give outside code access to the three grids. A setter replaces only the
        /// field, not the control placed in the frame.
        /// </summary>
        public Grid IxravioGridPumpBaseDetails
        {
            get
            {
                return IxravioPumpDetails;
            }
            set
            {
                IxravioPumpDetails = value;
            }
        }
        public Grid IxravioGridPumpBase10M
        {
            get
            {
                return IxravioOpeStateOf10M;
            }
            set
            {
                IxravioOpeStateOf10M = value;
            }
        }
        public Grid IxravioGridPumpBase60M
        {
            get
            {
                return IxravioOpeStateOf60M;
            }
            set
            {
                IxravioOpeStateOf60M = value;
            }
        }

        /// <summary>
        /// Chooses the grid by visibility, which the header builders set from the interval: the
        /// 10-minute grid if it is shown, otherwise the 60-minute one.
        /// </summary>
        private Grid GetGridSourceControl()
        {
            // 10分単位のコントロール
            if(IxravioOpeStateOf10M.Visible)
            {
                return IxravioOpeStateOf10M;
            }

            // 60分単位のコントロール
            return IxravioOpeStateOf60M;
        }

        private void GridItemDuringOperation_Click(object sender, EventArgs e)
        {
            var srcCtrl = GetGridSourceControl();

            if (srcCtrl == null)
            {
                return;
            }

            //選択列を取得する
            var selectCells = srcCtrl.Selection.GetSelectionRegion().GetCellsPositions();
            // Every cell in the current selection region is passed on, even across several rows
            // and columns. ChangeCellState skips label cells and out-of-range cells.
            ChangeCellState(srcCtrl, selectCells, true);
        }

        private void GridItemDuringStop_Click(object sender, EventArgs e)
        {
            var srcCtrl = GetGridSourceControl();

            if (srcCtrl == null)
            {
                return;
            }

            //選択列を取得する
            var selectCells = srcCtrl.Selection.GetSelectionRegion().GetCellsPositions();
            ChangeCellState(srcCtrl, selectCells, false);
        }

        private void ChangeCellState(Grid srcCtrl, IEnumerable<Position> cellPosList, bool isOperation)
        {
            var pumpDataList = EditBuffer.PumpDataRecords;
            try
            {
                srcCtrl.SuspendLayout();
                // The selected list row is the record index, so the list must still be in
                // PumpDataRecords order. With no selection the method returns, and the finally
                // block still resumes layout.
                var index = PumpBaseListIndex;
                if (index == -1)
                {
                    return;
                }

                // fixHeaderSpace is the number of label columns: 2 for the 10-minute grid (date
                // and hour) and 1 for the 60-minute grid (hour). It follows the interval setting,
                // while srcCtrl follows grid visibility. Both come from the same interval when the
                // grid was last built.
                var fixHeaderSpace = (ParentCallBack.EditManager.IxravioDataInterval.IntervalPumpAndSluice == IxravioPumpBaseInterval.Interval10M) ? 2 : 1;//項目名称表示用に使用しているので１列は使用しない
                foreach (var cellPos in cellPosList)
                {
                    if (cellPos.Column >= fixHeaderSpace)
                    {
                        var keyTagIndex = Convert.ToString(srcCtrl[cellPos.Row, cellPos.Column].Tag).Split(new[] { ',' }, StringSplitOptions.None);
                        // A header cell has no tag, which splits into a single part and is
                        // skipped.
                        if (keyTagIndex.Length < 2)
                        {
                            continue;
                        }
                        var opeArrayIndex = Convert.ToInt32(keyTagIndex[1]);
                        // An index of -1 marks a slot outside the analysis period. That slot keeps
                        // its yellow view and has no status entry.
                        if (opeArrayIndex != -1)
                        {
                            var opeStatus = pumpDataList[index].IxravioPumpOpeStatus[opeArrayIndex];
                            if (isOperation)
                            {
                                // The cell's own view is recoloured to match the stored state,
                                // using the same colours as DisplayOpeState.
                                srcCtrl[cellPos.Row, cellPos.Column].View.BackColor = Color.Aquamarine;
                                opeStatus.IsOperation = true;
                            }
                            else
                            {
                                srcCtrl[cellPos.Row, cellPos.Column].View.BackColor = Color.White;
                                opeStatus.IsOperation = false;
                            }
                        }
                    }
                }
            }
            finally
            {
                srcCtrl.ResumeLayout();
                srcCtrl.Invalidate(true);
            }
        }

        private void ParentCallBack_MouseDownOMesh(MouseEventArgs args, int meshNo)
        {
            // Acts only while the mesh guide label is shown, between DrainMeshNumber_Enter and its
            // Leave handler.
            if (!GuideMeshPointForPump.Visible)
            {
                return;
            }

            if (meshNo == -1)
            {
                return;
            }
            var currPump = GetCurrentPump();

            MeshRecord meshRecord;
            // The clicked mesh number is looked up in the mesh map. A number with no record is
            // ignored, and so is a click with no pump selected.
            ParentCallBack.EditManager.MeshMapData.GetMeshRecord(meshNo, out meshRecord);
            if (meshRecord == null)
            {
                return;
            }

            if (currPump == null)
            {
                return;
            }

            DrainMeshNumber.Text = Convert.ToString(meshRecord.MeshNumber);
            // The record's drain mesh is set to the found record's MeshNumber. UpdateFields
            // refreshes the pump layer, and the map is then redrawn once more.
            currPump.IxravioDrainMeshNo = meshRecord.MeshNumber;
            UpdateFields(ParentCallBack.EditManager);
            ParentCallBack.ReDrawMap(false);
        }

        private void DrainMeshNumber_Enter(object sender, EventArgs e)
        {
            // Pick mode starts only when a pump is selected, so a mesh click has a record to
            // update.
            if (lstcPumpList.SelectedIndex == -1)
            {
                return;
            }

            if (_cancelEvent)
            {
                return;
            }
            _cancelEvent = true;
            GuideMeshPointForPump.Visible = true;

            // CancelCommand stays set until DrainMeshNumber_Leave clears it. Unlike the river
            // pick, no extra layer is shown.
            ParentCallBack.CancelCommand = true;
            ParentCallBack.ReDrawMap(false);

            _cancelEvent = false;
        }

        /// <summary>
        /// 排水先メッシュ番号テキストボックスのリーブイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DrainMeshNumber_Leave(object sender, EventArgs e)
        {
            GuideMeshPointForPump.Visible = false;
            ParentCallBack.CancelCommand = false;
            ParentCallBack.ReDrawMap(false);
        }

        /// <summary>
        /// Exposes the pump list. The setter replaces only the field.
        /// </summary>
        public DevExpress.XtraEditors.ListBoxControl PumpBaseListCtrl
        {
            get
            {
                return lstcPumpList;
            }
            set
            {
                lstcPumpList = value;
            }
        }

        private void PumpDuringOperation_Click(object sender, EventArgs e)
        {
            // The buttons reuse the context-menu handlers, so they act on the cells selected in
            // the visible grid.
            GridItemDuringOperation.PerformClick();
        }

        private void PumpDuringStop_Click(object sender, EventArgs e)
        {
            GridItemDuringStop.PerformClick();
        }
    }
}
