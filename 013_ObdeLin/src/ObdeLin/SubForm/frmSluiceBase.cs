/*
 * Edits one sluice gate record in a modal dialog. DisplayData loads the record's drainage
 * division, floor height, width, height and outside water level series into a radio group, three
 * masked text boxes and a three-column grid, then calls ShowDialog. OK checks that a division is
 * chosen, sets _updateFieldFlg and hides the form; once ShowDialog returns, DisplayData calls
 * UpdateFields to write the controls back into the record. Cancel hides the form without setting
 * the flag. Each grid row pairs one level value with the date and time at the same index in the
 * parent's EditManager.DateTimeArray, and the context menu commands act only for the Obnodor2
 * engine.
 */
using System ;
using System.Collections.Generic ;
using System.Drawing ;
using System.Windows.Forms ;
using DevAge.ComponentModel.Converter;
using DevAge.ComponentModel.Validator;
using DevAge.Drawing;
using DevExpress.XtraEditors.Controls;
using RenvoZa;
using ObdeLin.Class;
using ObdeLin.Data;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views ;
using Cell = SourceGrid.Cells.Views.Cell ;
using ICell = SourceGrid.Cells.ICell ;
using Image = System.Drawing.Image ;


namespace ObdeLin.SubForm
{
    public partial class frmSluiceBase : frmBaseSuccession
    {
        #region PreDefine
        #region 定数定義

        private const int csMaxHeaderColCount = 3;                  //固定カラム数(１)
        /// <summary>
        /// Data rows start at this index, so grid row r holds series item r - 1, both when loading
        /// and when reading back.
        /// </summary>
        private const int csMaxHeaderRowCount = 1;                  //固定ロー数(見出し行目)
        private const int csMinCellWidth = 80;                      //セルの最小横幅
        private const int csMaxHeaderDisplacement_ColWidth1 = 100;  //固定第１カラムの横幅
        private readonly string  csHeaderTitle = "外水位(m)";     //固定行のタイトル

        #endregion

        #region 内部変数定義

        /// <summary>
        /// Shared singleton whose ApplicationEdition decides whether the drainage division can be
        /// chosen or is fixed to 域外.
        /// </summary>
        private readonly FunctionsTable appStat = FunctionsTable.GetInstance() ;
        /// <summary>
        /// Set true only by the OK button and cleared at the start of each DisplayData, so an
        /// earlier OK does not carry over to the next showing.
        /// </summary>
        private bool _updateFieldFlg ;

        #endregion

        /// <summary>
        /// The main form passed to the constructor; it supplies the analysis engine and the
        /// date/time array used for the grid rows.
        /// </summary>
        private frmMain ParentCallBack { get; set; }

        /// <summary>
        /// Read again on every access, so each menu command sees the engine that is current at that
        /// moment.
        /// </summary>
        private AnalyzeEngine EngineClass { get { return ParentCallBack.EditManager.EngineClass; } }

        public frmSluiceBase( frmMain parentInstance )
        {
            // InitializeComponent has to run first because InitGrid works on grdOutsideWaterLevel,
            // which it creates.
            InitializeComponent() ;
            ParentCallBack = parentInstance ;
            InitGrid() ;
        }

        public override void InitGrid()
        {
            InitHeader();
        }

        /// <summary>
        /// データグリッド表の見出し行を初期化
        /// </summary>
        protected override void InitHeader()
        {
            const int thisHeaderRow = 0;        //見出し行のインデックス

            try
            {
                //見出し行
                Cell colHeader;
                colHeader = new Cell();
                colHeader.ElementsDrawMode = ElementsDrawMode.Trim;
                colHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                colHeader.BackColor = SystemColors.Control;
                colHeader.ForeColor = Color.Black;

                // データグリッドの初期化
                grdOutsideWaterLevel.SuspendLayout();
                // The rows are cleared before the header is rebuilt, so DisplayData can call this
                // again without stacking a second header row.
                grdOutsideWaterLevel.Rows.Clear();
                grdOutsideWaterLevel.ColumnsCount = csMaxHeaderColCount;
                grdOutsideWaterLevel.FixedRows = csMaxHeaderRowCount;

                var headerCol = 0;
                grdOutsideWaterLevel.ColumnsCount = 3;
                grdOutsideWaterLevel.Columns[0].Width = csMinCellWidth;
                grdOutsideWaterLevel.Columns[1].Width = csMinCellWidth;
                grdOutsideWaterLevel.Columns[2].Width = csMaxHeaderDisplacement_ColWidth1;

                // Inserts the single header row at index 0. The three headers below share one
                // colHeader view.
                grdOutsideWaterLevel.Rows.InsertRange(thisHeaderRow, 1);
                grdOutsideWaterLevel.AllowOverlappingCells = true;

                //見出し部分
                grdOutsideWaterLevel[thisHeaderRow, headerCol] = new SourceGrid.Cells.Header("日付");
                grdOutsideWaterLevel[thisHeaderRow, headerCol].View = colHeader;
                headerCol++;
                grdOutsideWaterLevel[thisHeaderRow, headerCol] = new SourceGrid.Cells.Header("時刻");
                grdOutsideWaterLevel[thisHeaderRow, headerCol].View = colHeader;
                headerCol++;
                grdOutsideWaterLevel[thisHeaderRow, headerCol] = new SourceGrid.Cells.Header("排水量(m3/s)");
                grdOutsideWaterLevel[thisHeaderRow, headerCol].View = colHeader;

            }
            finally
            {
                grdOutsideWaterLevel.ResumeLayout();
            }
        }

        /// <summary>
        /// The record must be a WaterWayDataSluiceRecord; any other type makes the cast throw, and
        /// the finally block still resets EventStopFlg.
        /// </summary>
        public override void DisplayData ( RecordBase tblReference )
        {
            // This placeholder is replaced by the cast, so UpdateFields later writes into the
            // record that was passed in.
            var dispWork = new WaterWayDataSluiceRecord() ;

            // Returns without showing anything if another load is already under way.
            if ( EventStopFlg ) return ;

            try
            {
                //引渡しデータの簡易化
                dispWork = (WaterWayDataSluiceRecord)tblReference ;

                //イベント実行の停止
                _updateFieldFlg = false ;
                // Stays true while the controls are filled; sbtnUpdate_Click rejects OK with a
                // warning while it is set.
                EventStopFlg = true ;

                //表の更新スタート
                grdOutsideWaterLevel.SuspendLayout();

                int initValue ;
                bool outputEnable = false ;

                // In the Normal edition the record's division is set to 域外 before the dialog
                // appears, so it stays changed even after Cancel. outputEnable then stays false,
                // which disables item 1 (河道).
                if ( appStat.ApplicationEdition == FunctionsTable.AppEdition.Normal )
                {
                    //初心者コースの場合は域外固定
                    initValue = 0 ;
                    dispWork.DrainageDivision = MeshBase.DrainageClass.域外 ;
                }
                else
                {
                    //排出先区分の表示
                    if ( dispWork.DrainageDivision == MeshBase.DrainageClass.未設定 )
                        initValue = -1 ;
                    else if ( dispWork.DrainageDivision == MeshBase.DrainageClass.域外 )
                        initValue = 0 ;
                    else
                        initValue = 1 ;

                    outputEnable = true ;
                }

                radgOutflowType.SelectedIndex = initValue ;
                radgOutflowType.Properties.Items[1].Enabled = outputEnable ;

                //敷高
                txeSluiceFloorHeight.Text = dispWork.SluiceFloorHeight.ToString() ;
                txeSluiceWidth.Text = dispWork.SluiceWidth.ToString() ;
                txeSluiceHeight.Text = dispWork.SluiceHeight.ToString() ;

                // One view and one numeric editor are shared by every level cell. The editor
                // parses doubles and formats them as ###0.000, so 12.5 shows as 12.500.
                Cell cellView = new Cell();
                cellView.BackColor = Color.White;
                cellView.ForeColor = Color.Black;
                cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                var tbnCellEdit = new TextBoxNumeric(typeof(double) );
                tbnCellEdit.TypeConverter = new NumberTypeConverter( typeof(double) , "###0.000" );

                // After this clear and rebuild the grid has exactly one header row, so the data
                // rows inserted at index 1 line up with the series.
                grdOutsideWaterLevel.Rows.Clear();
                InitHeader();

                // The grid gets one row per series value. DateTimeArray is indexed by the same
                // row, so it needs at least this many entries.
                int dataCount = dispWork.OutsideWaterLevelData.Count;

                if (dataCount > 0)
                {
                    var maxRowIndex = dataCount;
                    var dataRow = -1;

                    //最大行数確定
                    grdOutsideWaterLevel.Rows.InsertRange(csMaxHeaderRowCount, dataCount);
                    grdOutsideWaterLevel.FixedRows = csMaxHeaderRowCount;

                    // The seed "x" never equals a formatted date, so the first row always shows
                    // its date.
                    var beforeDate = "x";
                    // The date and time cells are read-only (EnableEdit false) and drawn in the
                    // lock colour through cellViewFixed.
                    var cellDate = new SourceGrid.Cells.Editors.DateTimePicker() ;
                    cellDate.TypeConverter = new DateTimeTypeConverter( "yyyy/MM/dd" ) ;
                    cellDate.EnableEdit = false ;
                    
                    var cellTime = new SourceGrid.Cells.Editors.DateTimePicker() ;
                    cellTime.TypeConverter = new DateTimeTypeConverter( "HH:mm:ss" ) ;
                    cellTime.EnableEdit = false ;

                    var cellViewFixed = new Cell();
                    cellViewFixed.ElementsDrawMode = ElementsDrawMode.Trim;
                    cellViewFixed.BackColor = PublicDefine.GridBackColot_Lock;
                    cellViewFixed.ForeColor = Color.Black;
                    cellViewFixed.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;


                    for (int row = 0; row < maxRowIndex; row++)
                    {
                        var rowIndex = row + 1;

                        var dateWork = ParentCallBack.EditManager.DateTimeArray[row] ;

                        //表示用データ
                        var dateString = dateWork.ToShortDateString() ;
                        var timeString = dateWork.ToLongTimeString() ;
                        
                        // Only the first row of each day shows the date. For example, three rows
                        // on one day show the date, then "", then "".
                        if ( dateString == beforeDate )
                            dateString = "" ;
                        else
                            beforeDate = dateString ;

                        //グリッド更新（日時）
                        var headerCol = 0;

                        grdOutsideWaterLevel[rowIndex, headerCol] = new SourceGrid.Cells.Cell( dateString , typeof(string) );
                        grdOutsideWaterLevel[rowIndex, headerCol].View = cellViewFixed;
                        grdOutsideWaterLevel[rowIndex, headerCol].Editor = cellDate ;

                        headerCol++;

                        grdOutsideWaterLevel[rowIndex, headerCol] = new SourceGrid.Cells.Cell( timeString , typeof(string) );
                        grdOutsideWaterLevel[rowIndex, headerCol].View = cellViewFixed;
                        grdOutsideWaterLevel[rowIndex, headerCol].Editor = cellTime ;

                        headerCol++;

                        //グリッド更新（外水位）
                        dataRow++;

                        // Rounded to three decimals, matching the editor's format; for example
                        // 0.1236 becomes 0.124.
                        var outsideWaterLevel = Math.Round( dispWork.OutsideWaterLevelData[dataRow] , 3 , MidpointRounding.AwayFromZero ) ;

                        grdOutsideWaterLevel[rowIndex, headerCol] = new SourceGrid.Cells.Cell( outsideWaterLevel , typeof(double) ) ;
                        grdOutsideWaterLevel[rowIndex, headerCol].View = cellView ;
                        grdOutsideWaterLevel[rowIndex, headerCol].Editor = tbnCellEdit ;
                    }
                }
            }
            finally
            {
                //表の更新終了
                grdOutsideWaterLevel.ResumeLayout();

                //事後処理
                EventStopFlg = false;
            }

            // Blocks until OK or Cancel closes or hides the dialog; only after that is the result
            // applied.
            ShowDialog();

            if ( _updateFieldFlg )
            {
                UpdateFields( ref dispWork ) ;
            }
        }

        /// <summary>
        /// 計算対象コントロールの内容を取得し変数を更新する
        /// </summary>
        /// <param name="updateRef"></param>
        private void UpdateFields(ref WaterWayDataSluiceRecord updateRef)
        {
            // The Normal edition always stores 域外, whatever the radio group shows.
            if ( appStat.ApplicationEdition == FunctionsTable.AppEdition.Normal )
            {
                updateRef.DrainageDivision = MeshBase.DrainageClass.域外 ;
            }
            else
            {
                //排出先の更新
                switch (radgOutflowType.SelectedIndex)
                {
                    // 域外 and the default branch both detach the outflow river section and reset
                    // its ID. 河道 keeps whatever section was already linked.
                    case 0:     //域外
                        updateRef.DrainageDivision = MeshBase.DrainageClass.域外 ;
                        updateRef.OutflowRiverSection = null ;
                        updateRef.OutflowRiverSectionID = ObjectId<RiverSection>.Empty ;
                        break ;

                    case 1:     //河道
                        updateRef.DrainageDivision = MeshBase.DrainageClass.河道 ;
                        break ;

                    // Covers index -1, meaning no selection.
                    default:    //未設定
                        updateRef.DrainageDivision = MeshBase.DrainageClass.未設定 ;
                        updateRef.OutflowRiverSection = null ;
                        updateRef.OutflowRiverSectionID = ObjectId<RiverSection>.Empty ;
                        break ;
                }
            }

            updateRef.SluiceFloorHeight = Convert.ToDouble(txeSluiceFloorHeight.Text);
            updateRef.SluiceWidth = Convert.ToDouble(txeSluiceWidth.Text);
            updateRef.SluiceHeight = Convert.ToDouble(txeSluiceHeight.Text);

            // Accepting the dialog always marks the outside water level series as in use.
            updateRef.UseOutsideWaterLevelData = true;

            // The series is rebuilt from the grid, so edits and pastes in column 2 become the new
            // values, in grid row order.
            updateRef.OutsideWaterLevelData.Clear();

            // Header row excluded. For example, 1 header row plus 24 data rows gives 24 values,
            // read from rows 1 to 24.
            var maxGridRow = grdOutsideWaterLevel.RowsCount-1;

            if (maxGridRow > 0)
            {
                var gridRow = 0;

                for (int rowIndex = 0; rowIndex < maxGridRow; rowIndex++)
                {
                    gridRow++;

                    var outsideWaterLevelValue = Convert.ToDouble(grdOutsideWaterLevel[gridRow, 2].Value);
                    updateRef.OutsideWaterLevelData.Add(outsideWaterLevelValue);
                }
            }
        }

        #endregion

        private void frmSluiceBase_Load(object sender, EventArgs e)
        {

        }

        #region メニュー操作用のイベント

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            // The update flag is left false, so DisplayData skips UpdateFields after the dialog
            // returns.
            FormHide();
        }

        /// <summary>
        /// 更新ボタン
        /// </summary>
        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            //入力時のエラーチェック
            if (EventStopFlg)
            {
                MessageBox.Show("データ処理中は更新できません。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Index -1 is possible when the record's division was 未設定 and the user made no choice.
            if (radgOutflowType.SelectedIndex == -1)
            {
                MessageBox.Show("排出先区分が未選択です。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Read by DisplayData after ShowDialog returns; it triggers the write-back.
            _updateFieldFlg = true ;

            //フォームを非表示に
            FormHide();
        }

        #endregion

        private void chkeUseOutsideWaterLevel_CheckStateChanged(object sender, EventArgs e)
        {

        }

        #region セルの背景色設定

        /// <summary>
        /// セルの背景色設定
        /// </summary>
        /// <param name="backColor">背景色</param>
        private void SetCellBackColor(Color backColor)
        {
            try
            {
                grdOutsideWaterLevel.SuspendLayout();

                //表の更新
                var maxRow = grdOutsideWaterLevel.RowsCount - 1;

                // Starts at row 1 to skip the header row.
                for (var iRow = 1; iRow < maxRow; iRow++)
                {
                    grdOutsideWaterLevel[iRow, 0].View.BackColor = backColor;
                }
            }
            finally
            {
                grdOutsideWaterLevel.ResumeLayout();
            }
        }

        #endregion

        /// <summary>
        /// 全選択を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_AllSelect_Click( object sender , EventArgs e )
        {
            // Only the Obnodor2 engine has grid editing here. XIxravio ignores the command, and
            // any other engine value throws.
            switch ( EngineClass )
            {
                case AnalyzeEngine.Obnodor2:
                    GridSelectALL( grdOutsideWaterLevel , 1 ) ;
                    break ;

                case AnalyzeEngine.XIxravio:
                    break ;

                default:
                    throw new ArgumentOutOfRangeException() ;
            }
        }

        ///<summary>
        /// グリッドの選択解除を行う
        ///</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_UnAllSelect_Click( object sender , EventArgs e )
        {
            // Same engine dispatch as select-all: only Obnodor2 acts, XIxravio does nothing, and
            // any other value throws.
            switch ( EngineClass )
            {
                case AnalyzeEngine.Obnodor2:
                    GridUnSelectALL( grdOutsideWaterLevel , 0 ) ;
                    break ;

                case AnalyzeEngine.XIxravio:
                    break ;

                default:
                    throw new ArgumentOutOfRangeException() ;
            }
        }

        /// <summary>
        /// 選択済みのデータをクリップボードにコピーする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_Copy_Click( object sender , EventArgs e )
        {
            // Same dispatch: only Obnodor2 copies the grid's content to the clipboard.
            switch ( EngineClass )
            {
                case AnalyzeEngine.Obnodor2:
                    CopyGridToClipBoard( grdOutsideWaterLevel ) ;
                    break ;

                case AnalyzeEngine.XIxravio:
                    break ;

                default:
                    throw new ArgumentOutOfRangeException() ;
            }
        }

        /// <summary>
        /// クリップボードのデータをグリッドに貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEdit_Paste_Click( object sender , EventArgs e )
        {
            try
            {
                switch ( EngineClass )
                {
                    case AnalyzeEngine.Obnodor2:

                        // The current selection becomes the paste target; PerformPaste writes the
                        // clipboard content into it.
                        var r = new RangeRegion( grdOutsideWaterLevel.Selection.GetSelectionRegion() ) ;

                        ( this.grdOutsideWaterLevel ).PerformPaste( r ) ;
                        break ;

                    case AnalyzeEngine.XIxravio:
                        break ;

                    default:
                        throw new ArgumentOutOfRangeException() ;
                }

                // This message also appears for XIxravio, where nothing was pasted.
                MessageBox.Show( "グリッドに貼り付けました。" , "処理完了" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk ) ;
            }
            catch ( Exception )
            {
                // This catch takes every exception, including the ArgumentOutOfRangeException from
                // the default branch, so an unknown engine shows this message here instead of
                // throwing as in the other menu handlers.
                MessageBox.Show( "クリップボードに貼り付けできません。" , "処理エラー" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk ) ;
            }
        }
    }
}
