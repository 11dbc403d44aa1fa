/*
 * Shows the duct-line records of the main form's EditManager in a SourceGrid with two header rows,
 * lets the user insert, delete, paste and edit rows, and writes the grid back into the data model
 * when OK is pressed. Grid row r (r ≥ 2) stands for the record at list index r − 2. Row inserts
 * and deletions change EditManager's duct-line list at once, while cell values reach it only
 * through UpdateFields, which rebuilds every record, pairs bottom data by position, sorts by ward
 * then duct-line number and redraws the map layer. Selection is kept in step both ways: focusing a
 * grid row selects its duct on the map, and the map's SelectedDuctline event focuses the matching
 * row. EventStopFlg stops these two paths and grid rebuilds from feeding back into each other, and
 * bottom data is edited in a second form that hides this one until its FormClosed2 event shows it
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevAge.ComponentModel.Converter;
using DevAge.ComponentModel.Validator;
using DevAge.Drawing;
using DevExpress.XtraEditors;
using ObdeLin.Data;
using ObdeLin.Data.Converter;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using Color = System.Drawing.Color;
using SystemColors = System.Drawing.SystemColors;
using Point = SharpMap.Geometries.Point;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// The form keeps no copy of the records: the grid cells and EditManager's lists are the only
    /// state, and columns 1 and 2 (ward number, duct-line number) are the pair used to look a row's
    /// record up in EditManager.
    /// </summary>
    public class frmDuctLineData : frmBaseSuccession
    {
        /// <summary>
        /// Grid-wide controller that refits cells after each finished edit and, when a cell gets
        /// focus, selects that row's duct line on the map through the parent form.
        /// </summary>
        public class DuctRecord_EditEnd : ControllerBase
        {
            /// <summary>
            /// Form whose grid, EventStopFlg and ParentCallBack this controller reads; set once by
            /// the constructor.
            /// </summary>
            private frmDuctLineData myInstance;

            public DuctRecord_EditEnd(frmDuctLineData formObject)
            {
                myInstance = formObject;
            }

            public override void OnEditEnded(CellContext sender, EventArgs e)
            {
                base.OnEditEnded(sender, e);
                // Refitting after every edit lets a longer value widen its column at once.
                myInstance.AutoCellSizeSet();
            }

            public override void OnFocusEntered(CellContext sender, EventArgs e)
            {
                base.OnFocusEntered(sender, e);

                // EventStopFlg is raised while DisplayData rebuilds rows and while a map selection
                // is mirrored into the grid, so focus changes caused by those steps don't send a
                // selection back to the map.
                if (myInstance.EventStopFlg) return;

                int row = sender.Position.Row;
                int col = sender.Position.Column;

                // Columns 1 and 2 hold the ward number and duct-line number; their values are
                // parsed as text, so a row whose key cells aren't whole numbers selects nothing.
                int valD = -1;
                int valE = -1;
                bool vb1 = int.TryParse(myInstance.grdDuctLine[row, 1].Value.ToString(), out valD);
                bool vb2 = int.TryParse(myInstance.grdDuctLine[row, 2].Value.ToString(), out valE);

                if (vb1 && vb2)
                {
                    // While the flag is up, ParentCallBack_SelectedDuctline returns at once, so
                    // any SelectedDuctline raised inside SelectDuctline doesn't move the grid
                    // focus again; the flag is lowered afterwards.
                    myInstance.EventStopFlg = true;

                    DuctLineRecord hitDuct;
                    // When no record with this pair is found and hitDuct stays null, the map
                    // selection is left as it is.
                    myInstance.ParentCallBack.EditManager.DuctLine.GetDuctLineRecord(valD, valE, out hitDuct);
                    if (hitDuct != null)
                    {
                        myInstance.ParentCallBack.SelectDuctline(hitDuct);
                    }
                    myInstance.EventStopFlg = false;
                }
            }


            public override void OnClick(CellContext sender, EventArgs e)
            {
                base.OnClick(sender, e);

            } //eof
        } //eoc

        //Ctrl+V は専用のイベントを後付けで設定する。
        public class DuctRecord_ShortCutPasteEnd : ControllerBase
        {
            /// <summary>
            /// Form whose AutoCellSizeSet runs after a keyboard paste.
            /// </summary>
            private readonly frmDuctLineData myInstance;

            public DuctRecord_ShortCutPasteEnd(frmDuctLineData formObject)
            {
                myInstance = formObject;
            }

            /// <summary>
            /// Reacts to key-up of the two standard paste chords, Ctrl+V and Shift+Insert, so
            /// pasted values also widen their columns; any other key only reaches the base
            /// controller.
            /// </summary>
            public override void OnKeyUp(CellContext sender, KeyEventArgs e)
            {
                base.OnKeyUp(sender, e);
                if( (e.KeyCode == Keys.V && e.Control ) || ( e.KeyCode == Keys.Insert && e.Shift) )
                {
                    myInstance.AutoCellSizeSet();
                }

            }
        }//eoc


        /// <summary>
        /// Grid width: column 0 holds the bottom-data button, columns 1 to 13 hold the record
        /// fields in the order UpdateFields reads them, and the headers are laid out over these 15
        /// columns.
        /// </summary>
        private const int MaxHeaderColCount = 15;

        /// <summary>
        /// Number of fixed header rows. Every data loop starts at this index, and
        /// ActiveRowBeforeInsert relies on grid row r matching list index r − 2 when it inserts
        /// into EditManager.
        /// </summary>
        private const int MaxHeaderRowCount = 2;
        private const int MinCellWidth = 85;

        /// <summary>
        /// Duct-type labels filled by Init; a label's index is its DuctLineType code, so the first
        /// label is code 0 and the second code 1.
        /// </summary>
        private string[] _ductLinetypeArray;
        /// <summary>
        /// Bottom-data editor created once in Init and reused for every row; it reports back
        /// through FormClosed2.
        /// </summary>
        public frmDuctLineBottomData frmDuctBottomEdit;

        /// <summary>
        /// InitializeComponent creates grdDuctLine first; ParentCallBack is assigned before Init
        /// because Init builds the bottom-data form from it, and InitGrid then lays out the header
        /// rows.
        /// </summary>
        public frmDuctLineData(frmMain parentInstance)
        {
            InitializeComponent();

            ParentInstance = parentInstance;
            ParentCallBack = parentInstance;
            // The main form keeps a reference to this handler until ReleaseEvent removes it.
            ParentCallBack.SelectedDuctline += ParentCallBack_SelectedDuctline;
            Init();
            InitGrid();
            // Controllers added to grid.Controller apply to every cell, so focus, edit-end and key
            // events of all rows pass through these two classes.
            grdDuctLine.Controller.AddController(new DuctRecord_EditEnd(this));
            grdDuctLine.Controller.AddController(new DuctRecord_ShortCutPasteEnd(this));
        }

        /// <summary>
        /// Detaches the map-selection handler; returns quietly when ParentCallBack was never set.
        /// </summary>
        public override void ReleaseEvent()
        {
            if (ParentCallBack == null) return;
            ParentCallBack.SelectedDuctline -= ParentCallBack_SelectedDuctline;
        }

        //コントロールHandle
        private void ParentCallBack_SelectedDuctline(Data.DuctLineRecord manhole)
        {
            // A hidden form doesn't follow the map selection.
            if (!Visible) return;
            // Ignores the event while the grid itself is pushing a selection or rebuilding rows,
            // which keeps the two-way sync from looping.
            if (EventStopFlg) return;

            // Raising the flag while focusing the row keeps OnFocusEntered from selecting the same
            // duct on the map again.
            EventStopFlg = true;
            SetGridFocus(manhole);
            EventStopFlg = false;
            // Focus goes back to the map after the grid row is focused, so the map keeps
            // keyboard input.
            ParentCallBack.MapViewObj.Focus();
        }

        /// <summary>
        /// Returns a new two-item array on each call; item order defines the DuctLineType codes
        /// that SetDisplayRowData and UpdateFields translate to and from.
        /// </summary>
        private static string[] GetDownListItem()
        {
            var items = new[]
            {
                "円形",
                "矩形"
            };
            return items;
        }

        /// <summary>
        /// Main form supplying EditManager, AppConfig and the map operations; the constructor sets
        /// it to the same object as ParentInstance.
        /// </summary>
        public frmMain ParentCallBack { get; set; }

        public void SetGridFocus(DuctLineRecord ductline)
        {
            var drainageAreaNumber = ductline.DrainageWardNumber;
            var ductlineNumber = ductline.DuctLineNumber;
            var colFocuse = 1;
            var rowCount = grdDuctLine.RowsCount;

            for (var r = MaxHeaderRowCount; r < rowCount; r++)
            {
                // Convert.ToInt32 turns a null cell value into 0, so an empty key cell only
                // matches a record numbered 0.
                var testDrainageWard = Convert.ToInt32(grdDuctLine[r, 1].Value);
                var testDuctlineNumber = Convert.ToInt32(grdDuctLine[r, 2].Value);
                if (testDrainageWard == drainageAreaNumber && testDuctlineNumber == ductlineNumber)
                {
                    grdDuctLine.Selection.Focus(new Position(r, colFocuse), true);
                    grdDuctLine.ShowCell(new Position(r, colFocuse), true);
                    return;
                }
            }

        }

        /// <summary>
        /// Builds the bottom-data editor with the main form as its owner and fills the duct-type
        /// labels before any row is displayed, since SetDisplayRowData indexes into them.
        /// </summary>
        protected override void Init()
        {
            frmDuctBottomEdit = new frmDuctLineBottomData(ParentCallBack)
            {
                Owner = ParentCallBack
            };
            // FormClosed2 brings this form back after bottom editing; see
            // frmDuctBottomEdit_FormClosed2.
            frmDuctBottomEdit.FormClosed2 += frmDuctBottomEdit_FormClosed2;
            _ductLinetypeArray = GetDownListItem();
            return;
        }

        /// <summary>
        /// Only the header rows are built here; data rows come from DisplayData.
        /// </summary>
        public override void InitGrid()
        {
            InitHeader();
        }

        /// <summary>
        /// Lays out the two header rows. Row 0 cells either span both rows (columns 0–2 and 5–9) or
        /// span two columns (3–4, 10–11, 12–13) whose sub-headers go in row 1; curCol walks across
        /// the columns and skips those already covered by a span. Header texts come from
        /// DuctLineTable.RowHeader1 and RowHeader2 at the same column index.
        /// </summary>
        protected override void InitHeader()
        {
            //SourceGrid とりあえずの概要
            /* SourceGrid にはrowIndex,columnIndex,CelPosition(RC,),範囲座標.. が様々な形式で存在している。 主要CellPositionにはextensionが付与済。
             * 必要な時に気をつけて使用すること。
             * 
             */
            var headerView = new SourceGrid.Cells.Views.Cell
                {
                    ElementsDrawMode = ElementsDrawMode.Align,
                    TextAlignment = ContentAlignment.MiddleCenter,
                    BackColor = SystemColors.Control,
                    ForeColor = Color.Black
                };


            var fixedHeaderView = new SourceGrid.Cells.Views.ColumnHeader
                {
                    ElementsDrawMode = ElementsDrawMode.Align,
                    TextAlignment = ContentAlignment.MiddleCenter,
                    ForeColor = Color.Black
                };
            //Grid Referense - Cell base!
            var curCol = 0;
            var curRow = 0;
            // Header row=0 , header Column=0,1 

            //Gridが使用しているセル数
            grdDuctLine.Rows.Clear();
            // Removing all rows first lets the layout be rebuilt without stacking header rows; the
            // two rows exist before any header cell is assigned, and FixedRows keeps them in view
            // while scrolling.
            grdDuctLine.ColumnsCount = MaxHeaderColCount;
            grdDuctLine.FixedRows = MaxHeaderRowCount;
            grdDuctLine.Rows.InsertRange(0, MaxHeaderRowCount);


            /* '目的' 2段ヘッダをつくる
             * 汎用性高いように作ってはある。
             * DuctLineTable クラスへの参照記述になったので、色々やりやすくなった。
             */

            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[0]);
            // Spans rows 0 and 1, so row 1 of this column is never assigned; resizing is switched
            // off for each header cell.
            grdDuctLine[curRow, curCol].RowSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            var colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;
            curCol++;


            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[1]);
            grdDuctLine[curRow, curCol].RowSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;
            curCol++;

            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[2]);
            grdDuctLine[curRow, curCol].RowSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;
            curCol++;

            //Merged Column Tx
            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[3]);
            // Overlapping cells must be allowed for spans to draw; this span covers columns 3 and
            // 4, so the next top-level header goes in column 5.
            grdDuctLine[curRow, curCol].Grid.AllowOverlappingCells = true;
            grdDuctLine[curRow, curCol].ColumnSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;

            curCol++; //以降4
            curCol++; //5 dummy

            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[5]);
            grdDuctLine[curRow, curCol].RowSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;
            curCol++;

            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[6]);
            grdDuctLine[curRow, curCol].RowSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;
            curCol++;

            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[7]);
            grdDuctLine[curRow, curCol].RowSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;
            curCol++;

            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[8]);
            grdDuctLine[curRow, curCol].RowSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;
            curCol++;

            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[9]);
            grdDuctLine[curRow, curCol].RowSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;
            curCol++;

            //Merged Column Tx
            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[10]);
            grdDuctLine[curRow, curCol].Grid.AllowOverlappingCells = true;
            grdDuctLine[curRow, curCol].ColumnSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;
            // The span covers columns 10 and 11, so two steps bring the cursor to column 12.
            curCol++;
            curCol++;

            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader1[12]);
            grdDuctLine[curRow, curCol].Grid.AllowOverlappingCells = true;
            grdDuctLine[curRow, curCol].ColumnSpan = 2;
            grdDuctLine[curRow, curCol].View = headerView;
            colheader = (Header) grdDuctLine[curRow, curCol];
            colheader.ResizeEnabled = false;


            // Second header row: columns 0–2 are covered by row spans from row 0, so the cursor
            // skips straight to column 3.
            curCol = 0;
            curRow++;
            

            /* 以下Header 2ndrow */
            curCol++;
            curCol++;
            curCol++;


            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader2[3]);
            grdDuctLine[curRow, curCol].View = headerView;
            curCol++;
            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader2[4]);
            grdDuctLine[curRow, curCol].View = headerView;
            // After the column 4 sub-header, six steps move the cursor past the row-spanned
            // columns 5–9 to column 10.
            curCol++;
            curCol++;

            curCol++;
            curCol++;
            curCol++;
            curCol++;

            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader2[10]);
            grdDuctLine[curRow, curCol].View = headerView;
            curCol++;
            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader2[11]);
            grdDuctLine[curRow, curCol].View = headerView;
            curCol++;

            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader2[12]);
            grdDuctLine[curRow, curCol].View = headerView;
            curCol++;
            grdDuctLine[curRow, curCol] = new Header(DuctLineTable.RowHeader2[13]);
            grdDuctLine[curRow, curCol].View = headerView;
            curCol++;

            // With Default auto-size mode on each column, AutoSizeCells fits widths to the header
            // text; DisplayData and AutoCellSizeSet later refit them to the data.
            for (var i = 0; i < grdDuctLine.ColumnsCount; i++)
            {
                grdDuctLine.Columns[i].AutoSizeMode = SourceGrid.AutoSizeMode.Default;
            }
            grdDuctLine.AutoSizeCells();
            return;

        }

        /// <summary>
        /// Accepts any grid state; bad values come to light inside UpdateFields, where only
        /// ArgumentOutOfRangeException becomes a failed result.
        /// </summary>
        protected override bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Refits all cells to their contents with layout suspended; the finally block resumes
        /// layout even when AutoSizeCells throws. Called after edits, keyboard pastes and the
        /// closing of the bottom-data editor.
        /// </summary>
        public void AutoCellSizeSet()
        {
            try
            {
                grdDuctLine.SuspendLayout();
                grdDuctLine.AutoSizeCells();
            }
            finally
            {
                grdDuctLine.ResumeLayout();
            }
        }

        /// <summary>
        /// Rebuilds EditManager's duct-line and bottom-data lists from the grid: each data row
        /// becomes a new DuctLineRecord, its end positions come from the manhole table, bottom data
        /// is taken from the old list by row position, and the result is sorted by ward then
        /// duct-line number before the map layer is rebuilt. Both lists are snapshotted first and
        /// put back in the finally block if the rebuild doesn't reach its end.
        /// </summary>
        protected override MethodResult UpdateFields(DataManager dataRootClass)
        {
            var retVal = new MethodResult();

            var colIndex = 0;
            var value = 0;
            var myBottomDataCountIndex = -1; //Linqによって並び替えるとBottomDataの並びとずれてしまうので

            var rowCount = grdDuctLine.RowsCount;

            var myAllbottomData = new List<DuctLineBottomDataRecord>();

            var dValue = 0.0;

            var tmpDLT = new DuctLineTable();
            List<DuctLineRecord> savedDuctRecords = null;
            List<DuctLineBottomDataRecord> savedBottomRecords = null;
            var isRebuilt = false;

            try
            {
                // Old bottom data, read before anything is cleared; entry i is paired with data
                // row i below.
                myAllbottomData = dataRootClass.DuctLine.ToDuctLineBottomDataArray();

                //リストの参照を維持してクリア
                var myComputingFields = dataRootClass.DuctLine;
                // Snapshots taken before Clear; they are what the finally block restores on
                // failure.
                savedDuctRecords = myComputingFields.DuctLineRecords.ToList();
                savedBottomRecords = dataRootClass.DuctLineBottomData.DuctLineBottomRecords.ToList();
                myComputingFields.DuctLineRecords.Clear();

                DuctLineBottomDataTable bottomZone = dataRootClass.DuctLineBottomData;
                bottomZone.DuctLineBottomRecords.Clear();

                // Columns are read in the fixed order 1–13 that SetDisplayRowData writes; colIndex
                // is stepped before each read.
                for (var r = MaxHeaderRowCount; r < rowCount; r++)
                {
                    colIndex = 0;
                    var newDuctLine = new DuctLineRecord();

                    colIndex++;
                    // A null cell value converts to 0 here, and to 0.0 in the double reads below.
                    value = Convert.ToInt32(grdDuctLine[r, colIndex].Value);
                    newDuctLine.DrainageWardNumber = value;

                    colIndex++;
                    value = Convert.ToInt32(grdDuctLine[r, colIndex].Value);
                    newDuctLine.DuctLineNumber = value;

                    colIndex++;
                    value = Convert.ToInt32(grdDuctLine[r, colIndex].Value);
                    newDuctLine.UpManHoleNumber = value;

                    colIndex++;
                    value = Convert.ToInt32(grdDuctLine[r, colIndex].Value);
                    newDuctLine.BottomManHoleNumber = value;

                    colIndex++;
                    var strValue = Convert.ToString(grdDuctLine[r, colIndex].Value);
                    // Text equal to the first duct-type label gives type 0; any other text, an
                    // empty cell included, gives type 1.
                    if (strValue == _ductLinetypeArray[0])
                        newDuctLine.DuctLineType = 0 ;
                    else
                        newDuctLine.DuctLineType = 1 ;


                    colIndex++;
                    dValue = Convert.ToDouble(grdDuctLine[r, colIndex].Value);
                    newDuctLine.DuctLineLength = dValue;

                    colIndex++;
                    dValue = Convert.ToDouble(grdDuctLine[r, colIndex].Value);
                    newDuctLine.DuctLineWidth = dValue;

                    colIndex++;
                    dValue = Convert.ToDouble(grdDuctLine[r, colIndex].Value);
                    newDuctLine.DuctLineHeight = dValue;

                    colIndex++;
                    dValue = Convert.ToDouble(grdDuctLine[r, colIndex].Value);
                    newDuctLine.RoughDegreeCoefficient = dValue;

                    colIndex++;
                    dValue = Convert.ToDouble(grdDuctLine[r, colIndex].Value);
                    newDuctLine.UpPipeBottomHeight = dValue;

                    colIndex++;
                    dValue = Convert.ToDouble(grdDuctLine[r, colIndex].Value);
                    newDuctLine.DownPipeBottomHeight = dValue;

                    colIndex++;
                    dValue = Convert.ToDouble(grdDuctLine[r, colIndex].Value);
                    newDuctLine.ArmRiverDamHeight = dValue;

                    colIndex++;
                    dValue = Convert.ToDouble(grdDuctLine[r, colIndex].Value);
                    newDuctLine.ArmRiverDamWidth = dValue;

                    colIndex++;

                    //管渠起終点位置を再設定
                    var tmpManHole = new ManHoleRecord();
                    // Both manholes are looked up within the row's ward; when one isn't found,
                    // that end position keeps the new record's default.
                    var IsExists = dataRootClass.ManHoleData.GetManholeRecord(newDuctLine.DrainageWardNumber,
                        newDuctLine.UpManHoleNumber, out tmpManHole);
                    if (IsExists)
                    {
                        newDuctLine.UpperDuctPos = new Point(tmpManHole.ManHoleLocationX, tmpManHole.ManHoleLocationY) ;
                    }
                    IsExists = dataRootClass.ManHoleData.GetManholeRecord(newDuctLine.DrainageWardNumber,
                        newDuctLine.BottomManHoleNumber, out tmpManHole);
                    if (IsExists)
                    {
                        newDuctLine.BottomDuctPos = new Point(tmpManHole.ManHoleLocationX, tmpManHole.ManHoleLocationY);
                    }

                    // Position of this row among data rows: grid row 2 uses myAllbottomData[0],
                    // row 3 uses [1], and so on. When the grid has more data rows than that list,
                    // the indexer throws ArgumentOutOfRangeException, which the catch turns into a
                    // failed result.
                    myBottomDataCountIndex++;


                    //2012.6.xx　管渠底面高さデータは一度にまとめて作る
                    newDuctLine.DuctLineBottom = new DuctLineBottomDataRecord();


                    DuctLineBottomDataRecord  srcBottom = myAllbottomData[myBottomDataCountIndex];
                    newDuctLine.DuctLineBottom.InputWaterLevelClass = srcBottom.InputWaterLevelClass;
                    newDuctLine.DuctLineBottom.BottomEndDuctLineNumber = srcBottom.BottomEndDuctLineNumber;
                    newDuctLine.DuctLineBottom.DataCount = srcBottom.DataCount;
                    // The ward number comes from the edited row rather than the old bottom entry,
                    // so a changed ward carries into the bottom data; the other fields come from
                    // the old entry.
                    newDuctLine.DuctLineBottom.DrainageWardNumber = newDuctLine.DrainageWardNumber;
                    newDuctLine.DuctLineBottom.IsUsedFlg = srcBottom.IsUsedFlg;
                    newDuctLine.DuctLineBottom.TimeDistance = srcBottom.TimeDistance;


                    newDuctLine.DuctLineBottom.OutflowRiverSection = srcBottom.OutflowRiverSection;
                    newDuctLine.DuctLineBottom.OutflowRiverSectionID = srcBottom.OutflowRiverSectionID;
                    // Items of the old water-level list are appended one by one to the new
                    // record's list.
                    foreach (var srdWaterBottom in srcBottom.WaterLevelData)
                    {
                        newDuctLine.DuctLineBottom.WaterLevelData.Add(srdWaterBottom);
                    }

                    tmpDLT.DuctLineRecords.Add(newDuctLine); //すでにgridは参照が取れない。 またdesignerControlの削除継承でgridと依存してはいけないので。
                    // Bottom records go into the table in grid order, before sorting.
                    bottomZone.DuctLineBottomRecords.Add(newDuctLine.DuctLineBottom);
                    // datacount/totalTime は、当然 editor pane によるデータ置換があるので dataUpdate時に取りなおす
                    //そのため、これを先行して取っても意味はない
                }
                //並び順を参照して修正。
                var myOrdered = from record in tmpDLT.DuctLineRecords
                                orderby record.DrainageWardNumber, record.DuctLineNumber
                                select record;


                // Sorting only after all rows are read keeps the positional pairing above aligned
                // with the grid; rows keyed (2,1) then (1,3) are stored as (1,3), (2,1).
                var orderedRecords = myOrdered.ToList();

                // The sorted list is deep-cloned through GlobalMethod, and the clone replaces
                // DuctLineRecords outright.
                object cloneObject = GlobalMethod.DeepClone(orderedRecords);
                myComputingFields.DuctLineRecords = (List<DuctLineRecord>)cloneObject;

                //異常値は分かっているので貼り付け出来ているが Update中にExceptionが発生するので、以下
                var MHData = dataRootClass.ManHoleData;
                // The consistency check runs against the manhole table once the new list is in
                // place; MakeDuctLineLayer then gets a zero point and empty manhole records, as in
                // SyncDeletedRows and the import path.
                dataRootClass.DuctLine.ConsistencyCheck(ref MHData);

                var myRecord = new ManHoleRecord();
                var myPoint = new Point(0, 0);

                ParentCallBack.ClearSelectedLayer(false);
                ParentCallBack.MakeDuctLineLayer(myPoint, myPoint, myRecord, myRecord, false);

                ParentCallBack.ReDrawMap(false);
                // Set only after the map is redrawn; any exception before this point leaves it
                // false, so the finally block restores the snapshots.
                isRebuilt = true;
                retVal.IsSuccess = true;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only an out-of-range index becomes a failed result; any other exception still
                // passes through the finally restore and then propagates to the caller.
                retVal.IsSuccess = false;
            }
            finally
            {
                // Restores by clearing and refilling the lists in place. Null snapshots mean the
                // failure came before anything was cleared, so there is nothing to put back.
                if (!isRebuilt && savedDuctRecords != null && savedBottomRecords != null)
                {
                    dataRootClass.DuctLine.DuctLineRecords.Clear();
                    foreach (var savedDuct in savedDuctRecords)
                        dataRootClass.DuctLine.DuctLineRecords.Add(savedDuct);
                    dataRootClass.DuctLineBottomData.DuctLineBottomRecords.Clear();
                    foreach (var savedBottom in savedBottomRecords)
                        dataRootClass.DuctLineBottomData.DuctLineBottomRecords.Add(savedBottom);
                }
            }

            return retVal;
        }




        /// <summary>
        /// Rebuilds all data rows from the model: removes old data rows, inserts one row per
        /// record, fills each through SetDisplayRowData with its bottom-data button, and paints
        /// rows whose ErrorFlag is set red across columns 1–13. EventStopFlg stays up for the whole
        /// rebuild and is lowered in finally, also on the early return for an empty list.
        /// </summary>
        public override void DisplayData(DataManager dataRootClass)
        {
            try
            {
                var computingFields = dataRootClass.DuctLine;

                //GridDraw以外でのイベントは回避
                EventStopFlg = true;

                // Header rows stay; only rows from index 2 on are removed.
                var rowcount = grdDuctLine.RowsCount - MaxHeaderRowCount;
                if (rowcount > 0)
                {
                    grdDuctLine.Rows.RemoveRange(MaxHeaderRowCount, grdDuctLine.RowsCount - MaxHeaderRowCount);
                }

                // With no records the grid keeps only its headers; the finally block still lowers
                // the flag.
                if (computingFields.DuctLineRecords.Count == 0) return;

                grdDuctLine.Rows.InsertRange(MaxHeaderRowCount, computingFields.DuctLineRecords.Count);


                #region GridMap_
                //GridMapping
                var intEdit = new TextBoxNumeric(typeof (int))
                    {
                        TypeConverter = new NumberTypeConverter(typeof (int), "#####0"),
                        EnableEdit = true,
                    };
                var stNumEdit = new SourceGrid.Cells.Editors.TextBox(typeof (string));
                stNumEdit.EnableEdit = true;

                var dblEdit = new TextBoxNumeric(typeof(double))
                {
                    TypeConverter = new NumberTypeConverter(typeof(double), "###0.000"),
                    EnableEdit = true
                };



                var numView = new SourceGrid.Cells.Views.Cell
                    {
                        ElementsDrawMode = ElementsDrawMode.Align,
                        TextAlignment = ContentAlignment.MiddleRight,
                        BackColor = SystemColors.Window,
                        ForeColor = Color.Black
                    };


                var errView = new SourceGrid.Cells.Views.Cell
                    {
                        ElementsDrawMode = ElementsDrawMode.Align,
                        TextAlignment = ContentAlignment.MiddleRight,
                        BackColor = Color.Red,
                    };

                var FixCellEditing = new FixedCellEditing();

                var curRow = MaxHeaderRowCount;
                // Exclusive bound: the red view goes on columns 1 to 13 and leaves the button
                // column as it is.
                var MaxCol = 14;

                foreach (var row in computingFields.DuctLineRecords)
                {
                    SetDisplayRowData(row, curRow,true);
                    //NGなデータは色付けする。
                    if (row.ErrorFlag)
                    {
                        for (var c = 1; c < MaxCol; c++)
                            grdDuctLine[curRow, c].View = errView;
                    }
                    curRow++;
                }

                #endregion GridMap_

                // Widths are refitted once after all rows are filled.
                grdDuctLine.AutoSizeCells();
            }

            finally
            {
                grdDuctLine.ResumeLayout();
                EventStopFlg = false;
            }
        }

        /// <summary>
        /// Overload that always builds the bottom-data button in column 0.
        /// </summary>
        private void SetDisplayRowData(DuctLineRecord item, int setRowIndex)
        {
            SetDisplayRowData(item, setRowIndex, true);
        }


        /// <summary>
        /// Writes one record into grid row setRowIndex, creating a new cell with editor and view
        /// for each column in the order UpdateFields reads back. With useDuctBottomFlg false,
        /// column 0 is left empty; ActiveRowBeforeInsert uses this for new rows, which get their
        /// button only at the next DisplayData.
        /// </summary>
        private void SetDisplayRowData(DuctLineRecord item,int setRowIndex, bool useDuctBottomFlg)
        {
            var colIndex = 0;
            var rowIndex = setRowIndex;

            var intEdit = new TextBoxNumeric(typeof(int))
            {
                TypeConverter = new NumberTypeConverter(typeof(int), "#####0"),
                EnableEdit = true,
            };

            var stNumEdit = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            stNumEdit.EnableEdit = true;

            var dblEdit = new TextBoxNumeric(typeof(double))
            {
                TypeConverter = new NumberTypeConverter(typeof(double), "###0.000"),
                EnableEdit = true
            };


            var numView = new SourceGrid.Cells.Views.Cell
            {
                ElementsDrawMode = ElementsDrawMode.Align,
                TextAlignment = ContentAlignment.MiddleRight,
                BackColor = SystemColors.Window,
                ForeColor = Color.Black
            };

            var errView = new SourceGrid.Cells.Views.Cell
            {
                ElementsDrawMode = ElementsDrawMode.Align,
                TextAlignment = ContentAlignment.MiddleRight,
                BackColor = Color.Red,
            };

            var FixCellEditing = new FixedCellEditing();
            // The button controller is attached only when the flag is set; its Executed event
            // opens the bottom-data editor for the active row.
            var ductbottomreader = new SourceGrid.Cells.Controllers.Button();
            grdDuctLine[rowIndex, colIndex] = new SourceGrid.Cells.Button("");
            if (useDuctBottomFlg)
            {
                var lblEditDuctBottom="";
                ductbottomreader.Executed += editDuctBottom_Click;
                grdDuctLine[rowIndex, colIndex].Controller.AddController(ductbottomreader);
                // "●" marks a record whose bottom data is in use; frmDuctBottomEdit_FormClosed2
                // refreshes the same marker after editing.
                if (item.DuctLineBottom.IsUsedFlg)
                {
                    lblEditDuctBottom = "●";
                }
                else
                {
                    lblEditDuctBottom = "";
                }
                grdDuctLine[rowIndex, colIndex].Value = lblEditDuctBottom;
                grdDuctLine[rowIndex, colIndex].View.TextAlignment = ContentAlignment.MiddleCenter;
            }
            else
            {
                grdDuctLine[rowIndex, colIndex] = null;
            }
            
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.DrainageWardNumber, typeof(int));
            grdDuctLine[rowIndex, colIndex].Editor = intEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            // Only column 1 gets these extra controllers; the other columns rely on the grid-wide
            // ones.
            grdDuctLine[rowIndex, colIndex].AddController(FixCellEditing);
            grdDuctLine[rowIndex, colIndex].AddController(MouseSelection.Default);
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.DuctLineNumber, typeof(int));
            grdDuctLine[rowIndex, colIndex].Editor = intEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.UpManHoleNumber, typeof (int));
            grdDuctLine[rowIndex, colIndex].Editor = intEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.BottomManHoleNumber, typeof(int));
            grdDuctLine[rowIndex, colIndex].Editor = intEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            colIndex++;

            // Drop-down-list style means edits through this editor always yield one of the two
            // labels.
            var cb = new SourceGrid.Cells.Editors.ComboBox(typeof(string), GetDownListItem(), true);
            cb.Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            var lblDuctType = item.DuctLineType;
            // A type code past the last label is shown as the last one: code 5 with two labels
            // shows label 1, and saving then writes code 1.
            if (lblDuctType >= _ductLinetypeArray.Length)
            {
                lblDuctType = _ductLinetypeArray.Length - 1;
            }

            grdDuctLine[rowIndex, colIndex] = new Cell(_ductLinetypeArray[lblDuctType]);
            grdDuctLine[rowIndex, colIndex].Editor = cb;
            grdDuctLine[rowIndex, colIndex].View = numView;

            grdDuctLine[rowIndex, colIndex].Value = _ductLinetypeArray[lblDuctType];

            colIndex++;

            // Double columns use the ###0.000 format, so 12.5 is shown as 12.500.
            grdDuctLine[rowIndex, colIndex] = new Cell(item.DuctLineLength, typeof(double));
            grdDuctLine[rowIndex, colIndex].Editor = dblEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.DuctLineWidth, typeof(double));
            grdDuctLine[rowIndex, colIndex].Editor = dblEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.DuctLineHeight, typeof(double));
            grdDuctLine[rowIndex, colIndex].Editor = dblEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.RoughDegreeCoefficient, typeof(double));
            grdDuctLine[rowIndex, colIndex].Editor = dblEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.UpPipeBottomHeight, typeof(double));
            grdDuctLine[rowIndex, colIndex].Editor = dblEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.DownPipeBottomHeight, typeof(double));
            grdDuctLine[rowIndex, colIndex].Editor = dblEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.ArmRiverDamHeight, typeof(double));
            grdDuctLine[rowIndex, colIndex].Editor = dblEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
            colIndex++;

            grdDuctLine[rowIndex, colIndex] = new Cell(item.ArmRiverDamWidth, typeof(double));
            grdDuctLine[rowIndex, colIndex].Editor = dblEdit;
            grdDuctLine[rowIndex, colIndex].View = numView;
        }

        #region MenuItemEvent
        // List box selection復元テスト
        private void GridSelectALL(Grid gridObj, int rowHeaderCount)
        {
            // Selects from the first data row to the last row and from column 1 to ColumnsCount −
            // 2 (13 with 15 columns), so the button column stays out of the selection.
            var AllVisibleCells = new Range(rowHeaderCount, 1, gridObj.RowsCount - 1, gridObj.ColumnsCount - 2);
            gridObj.Selection.SelectRange(AllVisibleCells, true);
        }

        /// <summary>
        /// Removes the selected grid rows only; EditManager is brought in line afterwards by
        /// SyncDeletedRows. Exactly one selection region is accepted.
        /// </summary>
        public void ActiveRowRemove()
        {
            //2012.2.xx 削除はすべてこちらに集約

            var SelectRegion = grdDuctLine.Selection.GetSelectionRegion();
            if (SelectRegion.Count > 1)
            {
                MessageBox.Show("削除範囲は複数選択できません。", "行削除", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (SelectRegion.Count == 0)
            {
                MessageBox.Show("削除範囲が未選択です。", "行削除", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }


            //始点 終点 を調べる
            var regionStart = SelectRegion[0].Start.Row;
            var regionEnd = SelectRegion[0].End.Row;
            // The row range is inclusive, so a region from row 4 to row 6 removes 3 rows starting
            // at row 4.
            var removecount = Math.Abs(regionEnd - regionStart)+1;
            try
            {
                grdDuctLine.SuspendLayout();
                // Layout is suspended during removal and resumed in finally even if removal
                // throws.
                grdDuctLine.Rows.RemoveRange(regionStart,removecount);
            }
            finally
            {
                grdDuctLine.ResumeLayout();
            }
        }

        /// <summary>
        /// Grid上で削除された行を MyCallBackのを同期する
        /// </summary>
        private void SyncDeletedRows()
        {
            //記憶しているList<>　に対し、通信画面のGridにだけ存在しているデータを検出し削除。
            //削除後に参照への排他処理してて呼び出し元も Update するようにしておく。
            //ManHole系もここで一緒にやっちゃいます。


            var deleteTargetRecords = new List<DuctLineRecord>();
            // Grid rows already claimed by a record; with duplicate keys each row can vouch for
            // only one record. Two records keyed (1,5) and one remaining row (1,5): the first
            // record keeps the row and the second is deleted.
            var matchedRows = new HashSet<int>();
            //本当は String(整列番号）指定を使いたいが　TableClass の管轄にして煩雑化するよりここで比較する
            foreach (var currentData in ParentCallBack.EditManager.DuctLine.DuctLineRecords)
            {
                var IsExists = false;
                for (var r = MaxHeaderRowCount; r < grdDuctLine.RowsCount; r++)
                {
                    var tstHouseIndex = Convert.ToInt32(grdDuctLine[r, 1].Value);
                    var tstAxisIndex = Convert.ToInt32(grdDuctLine[r, 2].Value);
                    if (currentData.DrainageWardNumber == tstHouseIndex && currentData.DuctLineNumber == tstAxisIndex && !matchedRows.Contains(r))
                    {
                        matchedRows.Add(r);
                        IsExists = true;
                        break;
                    }
                }
                // Records with no unclaimed matching row are gathered first and removed after the
                // loop, because removing from a List while a foreach walks it throws
                // InvalidOperationException.
                if (!IsExists)
                {
                    deleteTargetRecords.Add(currentData);
                }
            }
            foreach (var oldRecord in deleteTargetRecords)
            {
                ParentCallBack.EditManager.DuctLine.DuctLineRecords.Remove(oldRecord);
            }

            var manHoleData = ParentCallBack.EditManager.ManHoleData;
            // The consistency check and map-layer rebuild run on every call, even when nothing was
            // removed.
            ParentCallBack.EditManager.DuctLine.ConsistencyCheck(ref manHoleData);
            var myRecord = new ManHoleRecord() ;
            var myPoint = new Point( 0, 0);
            ParentCallBack.ClearSelectedLayer(false);
            ParentCallBack.MakeDuctLineLayer(myPoint, myPoint, myRecord, myRecord, false);
            ParentCallBack.ReDrawMap(false);
            return;
        }

        //指定した位置に行を挿入
        public void ActiveRowBeforeInsert(Boolean isInsertUpper, bool fromClipBoard)
        {
            //2012.2.xx 挿入はすべてこちらに集約
            var InserRow = 0;
            // Number of rows to insert, read from the spin editor; text that doesn't parse as an
            // int ends the call without a message.
            var vb = int.TryParse(speInserRowCount.Text, out InserRow);
            if (!vb)
            {
                return;
            }

            // Capacity check against the model count: 98 records plus 3 new rows exceed a maximum
            // of 100, so nothing is inserted. The maximum is shown with format ##00, at least two
            // digits.
            if (ParentCallBack.EditManager.DuctLine.DuctLineRecords.Count + InserRow >
                ParentCallBack.AppConfig.MaxDuctLineCount)
            {
                MessageBox.Show("管路は最大" + ParentCallBack.AppConfig.MaxDuctLineCount.ToString("##00") + " までです");
                return;
            }
            var SelectRegion = grdDuctLine.Selection.GetSelectionRegion();

            // A selection is required only when data rows exist; an empty grid inserts at the
            // first data row.
            if (SelectRegion.Count == 0 && grdDuctLine.RowsCount - MaxHeaderRowCount > 0)
            {
                MessageBox.Show("挿入位置が未選択です。", "行挿入", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            int regionStart;
            if (SelectRegion.Count > 0)
                regionStart = SelectRegion[0].Start.Row;
            else
                regionStart = MaxHeaderRowCount;

            int InsertPos //0始まり LineIndex 値を引数に取る
                ;
            // An empty grid inserts at row 2; otherwise at the selected start row, refused when
            // that is a header row, plus one when inserting below. With row 5 selected, above
            // inserts at 5 and below at 6.
            if (grdDuctLine.RowsCount <= MaxHeaderRowCount)
            {
                InsertPos = MaxHeaderRowCount; //最初の行だよ　　<-追加するとき
            }
            else
            {
                //⇧させたいとき => 同一行
                if (regionStart < MaxHeaderRowCount)
                    return; //最初のLineIndex 範囲開始点未満 拒否
                InsertPos = regionStart;
                //⇩させたいとき => 次の行
                if (!isInsertUpper) InsertPos++;
            }

            grdDuctLine.Rows.InsertRange(InsertPos, InserRow);

            ////2012.1.xx Gridが行集約機会 = 追加記憶でも行う。
            var newRecords = new List<DuctLineRecord>();
            // New records carry -1 as ward and manhole numbers, their duct-line number keeps its
            // default, and they are shown without a bottom-data button.
            for (var r = 0; r < InserRow; r++)
            {
                var newMan = new DuctLineRecord();
                newMan.DrainageWardNumber = -1;
                newMan.UpManHoleNumber = -1;
                newMan.BottomManHoleNumber = -1;
                newRecords.Add(newMan);
                SetDisplayRowData(newMan, InsertPos + r,false);
            }

            if (newRecords.Count > 0)
            {
                // Grid row InsertPos matches list index InsertPos − 2, keeping grid and
                // EditManager aligned; row 6 becomes index 4.
                var startI = InsertPos - MaxHeaderRowCount; //ヘッダ補正
                ParentCallBack.EditManager.DuctLine.DuctLineRecords.InsertRange(startI, newRecords);
            }
        }

        /// <summary>
        /// Recomputes the length column (6) of each data row from the positions of its up and
        /// bottom manholes, looked up in EditManager within the row's ward. Only grid cells change;
        /// the model takes the values when OK runs UpdateFields.
        /// </summary>
        private void UpdateDuctLength()
        {
            var rowEnd = grdDuctLine.RowsCount - MaxHeaderRowCount;
            for (var i = 0; i < rowEnd; i++)
            {
                var rowIndex = i + MaxHeaderRowCount;
                var areaNumber = Convert.ToInt32(grdDuctLine[rowIndex, 1].Value);
                var upManNumber = Convert.ToInt32(grdDuctLine[rowIndex, 3].Value);
                var donwManNumber = Convert.ToInt32(grdDuctLine[rowIndex, 4].Value);

                ManHoleRecord upMan, downMan;
                var upExists = ParentCallBack.EditManager.ManHoleData.GetManholeRecord(areaNumber, upManNumber, out upMan);
                var downExists = ParentCallBack.EditManager.ManHoleData.GetManholeRecord(areaNumber, donwManNumber, out downMan);
                // Rows where either manhole is missing keep their current length.
                if (upExists & downExists)
                {
                    var upPoint = new Point(upMan.ManHoleLocationX, upMan.ManHoleLocationY);
                    var downPoint = new Point(downMan.ManHoleLocationX, downMan.ManHoleLocationY);

                    var dist = upPoint.Distance(downPoint);
                    // Rounded to three decimals, midpoint away from zero; manholes at (0,0) and
                    // (3,4) give 5.
                    dist = Math.Round(dist, 3, MidpointRounding.AwayFromZero);
                    grdDuctLine[rowIndex, 6].Value = dist;
                }
            }
        }
        #endregion
        #region Events

        private void frmDuctLineData_Load(object sender, EventArgs e)
        {
        }

        #region MenuItemSelectedEvent
        private void tsmiEdit_AllSelect_Click(object sender, EventArgs e)
        {
            GridSelectALL(grdDuctLine, MaxHeaderRowCount);
        }
        private void tsmiEdit_UnAllSelect_Click(object sender, EventArgs e)
        {
            GridUnSelectALL(grdDuctLine, MaxHeaderRowCount);
            return;
        }

        private void tsmiEdit_Copy_Click(object sender, EventArgs e)
        {
            CopyGridToClipBoard(grdDuctLine);
            return;
        }

        private void tsmiEdit_Paste_Click(object sender, EventArgs e)
        {
            PasteClipBoardToGrid(grdDuctLine);
            return;
        }
        #endregion

        /// <summary>
        /// Keys are read from the row at the grid's active position and its record is looked up in
        /// EditManager; the bottom record is stamped with those keys, handed to the bottom-data
        /// editor, and this form hides until FormClosed2 shows it again.
        /// </summary>
        private void editDuctBottom_Click(object sender, EventArgs e)
        {
            var celCtx = (CellContext)sender;
            var currentSelectRow = grdDuctLine.Selection.ActivePosition.Row;
            var drainageID = Convert.ToInt32(grdDuctLine[currentSelectRow, 1].Value);
            var ductLineNumber = Convert.ToInt32(grdDuctLine[currentSelectRow, 2].Value);

            DuctLineRecord tstRecord;
            var blHit = ParentCallBack.EditManager.DuctLine.GetDuctLineRecord(drainageID, ductLineNumber,out tstRecord);
            if (!blHit)
            {
                MessageBox.Show("管路データが取得できません。", "管路取得エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Stamping the keys makes the editor work on a bottom record keyed like the row it was
            // opened from.
            tstRecord.DuctLineBottom.DrainageWardNumber = drainageID;
            tstRecord.DuctLineBottom.BottomEndDuctLineNumber = ductLineNumber;
            frmDuctBottomEdit.DisplayData(tstRecord.DuctLineBottom);
            frmDuctBottomEdit.Show();
            Hide();
        }

        /// <summary>
        /// Runs when the bottom-data editor closes: re-reads the active row's record, refreshes its
        /// "●" marker in column 0, refits cells and brings this form back.
        /// </summary>
        private void frmDuctBottomEdit_FormClosed2(object sender, EventArgs e)
        {
            var currentSelectRow = grdDuctLine.Selection.ActivePosition.Row;
            var drainageID = Convert.ToInt32(grdDuctLine[currentSelectRow, 1].Value);
            var ductLineNumber = Convert.ToInt32(grdDuctLine[currentSelectRow, 2].Value);

            DuctLineRecord tstRecord;
            var blHit = ParentCallBack.EditManager.DuctLine.GetDuctLineRecord(drainageID, ductLineNumber, out tstRecord);
            if (!blHit)
            {
                MessageBox.Show("管路データが取得できません。", "管路取得エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string lblEditDuctBottom;
            if (tstRecord.DuctLineBottom.IsUsedFlg)
            {
                lblEditDuctBottom = "●";
            }
            else
            {
                lblEditDuctBottom = "";
            }
            grdDuctLine[currentSelectRow, 0].Value = lblEditDuctBottom;

            AutoCellSizeSet();
            Activate();
            Show();
        }

        /// <summary>
        /// Refused while EventStopFlg is up. On success the grid is rebuilt from the sorted model,
        /// so row order and red marking come from the saved records, then the form hides; on
        /// failure UpdateFields has restored the model and the grid keeps the user's edits.
        /// </summary>
        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            var retMr = new MethodResult();

            if (EventStopFlg)
            {
                MessageBox.Show("データ処理中は更新できません。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            var IsAllSuccess = ValidateData();
            if (IsAllSuccess)
            {
                retMr = UpdateFields(ParentCallBack.EditManager);
                if (retMr.IsSuccess)
                {
                    DisplayData(ParentCallBack.EditManager);
                    FormHide();
                }
                else
                {
                    MessageBox.Show("管路データを更新できませんでした。", "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("不正な値が設定されています。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Hides without writing cell edits to EditManager; row inserts and deletions were applied
        /// to EditManager when made and remain.
        /// </summary>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            ParentCallBack.ClearSelectedLayer(false);
            FormHide();
        }

        /// <summary>
        /// Asks first because recalculation overwrites every length that can be computed.
        /// </summary>
        private void sbtnRebuildDuctLength_Click(object sender, EventArgs e)
        {
            var retDr =MessageBox.Show("管路長を再計算しますか？", "処理確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (retDr == DialogResult.Yes) UpdateDuctLength();
        }

        /// <summary>
        /// The confirmation defaults to No. Grid rows go first, then SyncDeletedRows drops the
        /// records no longer shown and redraws the map; it runs even when ActiveRowRemove turned
        /// the selection down.
        /// </summary>
        private void sbtnRemoveRow_Click(object sender, EventArgs e)
        {
            var dr = MessageBox.Show("削除するともとに戻す事は出来ません。\n選択されている項目を削除しますか？", "削除確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (dr != DialogResult.Yes) return;

            //記憶しているList<>　に対し、実記録情報の削除を行う
            ActiveRowRemove();
            SyncDeletedRows();
        }

        private void sbtnInsertUpperNewRow_Click(object sender, EventArgs e)
        {
            //上に挿入に決め打LIP
            ActiveRowBeforeInsert(true,false);
        }

        private void sbtnInsertBottomNewRow_Click(object sender, EventArgs e)
        {
            ActiveRowBeforeInsert(false,false);
        }

        private void tsmiEdit_InsertUpper_Click(object sender, EventArgs e)
        {
            ActiveRowBeforeInsert(true,false);
        }

        private void tsmiEdit_InsertBottom_Click(object sender, EventArgs e)
        {
            ActiveRowBeforeInsert(false, false);
        }

        /// <summary>
        /// Imports a user-chosen duct-line file through the converter into the data manager from
        /// GetManagerObject; on success it rebuilds the duct layer, redraws the map and refreshes
        /// the grid from EditManager. The designer hides this button.
        /// </summary>
        private void sbtnImportObnodorDuctLineData_Click(object sender, EventArgs e)
        {
            var fName = "";
            var errMessage = "";
            var retDr = ofdNDuctLineFile.ShowDialog(this);
            if (retDr == DialogResult.Cancel)
            {
                
                //処理中の中断
                return;
            }
            fName = ofdNDuctLineFile.FileName;
            
            var cnv = new ConvertObnodorData();
           

            DataManager dm;
            ParentCallBack.GetManagerObject(out dm);
            var IsSuccess = cnv.ImportObnodorDuctLineData(fName, ref dm, out errMessage) ;
            if (IsSuccess)
            {
                var myPoint = new Point(0, 0);
                var myRecord = new ManHoleRecord();
                ParentCallBack.MakeDuctLineLayer(myPoint,myPoint,myRecord,myRecord,false) ;
                ParentCallBack.ReDrawRectMap();
                DisplayData(ParentCallBack.EditManager);
                
            }
            else
            {
                MessageBox.Show("(#ﾟДﾟ) NG!!");
            }
        }
        #endregion
        #region DesignerGenerated Code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        /// <summary>
        /// Grid holding header rows 0–1 and one data row per record.
        /// </summary>
        private SourceGrid.Grid grdDuctLine;
        private System.Windows.Forms.ContextMenuStrip ctmSideMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_AllSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_UnAllSelect;
        private System.Windows.Forms.ToolStripSeparator tsmiEdit_Splitor001;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Copy;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Paste;
        private DevExpress.XtraEditors.GroupControl grpcFrame;
        private DevExpress.XtraEditors.SimpleButton sbtnRebuildDuctLength;
        private DevExpress.XtraEditors.SimpleButton sbtnRemoveRow;
        private System.Windows.Forms.ToolStripSeparator tsmiEdit_Splitor002;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_InsertUpper;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_InsertBottom;
        private DevExpress.XtraEditors.LabelControl lblcTitle0001;
        /// <summary>
        /// Row-count source for ActiveRowBeforeInsert; the designer limits it to 1–3000 and four
        /// characters, starting at 1.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit speInserRowCount;
        private DevExpress.XtraEditors.SimpleButton sbtnInsertUpperNewRow;
        private DevExpress.XtraEditors.SimpleButton sbtnInsertBottomNewRow;
        private DevExpress.XtraEditors.SimpleButton sbtnImportObnodorDuctLineData;
        private System.Windows.Forms.OpenFileDialog ofdNDuctLineFile;

        /// <summary>
        /// The context menu is created inside components, so it is disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer layout: the grid selects whole rows, allows header sorting, copies and pastes
        /// through the clipboard and uses ctmSideMenu; the import button sits outside the group
        /// frame and is hidden; the form's location is bound to the FDuctLinePos setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grdDuctLine = new SourceGrid.Grid();
            this.ctmSideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit_AllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_UnAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Splitor001 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Splitor002 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit_InsertUpper = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_InsertBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.grpcFrame = new DevExpress.XtraEditors.GroupControl();
            this.lblcTitle0001 = new DevExpress.XtraEditors.LabelControl();
            this.speInserRowCount = new DevExpress.XtraEditors.SpinEdit();
            this.sbtnInsertUpperNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnInsertBottomNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnRemoveRow = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnRebuildDuctLength = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnImportObnodorDuctLineData = new DevExpress.XtraEditors.SimpleButton();
            this.ofdNDuctLineFile = new System.Windows.Forms.OpenFileDialog();
            this.ctmSideMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpcFrame)).BeginInit();
            this.grpcFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speInserRowCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnUpdate.Appearance.Options.UseFont = true;
            this.sbtnUpdate.Location = new System.Drawing.Point(505, 372);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 1;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(600, 372);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 2;
            this.sbtnCancel.Text = "キャンセル";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // grdDuctLine
            // 
            this.grdDuctLine.AllowOverlappingCells = true;
            this.grdDuctLine.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDuctLine.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.grdDuctLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdDuctLine.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.grdDuctLine.ContextMenuStrip = this.ctmSideMenu;
            this.grdDuctLine.EnableSort = true;
            this.grdDuctLine.Location = new System.Drawing.Point(5, 5);
            this.grdDuctLine.Name = "grdDuctLine";
            this.grdDuctLine.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdDuctLine.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grdDuctLine.Size = new System.Drawing.Size(660, 315);
            this.grdDuctLine.TabIndex = 0;
            this.grdDuctLine.TabStop = true;
            this.grdDuctLine.ToolTipText = "";
            // 
            // ctmSideMenu
            // 
            this.ctmSideMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEdit_AllSelect,
            this.tsmiEdit_UnAllSelect,
            this.tsmiEdit_Splitor001,
            this.tsmiEdit_Copy,
            this.tsmiEdit_Paste,
            this.tsmiEdit_Splitor002,
            this.tsmiEdit_InsertUpper,
            this.tsmiEdit_InsertBottom});
            this.ctmSideMenu.Name = "ctmSideMenu";
            this.ctmSideMenu.Size = new System.Drawing.Size(125, 148);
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
            // tsmiEdit_Splitor002
            // 
            this.tsmiEdit_Splitor002.Name = "tsmiEdit_Splitor002";
            this.tsmiEdit_Splitor002.Size = new System.Drawing.Size(121, 6);
            // 
            // tsmiEdit_InsertUpper
            // 
            this.tsmiEdit_InsertUpper.Name = "tsmiEdit_InsertUpper";
            this.tsmiEdit_InsertUpper.Size = new System.Drawing.Size(124, 22);
            this.tsmiEdit_InsertUpper.Text = "上に挿入";
            this.tsmiEdit_InsertUpper.Click += new System.EventHandler(this.tsmiEdit_InsertUpper_Click);
            // 
            // tsmiEdit_InsertBottom
            // 
            this.tsmiEdit_InsertBottom.Name = "tsmiEdit_InsertBottom";
            this.tsmiEdit_InsertBottom.Size = new System.Drawing.Size(124, 22);
            this.tsmiEdit_InsertBottom.Text = "下に挿入";
            this.tsmiEdit_InsertBottom.Click += new System.EventHandler(this.tsmiEdit_InsertBottom_Click);
            // 
            // grpcFrame
            // 
            this.grpcFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpcFrame.Controls.Add(this.lblcTitle0001);
            this.grpcFrame.Controls.Add(this.speInserRowCount);
            this.grpcFrame.Controls.Add(this.sbtnInsertUpperNewRow);
            this.grpcFrame.Controls.Add(this.sbtnInsertBottomNewRow);
            this.grpcFrame.Controls.Add(this.sbtnRemoveRow);
            this.grpcFrame.Controls.Add(this.sbtnRebuildDuctLength);
            this.grpcFrame.Controls.Add(this.grdDuctLine);
            this.grpcFrame.Location = new System.Drawing.Point(12, 12);
            this.grpcFrame.Name = "grpcFrame";
            this.grpcFrame.ShowCaption = false;
            this.grpcFrame.Size = new System.Drawing.Size(670, 354);
            this.grpcFrame.TabIndex = 0;
            // 
            // lblcTitle0001
            // 
            this.lblcTitle0001.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblcTitle0001.Location = new System.Drawing.Point(280, 331);
            this.lblcTitle0001.Name = "lblcTitle0001";
            this.lblcTitle0001.Size = new System.Drawing.Size(48, 14);
            this.lblcTitle0001.TabIndex = 10;
            this.lblcTitle0001.Text = "行挿入数";
            // 
            // speInserRowCount
            // 
            this.speInserRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.speInserRowCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speInserRowCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.speInserRowCount.Location = new System.Drawing.Point(334, 329);
            this.speInserRowCount.Name = "speInserRowCount";
            this.speInserRowCount.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.speInserRowCount.Properties.Appearance.Options.UseFont = true;
            this.speInserRowCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speInserRowCount.Properties.DisplayFormat.FormatString = "f0";
            this.speInserRowCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.speInserRowCount.Properties.EditFormat.FormatString = "f0";
            this.speInserRowCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.speInserRowCount.Properties.Mask.EditMask = "f0";
            this.speInserRowCount.Properties.MaxLength = 4;
            this.speInserRowCount.Properties.MaxValue = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.speInserRowCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speInserRowCount.Size = new System.Drawing.Size(66, 20);
            this.speInserRowCount.TabIndex = 11;
            this.speInserRowCount.ToolTip = "行挿入時の追加行数を設定します。";
            // 
            // sbtnInsertUpperNewRow
            // 
            this.sbtnInsertUpperNewRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnInsertUpperNewRow.Location = new System.Drawing.Point(417, 326);
            this.sbtnInsertUpperNewRow.Name = "sbtnInsertUpperNewRow";
            this.sbtnInsertUpperNewRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnInsertUpperNewRow.TabIndex = 12;
            this.sbtnInsertUpperNewRow.Text = "上に行挿入";
            this.sbtnInsertUpperNewRow.ToolTip = "指定行の上に新規行を挿入します。";
            this.sbtnInsertUpperNewRow.Click += new System.EventHandler(this.sbtnInsertUpperNewRow_Click);
            // 
            // sbtnInsertBottomNewRow
            // 
            this.sbtnInsertBottomNewRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnInsertBottomNewRow.Location = new System.Drawing.Point(500, 326);
            this.sbtnInsertBottomNewRow.Name = "sbtnInsertBottomNewRow";
            this.sbtnInsertBottomNewRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnInsertBottomNewRow.TabIndex = 13;
            this.sbtnInsertBottomNewRow.Text = "下に行挿入";
            this.sbtnInsertBottomNewRow.ToolTip = "指定行の下に新規行を挿入します。";
            this.sbtnInsertBottomNewRow.Click += new System.EventHandler(this.sbtnInsertBottomNewRow_Click);
            // 
            // sbtnRemoveRow
            // 
            this.sbtnRemoveRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnRemoveRow.Location = new System.Drawing.Point(590, 326);
            this.sbtnRemoveRow.Name = "sbtnRemoveRow";
            this.sbtnRemoveRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnRemoveRow.TabIndex = 9;
            this.sbtnRemoveRow.Text = "削除";
            this.sbtnRemoveRow.ToolTip = "指定された範囲の行を削除します。";
            this.sbtnRemoveRow.Click += new System.EventHandler(this.sbtnRemoveRow_Click);
            // 
            // sbtnRebuildDuctLength
            // 
            this.sbtnRebuildDuctLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sbtnRebuildDuctLength.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnRebuildDuctLength.Appearance.Options.UseFont = true;
            this.sbtnRebuildDuctLength.Location = new System.Drawing.Point(5, 328);
            this.sbtnRebuildDuctLength.Name = "sbtnRebuildDuctLength";
            this.sbtnRebuildDuctLength.Size = new System.Drawing.Size(107, 21);
            this.sbtnRebuildDuctLength.TabIndex = 1;
            this.sbtnRebuildDuctLength.Text = "管路長を再計算";
            this.sbtnRebuildDuctLength.Click += new System.EventHandler(this.sbtnRebuildDuctLength_Click);
            // 
            // sbtnImportObnodorDuctLineData
            // 
            this.sbtnImportObnodorDuctLineData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnImportObnodorDuctLineData.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnImportObnodorDuctLineData.Appearance.Options.UseFont = true;
            this.sbtnImportObnodorDuctLineData.Location = new System.Drawing.Point(-114, -1);
            this.sbtnImportObnodorDuctLineData.Name = "sbtnImportObnodorDuctLineData";
            this.sbtnImportObnodorDuctLineData.Size = new System.Drawing.Size(133, 23);
            this.sbtnImportObnodorDuctLineData.TabIndex = 1;
            this.sbtnImportObnodorDuctLineData.Text = "OBNODOR2データの読み込み";
            this.sbtnImportObnodorDuctLineData.Visible = false;
            this.sbtnImportObnodorDuctLineData.Click += new System.EventHandler(this.sbtnImportObnodorDuctLineData_Click);
            // 
            // ofdNDuctLineFile
            // 
            this.ofdNDuctLineFile.Filter = "All Files|*.*|Kanro File|kanro|CSV File|*.csv";
            this.ofdNDuctLineFile.FilterIndex = 2;
            this.ofdNDuctLineFile.Title = "管路ファイルを選択してください。";
            // 
            // frmDuctLineData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 418);
            this.Controls.Add(this.grpcFrame);
            this.Controls.Add(this.sbtnImportObnodorDuctLineData);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnUpdate);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FDuctLinePos", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Location = global::ObdeLin.Properties.Settings.Default.FDuctLinePos;
            this.Name = "frmDuctLineData";
            this.Text = "下水路";
            this.Load += new System.EventHandler(this.frmDuctLineData_Load);
            this.ctmSideMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpcFrame)).EndInit();
            this.grpcFrame.ResumeLayout(false);
            this.grpcFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speInserRowCount.Properties)).EndInit();
            this.ResumeLayout(false);

        }
     
        #endregion
    }
}
