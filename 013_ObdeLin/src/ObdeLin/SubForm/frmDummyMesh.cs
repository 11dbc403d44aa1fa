/*
 * Edits the table of dummy-mesh records through a two-column grid, with a read-only mesh number
 * and a drop-down direction in each row. DisplayData fills the grid from a table, with the header
 * in row 0 and one record in each row after it. The OK button runs UpdateFields, which rebuilds
 * the parent's EditManager table from the grid rows, asks the parent form to rebuild its
 * dummy-mesh layer and redraw the map, and hides the form on success. EventStopFlg is set while
 * the grid is being filled, and OK is refused during that time. A hidden import button loads
 * records from a file through the parent's data manager and then redisplays them.
 */
using System;
using ObdeLin.Data;
using SharpMap.Geometries;
using DevAge.Drawing;
using DevAge.Windows.Forms;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using System.Windows.Forms;
using ObdeLin.Data.Converter;

namespace ObdeLin.SubForm
{
    public partial class frmDummyMesh : frmBaseSuccession
    {

        #region 定数
        /// <summary>
        /// The grid has two columns and one header row. The literal 1 that DisplayData and
        /// UpdateFields use as the first data row must stay equal to csMaxHeaderRowCount.
        /// </summary>
        private const int csMaxHeaderColCount = 2;
        private const int csMaxHeaderRowCount = 1;
        private const int csMinCellWidth = 185;
        /// <summary>
        /// Pixel widths for the mesh-number column (100) and the direction column (70), applied at
        /// the end of InitHeader.
        /// </summary>
        private const int csMaxHeaderDmyMesh_ColWidth1 = 100;
        private const int csMaxHeaderDmyMesh_ColWidth2 = 70;
        #endregion

        public frmDummyMesh(frmMain ParentInstance)
        {
            InitializeComponent();
            
            // UpdateFields and the import handler reach the data manager and the map through this
            // reference, so it must be set before any button is used.
            this.ParentCallBack = ParentInstance;

            InitGrid();
        }

        public frmMain ParentCallBack { get; set; }

        public override void InitGrid()
        {
            this.InitHeader();
        }

        /// <summary>
        /// グリッドの見出し行情報の初期化
        /// </summary>
        protected override void InitHeader()
        {
            try
            {

                SourceGrid.Cells.Views.Cell cellHeader = new SourceGrid.Cells.Views.Cell();
                cellHeader.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
                cellHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                cellHeader.BackColor = System.Drawing.SystemColors.Control;
                cellHeader.ForeColor = System.Drawing.Color.Black;

                //見出し行の作成
                int iRows = 0;
                // The indexer takes the row first, as in DisplayData. So iColumns stays 0 as the
                // row, and iRows steps across columns 0 and 1, putting both header cells in the
                // single header row.
                int iColumns = 0;

                grdDummyMesh.SuspendLayout();

                // Clearing every row first means repeated calls rebuild the header instead of
                // stacking it. DisplayData calls this on each refresh.
                grdDummyMesh.Rows.Clear();

                grdDummyMesh.ColumnsCount = csMaxHeaderColCount;

                grdDummyMesh.Rows.InsertRange(0, csMaxHeaderRowCount);

                //見出し１行目
                grdDummyMesh[iColumns, iRows] = new SourceGrid.Cells.Header(DummyMeshTable.RowHeader1[0]);
                grdDummyMesh[iColumns, iRows].View = cellHeader;
                iRows++;

                //見出し2行目
                grdDummyMesh[iColumns, iRows] = new SourceGrid.Cells.Header(DummyMeshTable.RowHeader1[1]);
                grdDummyMesh[iColumns, iRows].View = cellHeader;
                iRows++;

                //見出し幅指定
                this.grdDummyMesh.Columns[0].Width = csMaxHeaderDmyMesh_ColWidth1;
                this.grdDummyMesh.Columns[1].Width = csMaxHeaderDmyMesh_ColWidth2;
            }
            finally
            {
                // Layout resumes even if building a header cell throws, so the grid is not left
                // suspended.
                grdDummyMesh.ResumeLayout();
            }

        }

        /// <summary>
        /// データベースの編集オブジェクトをフィールドに配置する
        /// </summary>
        public override void DisplayData(FileBase tblReference)
        {
            try
            {
                // The cast throws for any other FileBase type. Only the finally block runs in that
                // case, and it resets the flag.
                DummyMeshTable tblDummyMesh = (DummyMeshTable)tblReference;


                // While this is true, sbtnUpdate_Click refuses to save. The finally block clears
                // it on every exit, including the early return.
                EventStopFlg = true;

                SourceGrid.Cells.Views.Cell cellNormal = new SourceGrid.Cells.Views.Cell();
                cellNormal.BackColor = System.Drawing.Color.White;
                cellNormal.ForeColor = System.Drawing.Color.Black;
                cellNormal.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

                this.grdDummyMesh.SuspendLayout();

                //明細のデータ行数
                int iColumns = 0;
                int iRecordCount = tblDummyMesh.DummyMeshRecords.Count;

                grdDummyMesh.Rows.Clear();
                
                // With no records the grid is left fully empty, header included. Saving in that
                // state writes an empty record list.
                if (iRecordCount <= 0)
                {
                    return;
                }

                //明細の行数
                this.InitHeader();
                // InitHeader rebuilds row 0 first, and the records are inserted directly below it,
                // at rows 1 to iRecordCount.
                grdDummyMesh.Rows.InsertRange(csMaxHeaderRowCount , iRecordCount); 

                //表示開始行
                int iAddHeaterCount = 1 ;
                // Example: 3 records give iNewRowCount 4, so CntRow runs 1 to 3 while Cnt runs 0
                // to 2 over the record list.
                int iNewRowCount = iAddHeaterCount + iRecordCount;
                int Cnt = -1;

                for (int CntRow = iAddHeaterCount; CntRow < iNewRowCount; CntRow++)
                {
                    iColumns = 0;
                    Cnt++;

                    DummyMeshRecord tblMesh = tblDummyMesh.DummyMeshRecords[Cnt];

                    //メッシュ番号
                    this.grdDummyMesh[CntRow, iColumns] = new SourceGrid.Cells.Cell(tblMesh.MeshNumber, typeof(int));
                    // The number cell is typed int and made read-only next, so only the direction
                    // can be changed.
                    this.grdDummyMesh[CntRow, iColumns].View = cellNormal;

                    //単純表示にして、編集を制限する
                    grdDummyMesh[CntRow, iColumns].Editor.EnableEdit = false;

                    iColumns++;

                    //境界線方向
                    SourceGrid.Cells.Editors.ComboBox ddlLine = new SourceGrid.Cells.Editors.ComboBox(typeof(String), DummyMeshTable.MeshDirectionsName, true);
                    // DropDownList limits the choice to MeshDirectionsName entries. Each row gets
                    // its own editor instance.
                    ddlLine.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                    this.grdDummyMesh[CntRow, iColumns] = new SourceGrid.Cells.Cell(DummyMeshTable.MeshDirectionsName[0], ddlLine);
                    // The first name, used as the default, is overwritten with the enum member
                    // name of MeshPosition. UpdateFields matches that text back to a direction.
                    this.grdDummyMesh[CntRow,iColumns].Value = tblMesh.MeshPosition.ToString();
                    
                    this.grdDummyMesh[CntRow, iColumns].View = cellNormal;
                    iColumns++;
                }
            }
            finally
            {
                grdDummyMesh.ResumeLayout();

                EventStopFlg = false;
            }

        }

        /// <summary>
        /// グリッドの値をフィールドに格納する。
        /// </summary>
        protected override MethodResult UpdateFields(DataManager dataManager)
        {
            MethodResult RetScode = new MethodResult();

            // The table inside the passed manager is changed in place.
            DummyMeshTable tbl = dataManager.DmyMesh;
            DummyMeshRecord tblMesh = new DummyMeshRecord();

            //明細のデータ行数
            int iRecordCount = grdDummyMesh.RowsCount;

            //念のため
            int iMaxColumns = grdDummyMesh.ColumnsCount;

            RetScode.IsSuccess = true;

            // The table is cleared before the loop, so if an exception stops the loop, the table
            // keeps only the rows read so far.
            tbl.DummyMeshRecords.Clear();

            try
            {

                // Row 0 is the header. An empty grid (RowsCount 0) leaves the table empty.
                for (int Cnt = 1; Cnt < iRecordCount; Cnt++)
                {
                       //メッシュ番号
                       tblMesh = new DummyMeshRecord();
                       tblMesh.MeshNumber = Convert.ToInt32(this.grdDummyMesh[Cnt, 0].Value);

                       string sDummyMeshDirections = Convert.ToString(this.grdDummyMesh[Cnt, 1].Value);
                       // Matches the four direction names. Any other text, including an empty
                       // cell, becomes なし.
                       switch(sDummyMeshDirections)
                       {
                           case "東側":
                                tblMesh.MeshPosition = MeshBase.MeshDirection.東側;
                               break;
                           case "南側":
                                tblMesh.MeshPosition = MeshBase.MeshDirection.南側;
                                break;
                           case "西側":
                                tblMesh.MeshPosition = MeshBase.MeshDirection.西側;
                                break;
                           case "北側":
                                tblMesh.MeshPosition = MeshBase.MeshDirection.北側;
                                break;
                           default:
                               tblMesh.MeshPosition = MeshBase.MeshDirection.なし;
                               break;
                       }

                       //配列へ追加
                       tbl.DummyMeshRecords.Add(tblMesh);
                   
                }

                // The layer is rebuilt around (0,0), whereas the import path passes the first
                // mesh's centre point.
                Point CenterPoint = new Point(0, 0);

                //ダミーメッシュレイヤの作成
                ParentCallBack.MakeDummyMeshLayer(CenterPoint, false);
                ParentCallBack.ReDrawMap(false);


            }
            catch (System.InvalidCastException)
            {
                // Either exception only marks the result as failed. sbtnUpdate_Click then keeps
                // the form open and shows an error.
                RetScode.IsSuccess = false;
            }
            catch (ArgumentOutOfRangeException)
            {
                RetScode.IsSuccess = false;
            }

            return RetScode;

        }


        /// <summary>
        /// Gridの値をチェックする。
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateData()
        {
            // Accepts any grid contents. Values that cannot be stored show up instead as a failed
            // UpdateFields result.
            return true;
        }
        #region Event

        /// <summary>
        /// 閉じるボタンを押した場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnCancel_Click(object sender, EventArgs e)

        {
            // Hides the form without calling UpdateFields, so grid edits are not written to the
            // data manager.
            this.FormHide();
        }

        /// <summary>
        /// 更新ボタンを押した場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnUpdate_Click(object sender, EventArgs e)

        {
            MethodResult RetScode = new MethodResult();

            // DisplayData sets this flag while it fills the grid.
            if (this.EventStopFlg == true)
            {
                MessageBox.Show("データ処理中は更新できません。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //GridのデータをMainFormに渡せるかチェックします。
            bool isSuccess = this.ValidateData();

            if (isSuccess == true)
            {

                // Rebuilds the parent's EditManager table from the grid and redraws the map.
                RetScode = this.UpdateFields(ParentCallBack.EditManager);

                if (RetScode.IsSuccess)

                {
                    FormHide();
                }
                else
                {
                    MessageBox.Show("ダミーメッシュデータを更新できませんでした。", "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("不正な値が設定されています。", "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// OBNODOR2データの読み込みを押した場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnImportObnodorDummyMeshData_Click(object sender, EventArgs e)

        {
            Point centerPoint = new Point();
            string sFileName = "";
            string sErrMSG = "";
            MeshRecord mRecord = new MeshRecord();
            DataManager dManager = new DataManager();

            // Cancel returns before anything changes.
            DialogResult RetDialog = this.ofdNDummyMeshFile.ShowDialog(this);
            if (RetDialog == DialogResult.Cancel)
            {
                return ;
            }
            sFileName = this.ofdNDummyMeshFile.FileName;
            ConvertObnodorData convertCls = new ConvertObnodorData();
            // The DataManager created above is replaced by the one the parent supplies, and the
            // import fills that one.
            ParentCallBack.GetManagerObject(out dManager);
            
            //カーソルを待機状態にする
            Cursor.Current = Cursors.WaitCursor;

            bool rtnResult = convertCls.ImportObnodorDumyMeshData(sFileName, ref dManager, out sErrMSG);

            if (rtnResult == true)
            {
                if (dManager.DmyMesh.DummyMeshRecords.Count > 0)
                {
                    // Only the first record's mesh number is used, to find the centre point for
                    // the new layer. If that mesh is not in MeshMapData, nothing is redrawn or
                    // redisplayed.
                    int mesNum = dManager.DmyMesh.DummyMeshRecords[0].MeshNumber;
                    bool RetVal = dManager.MeshMapData.GetMeshRecord(mesNum, out mRecord);
                    if (RetVal == true)
                    {
                        ParentCallBack.MakeDummyMeshLayer(mRecord.MeshRefernce.MeshCenterPoint, false);
                        ParentCallBack.ReDrawRectMap();
                        // Refreshes the grid from EditManager's table. This also passes through
                        // EventStopFlg and clears it again at the end.
                        this.DisplayData(ParentCallBack.EditManager.DmyMesh);
                    }
                }
                                
            
            }
            else
            {
                MessageBox.Show("(#ﾟДﾟ) NG!!");
            }

            //カーソルをデフォルトに戻す
            Cursor.Current = Cursors.Default;

        }

        #endregion

    }
}
