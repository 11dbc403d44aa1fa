/*
 * Lets the user edit one duct line bottom record in one of two ways: as a time series of water
 * levels in a two-column grid (time, level) or as a link to an outflow river section picked on the
 * map. The constructor subscribes to the parent form's river-section mouse event and builds the
 * grid header. DisplayData then loads a record into the controls and remembers it in
 * _referenceRecord. On OK, ValidateData and UpdateFields write the controls back into that record.
 * The data count and time interval are copied to every duct line's bottom data, so those two
 * values stay shared. ReleaseEvent must be called to detach the parent event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenvoZa;
using ObdeLin.Data;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using SourceGrid;
using SourceGrid.Cells.Editors;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 管路下端データの入力画面フォームClass
    /// </summary>
    public partial class frmDuctLineBottomData : frmBaseSuccession
    {
        #region 定数定義
        /// <summary>
        /// The grid's total column count: column 0 holds the time text and column 1 the water
        /// level.
        /// </summary>
        private const int csMaxHeaderColCount = 2;       //列ヘッダの列数
        /// <summary>
        /// Row 0 is the only header row, so data row i of the record sits at grid row i + 1.
        /// </summary>
        private const int csMaxHeaderRowCount = 1;       //列ヘッダの行数
        private const int csMinCellWidth = 60;           //水位入力グリッドの最小セル幅
        #endregion
        #region プライベート変数定義
        /// <summary>
        /// Set by DisplayData and stays null until then; UpdateFields, the initialize button and
        /// the map click handler all write straight into this object.
        /// </summary>
        private DuctLineBottomDataRecord _referenceRecord;               //表示しているレコード        
        #endregion
        #region コンストラクタ
        /// <summary>
        /// The parent is stored both as ParentInstance and as ParentCallBack. The river-section
        /// mouse handler registered here stays attached until ReleaseEvent removes it.
        /// </summary>
        public frmDuctLineBottomData(frmMain parentInstance)
        {
            InitializeComponent();
            ParentInstance = parentInstance;
            ParentCallBack = parentInstance;
            //アプリから河道断面に対するマウスイベントを受信するためのイベント登録をおこなっておいて下さい。
            ParentCallBack.MouseDownOnRiverSection += new MouseDownOnRiverSectionHandler(ParentCallBack_MouseDownOnRiverSection);
            // Builds the header row before any DisplayData call, because DisplayData only removes
            // and inserts rows below the header.
            InitGrid();
            // Places the river panel at the same spot as the time-series panel; the two overlap,
            // and InitContorls shows only one of them at a time.
            grpcRiverChannel.Location = new System.Drawing.Point(15,47);
        }

        /// <summary>
        /// 親フォームに対しての解放イベント
        /// </summary>
        public override void ReleaseEvent()
        {
            // Nothing was subscribed if the parent is missing, so there is nothing to detach.
            if (ParentCallBack == null) return;
            //解放作業
            ParentCallBack.MouseDownOnRiverSection -= new MouseDownOnRiverSectionHandler(ParentCallBack_MouseDownOnRiverSection);
        }
        #endregion

        #region パブリック プロパティ
        /// <summary>
        /// The owning main form; it supplies EditManager, map lookups and the river-section mouse
        /// event.
        /// </summary>
        public frmMain ParentCallBack { get; set; }
        #endregion

        #region イベント定義
        /// <summary>
        /// Backing delegate for FormClosed2. It is invoked by the OK and Cancel handlers, not by
        /// the WinForms close sequence.
        /// </summary>
        private EventHandler efdb_FormClosed;
        public event EventHandler FormClosed2
        {
            add { efdb_FormClosed += value; }
            remove { efdb_FormClosed -= value; }
        }
        #endregion
        
        #region メソッドdefine
        /// <summary>
        /// Formを初期化する
        /// </summary>
        private void InitContorls()
        {
            //河道断面から実施済ならば、河道断面から入力可能（２次元解析してる場合のみ）
            rgrpEditClass.Properties.Items[1].Enabled = ParentCallBack.EditManager.ProjectStat.IsAnalyzedRiverWaters;
            //河道断面から入力出来なければ、
            if (!ParentCallBack.EditManager.ProjectStat.IsAnalyzedRiverWaters)
            {
                // Setting the index here raises SelectedIndexChanged, which calls this method
                // again. The second pass sees index 0 and ends, so the recursion is one level
                // deep.
                rgrpEditClass.SelectedIndex = 0;
            }
            //入力区分から初期化
            if (rgrpEditClass.SelectedIndex == 0)
            {
                //時系列で編集
                grpcChronological.Visible = true;
                // Time-series editing: the grid panel is shown and the river-section panel hidden.
                grpcRiverChannel.Visible = false;
            }
            else
            {
                //河道断面で編集
                grpcChronological.Visible = false;
                // River-section editing: only the outflow section box is shown.
                grpcRiverChannel.Visible = true;
            }
        }
        /// <summary>
        /// ヘッダーを初期化する
        /// </summary>
        protected override void InitHeader()
        {
            // The finally block resumes grid layout even if building the header throws.
            try
            {
                #region セル用View定義
                //セル用View(行列ヘッダ)
                var view_header = new SourceGrid.Cells.Views.Cell()
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    //背景色
                    BackColor = SystemColors.Control,
                    //文字色
                    ForeColor = Color.Black,
                    //中央寄せ
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
                };

                #endregion
                #region ヘッダ設定
                // The SourceGrid indexer takes the row first. Here row 0 stays fixed and r walks
                // the columns.
                int r = 0;
                //行列数設定(ｸﾞﾘｯﾄﾞ行数は元データ行数+行ヘッダ行数)
                grdMostBottomLevelEdit.ColumnsCount = csMaxHeaderColCount;
                // Clearing first lets InitHeader run again without stacking extra header rows.
                grdMostBottomLevelEdit.Rows.Clear();
                grdMostBottomLevelEdit.Rows.InsertRange(0, csMaxHeaderRowCount);
                //グリッドの固定行
                grdMostBottomLevelEdit.FixedRows = csMaxHeaderRowCount;

                // The first header label goes over column 0, the time column.
                grdMostBottomLevelEdit[0, r] = new SourceGrid.Cells.Header(DuctLineBottomDataTable.RowHeader1[0]);
                grdMostBottomLevelEdit[0, r].View = view_header;//記述しないとｽﾀｲﾙが適用されない

                r++;
                // The second header label goes over column 1, the water level column.
                grdMostBottomLevelEdit[0, r] = new SourceGrid.Cells.Header(DuctLineBottomDataTable.RowHeader1[1]);
                grdMostBottomLevelEdit[0, r].View = view_header;//記述しないとｽﾀｲﾙが適用されない


                // After these steps the grid has exactly one header row and two columns.
                r++;
                //-----------------------------------------------------------
                //セルの幅の設定
                grdMostBottomLevelEdit.MinimumWidth = csMinCellWidth;
                //ｾﾙ自動で拡大させる
                grdMostBottomLevelEdit.AutoSizeCells();
                #endregion
            }
            finally
            {
                grdMostBottomLevelEdit.ResumeLayout();
            }
        }
        /// <summary>
        /// 格子線描画
        /// </summary>
        public override void InitGrid()
        {
            InitHeader();
        }
        /// <summary>
        /// GridにData部を描画する
        /// </summary>
        public override void DisplayData(RecordBase rcdReference)
        {
            // The cast throws InvalidCastException if the form is handed any other record type.
            DuctLineBottomDataRecord record = (DuctLineBottomDataRecord)rcdReference;
            _referenceRecord = (DuctLineBottomDataRecord)rcdReference;
            // EventStopFlg stays true during the whole load, and sbtnUpdate_Click refuses to save
            // while it is set; the finally block clears it even on failure.
            try
            {
                // Layout is suspended while rows and cells are rebuilt so the grid is not laid out
                // once per row.
                grdMostBottomLevelEdit.SuspendLayout();
                //ダミー処理を行う
                EventStopFlg = true;

                // Any row count above 1 means data rows are left from an earlier record, and all
                // rows after the header are removed.
                int removeRange = grdMostBottomLevelEdit.RowsCount - 1;
                if (removeRange > 0)
                {
                    grdMostBottomLevelEdit.Rows.RemoveRange(csMaxHeaderRowCount, grdMostBottomLevelEdit.RowsCount - csMaxHeaderRowCount);
                }
                // One grid row per stored level, inserted after the header. For example, 300
                // levels give 301 rows in total.
                if (record.WaterLevelData.Count > 0)
                {
                    grdMostBottomLevelEdit.Rows.InsertRange(csMaxHeaderRowCount, record.WaterLevelData.Count);
                }

                #region エディタ用定義
                //TimeDistanceは秒数が入っている
                //秒数⇒時：分：秒へ変換する必要がある
                TextBoxNumeric number_EditorOrder = new TextBoxNumeric(typeof(int));
                // Whole-number editor with no decimal places.
                number_EditorOrder.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(int), "#####0");
                number_EditorOrder.EnableEdit = true;
                TextBoxNumeric number_EditorOrderEdit = new TextBoxNumeric(typeof(int));
                number_EditorOrderEdit.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(int), "#####0");
                number_EditorOrderEdit.EnableEdit = false;

                // This editor is used for the water level cells and shows six decimal places.
                TextBoxNumeric number_Editor = new TextBoxNumeric(typeof(double));
                number_Editor.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(double), "###0.000000");
                number_Editor.EnableEdit = true;

                //時刻欄の表示
                var view_DepthNormal = new SourceGrid.Cells.Views.Cell()
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    //背景色
                    BackColor = SystemColors.Window,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
                };
                //時系列水位データの値表示色変更
                var view_TimeData = new SourceGrid.Cells.Views.Cell()
                {
                    ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering,
                    //背景色
                    BackColor = SystemColors.Window,
                    ForeColor = Color.Black,
                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight
                };
                DateTime timeDataTimeDistance = new DateTime();
                // A positive interval in seconds is converted for the time editor. A value of zero
                // or less shows 00:00:00.
                if (record.TimeDistance > 0)
                {
                    timeDataTimeDistance = GlobalMethod.ConvetSecondToTime(record.TimeDistance);
                }
                else
                {
                    timeDataTimeDistance = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, 0, 0, 0);
                }
                // The time editor shows the interval itself, not a clock time.
                tmeDataTimeDistance.Time = timeDataTimeDistance;
                // The NumericUpDown only accepts 1 to 300, so record counts outside that range are
                // not kept as typed.
                nudDataCount.Text = record.DataCount.ToString();
                // Time labels start at the project's data start time and advance by the record's
                // interval for each row.
                DateTime displayDateTimeDefalt = ParentCallBack.EditManager.TimeDefinition.DataStartTime;
                // Despite the names, c is the grid row (first index) and r the column (second
                // index).
                int r = 0;
                int c = 0;
                int rResult = 0;
                // Seconds added to the displayed time after each row.
                int todal = record.TimeDistance;
                //初期化
                foreach (double levelValue in record.WaterLevelData)
                {
                    r = 0;
                    c++;
                    rResult++;
                    r = 0;
                    // Column 0 shows a read-only time label. Because the format is HH:mm:ss,
                    // labels wrap after 24 hours. For example, with a start of 23:00:00 and 3600
                    // s, the second row reads 00:00:00.
                    grdMostBottomLevelEdit[c, r] = new SourceGrid.Cells.Cell(displayDateTimeDefalt.ToString("HH:mm:ss"), typeof(string));
                    grdMostBottomLevelEdit[c, r].Editor.EnableEdit = false;
                    grdMostBottomLevelEdit[c, r].View = view_DepthNormal;
                    r++;
                    // Column 1 holds the editable level; UpdateFields reads it back from column 1
                    // of rows 1..DataCount.
                    grdMostBottomLevelEdit[c, r] = new SourceGrid.Cells.Cell(levelValue, typeof(decimal));
                    grdMostBottomLevelEdit[c, r].Editor = number_Editor;
                    grdMostBottomLevelEdit[c, r].View = view_TimeData;
                    // Example: with a start of 00:00:00 and an interval of 600, rows read
                    // 00:00:00, 00:10:00, 00:20:00 and so on.
                    r++;
                    //更新
                    displayDateTimeDefalt = displayDateTimeDefalt.AddSeconds(todal);
                }
                #endregion
                //セル幅設定
                grdMostBottomLevelEdit.AutoSizeCells();
                // Class value 0 selects time-series editing; any other value selects river-section
                // editing. Setting SelectedIndex also runs InitContorls through the change
                // handler, which can force index 0 back when river analysis is not available.
                if ((int)record.InputWaterLevelClass == 0)
                {
                    rgrpEditClass.SelectedIndex = 0;
                }
                else
                {
                    rgrpEditClass.SelectedIndex = 1;
                }
                txeDrainageWardNumber.Text = record.DrainageWardNumber.ToString();
                txeBottomEndDuctNumber.Text = record.BottomEndDuctLineNumber.ToString();
                string strSectionNo = "";


                // An empty ID, or an ID with no matching map feature, leaves the section box
                // blank.
                if (!record.OutflowRiverSectionID.IsEmpty)
                {
                    SharpMap.Data.FeatureDataRow row = ParentCallBack.SearchFeatureRow<RiverSection>(record.OutflowRiverSectionID);
                    if (row != null)
                    {
                        // The feature row stores the RiverSection object under the "DataValue"
                        // column.
                        strSectionNo = ((RiverSection)row["DataValue"]).DisplayName;
                    }
                }
                txeOutflowSectionNo.Text = strSectionNo;

                // The checkbox decides whether the record is marked as used when the form is
                // saved.
                if (record.IsUsedFlg)
                {
                    chkeUsedFlg.Checked = true;
                }
                else
                {
                    chkeUsedFlg.Checked = false;
                }

            }
            finally
            {
                // Resumes the layout that was suspended at the start of the try block.
                grdMostBottomLevelEdit.ResumeLayout();
                //ダミー処理解除
                EventStopFlg = false;
            }
        }
        /// <summary>
        /// 入力値をチェックする。
        /// </summary>
        /// <returns>ture:チェック結果正常 false:チェック結果異常</returns>
        protected override bool ValidateData()
        {
            //ture:チェック結果正常 false:チェック結果異常
            bool IsSuccess = true;
            //行数確認
            int lastRowsCount = grdMostBottomLevelEdit.RowsCount - 1;
            // Data rows are counted as RowsCount minus the one header row and must equal the count
            // box. For example, 301 rows with a count of 100 fail until the user initializes. This
            // check also runs in river-section mode.
            int dataCount = Convert.ToInt32(nudDataCount.Text);
            if (lastRowsCount != dataCount)
            {
                string strMessage = "入力データ数が一致しません。データを初期化して下さい。";
                // Only a warning is shown; the caller then skips UpdateFields.
                MessageBox.Show(strMessage, "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                IsSuccess = false;
            }
            return IsSuccess;
        }
        /// <summary>
        /// Fieldに入力値を設定します。
        /// </summary>
        /// <returns>メソッドの実行結果を返します。</returns>
        protected override MethodResult UpdateFields(DataManager dataRootClass)
        {
            // Writes into _referenceRecord, the record last passed to DisplayData, so DisplayData
            // must have run first.
            MethodResult result = new MethodResult();
            DuctLineBottomDataRecord record = _referenceRecord;
            try
            {
                double dmyValue = 0;
                // The count box is limited to 1–300, so the text normally parses.
                int dataCount = Convert.ToInt32(nudDataCount.Text);
                // The time editor's clock part is turned into a length in seconds. For example,
                // 01:30:15 gives 3600 + 1800 + 15 = 5415.
                DateTime dmyDueDate = tmeDataTimeDistance.Time;
                //データ時間間隔は秒なのでそれに合わせる
                int second = dmyDueDate.Hour * 3600 + dmyDueDate.Minute * 60 + dmyDueDate.Second;
                #region この時の管路は水位を入力する
                // River-section mode only stores the class. The section ID was already written by
                // the map click handler, and the levels, count and interval are left as they are.
                if (rgrpEditClass.SelectedIndex == 1)
                {
                    record.InputWaterLevelClass = DuctLineBottomDataTable.InputWaterLvClass.河道水位;
                }
                else
                {
                    // Time-series mode replaces the level list with the grid contents.
                    record.InputWaterLevelClass = DuctLineBottomDataTable.InputWaterLvClass.時系列水位;
                    // Time-series mode clears the outflow section link on the shown record when saved.
                    record.OutflowRiverSectionID = ObjectId<RiverSection>.Empty;
                    #region データ数更新
                    // The count and interval are shared: they are written to the bottom data of
                    // every duct line, not only the shown record.
                    foreach (var rcdTemp in dataRootClass.DuctLine.DuctLineRecords)
                    {
                        //全管路下端のデータ数、データ時間間隔の取得
                        rcdTemp.DuctLineBottom.DataCount = dataCount;
                        rcdTemp.DuctLineBottom.TimeDistance = second;
                    }

                    #endregion
                    #region 水位欄は入力値を更新する
                    // The loop reads rows 1 through dataCount. ValidateData has already ensured
                    // these rows exist.
                    int lastRow = dataCount + 1;
                    // A grid with only the header row leaves the stored levels untouched.
                    if (grdMostBottomLevelEdit.RowsCount != 1)
                    {
                        record.WaterLevelData.Clear();
                        //時系列で編集
                        for (int rowWatch = 1; rowWatch < lastRow; rowWatch++)
                        {
                            // Row rowWatch, column 1 is the level cell. A null cell value converts
                            // to 0.
                            dmyValue = Convert.ToDouble(grdMostBottomLevelEdit[rowWatch, 1].Value);
                            record.WaterLevelData.Add(dmyValue);
                        }
                    }
                    #endregion
                }
                #endregion
                // The used flag is written in both input modes.
                if (chkeUsedFlg.Checked)
                {
                    record.IsUsedFlg = true;
                }
                else
                {
                    record.IsUsedFlg = false;
                }

                // Success is only reported if every step above completed.
                result.IsSuccess = true;
            }
            catch (InvalidCastException)
            {
                // Changes already written to the record before the exception stay in place; only
                // the result reports failure.
                result.FailReason = MethodResult.FailResultEnum.InvalidCastException;
                result.IsSuccess = false;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Caught separately so the caller can tell the two failure kinds apart through
                // FailReason.
                result.FailReason = MethodResult.FailResultEnum.ArgumentOutOfRangeException;
                result.IsSuccess = false;
            }
            //返り値を返します。
            return result;
        }
        /// <summary>
        /// 水位グリッドセルリセットする
        /// </summary>
        /// <param name="dataRootClass"></param>
        private void InitWaterLevelFields(DataManager dataRootClass, int dataCount,int todalTime)
        {
            // Every slot is reset to 0. For example, a dataCount of 3 gives [0, 0, 0] for each
            // duct line.
            double dmyValue = 0;
            //1管路下端データにつき水位は1本
            foreach (var rcdHydroWater in dataRootClass.DuctLine.DuctLineRecords)
            {
                //全管路下端のデータ数、データ時間間隔の取得
                rcdHydroWater.DuctLineBottom.DataCount = dataCount;
                // todalTime is the interval in seconds, worked out by the caller from the time
                // editor.
                rcdHydroWater.DuctLineBottom.TimeDistance = todalTime;
                // The old levels are removed before refilling, so each list ends with exactly
                // dataCount entries.
                rcdHydroWater.DuctLineBottom.WaterLevelData.Clear();
                for (int i = 0; i < dataCount; i++)
                {
                    rcdHydroWater.DuctLineBottom.WaterLevelData.Add(dmyValue);
                }
            }
        }
        #endregion
        #region サブ処理
        /// <summary>
        /// 入力区分で表示を切り替える
        /// </summary>
        private void ChangeView()
        {
            //入力区分から初期化
            if (rgrpEditClass.SelectedIndex == 0)
            {
                //時系列で編集
                grpcRiverChannel.Visible = false;
                // Shows the same panel combination as InitContorls for the current index, but does
                // not change which radio item is enabled.
                grpcChronological.Visible = true;
            }
            else
            {
                grpcRiverChannel.Visible = true;
                grpcChronological.Visible = false;
            }
        }
        #endregion
        #region イベントプロシージャ
        private void frmDuctLineBottomData_Load(object sender, EventArgs e)
        {

        }
        //ｺﾝﾃｷｽﾄﾒﾆｭｰ ********************************************************************************
        private void tsmiEdit_AllSelect_Click(object sender, EventArgs e)
        {
            // The second argument is passed as 1 to the base-class selection helper.
            GridSelectALL(grdMostBottomLevelEdit, 1);
        }

        private void tsmiEdit_UnAllSelect_Click(object sender, EventArgs e)
        {
            GridUnSelectALL(grdMostBottomLevelEdit, 1);
        }

        private void tsmiEdit_Copy_Click(object sender, EventArgs e)
        {
            CopyGridToClipBoard(grdMostBottomLevelEdit);
        }

        private void tsmiEdit_Paste_Click(object sender, EventArgs e)
        {
            // Cells are resized after pasting because pasted values can be wider than the current
            // columns.
            PasteClipBoardToGrid(grdMostBottomLevelEdit);
            grdMostBottomLevelEdit.AutoSizeCells();
        }
        //ｺﾝﾃｷｽﾄﾒﾆｭｰ ***********************************************************
        private void txeDrainageWardNumber_Enter(object sender, EventArgs e)
        {
            // Selects all text on entry, so typing replaces the value.
            txeDrainageWardNumber.SelectAll();
        }

        private void txeBottomEndDuctNumber_Enter(object sender, EventArgs e)
        {
            txeBottomEndDuctNumber.SelectAll();
        }

        /// <summary>
        /// [OK]ｸﾘｯｸﾌｧﾝｸｼｮﾝ
        /// </summary>
        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            //変更によってメインフレームの値を更新する
            //データ処理中は変更できない
            if (EventStopFlg)
            {
                // Blocks saving while DisplayData is still loading the controls.
                MessageBox.Show("データ処理中は更新できません。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //入力チェック
            if (ValidateData())
            {
                // Values are written into the shared EditManager data, so the count and interval
                // of all duct lines change here.
                MethodResult dmyResult = UpdateFields(ParentCallBack.EditManager);
                //正常なら
                bool IsSuccess = dmyResult.IsSuccess;
                // Only the form is hidden; the same instance is reused and refilled by
                // DisplayData.
                if (IsSuccess)
                {
                    //Formを非表示に変更するのみ 
                    FormHide();
                }
                else
                {
                    string strMessage = "管路下端データを更新できませんでした。";
                    MessageBox.Show(strMessage, "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // FormClosed2 is raised after every click that passes the busy check, including failed
            // validation and failed updates, so subscribers cannot assume the form was hidden.
            if (efdb_FormClosed != null)
            {
                efdb_FormClosed(this, new EventArgs());
            }
        }

        /// <summary>
        /// [Cancel]ｸﾘｯｸﾌｧﾝｸｼｮﾝ
        /// </summary>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back. A section already picked on the map stays on the record,
            // because the click handler writes it directly.
            FormHide();
            if (efdb_FormClosed != null)
            {
                efdb_FormClosed(this, new EventArgs());
            }
        }
        /// <summary>
        /// データ数の初期化ボタンをクリック 
        /// </summary>
        private void sbtnInitDataCount_Click(object sender, EventArgs e)
        {
            int dataCount = 0;
            DateTime dmyDueDate = tmeDataTimeDistance.Time;
            // The interval in seconds, worked out the same way as in UpdateFields.
            int totalTime = dmyDueDate.Hour * 3600 + dmyDueDate.Minute * 60 + dmyDueDate.Second;
            bool chkDataCount = Int32.TryParse(nudDataCount.Text, out dataCount);
            //数字
            if (!chkDataCount)
            {
                MessageBox.Show("データ数が異常です。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //データ時間間隔は秒数で計算するため最小の１秒を下回ることがないか確認
            if (totalTime < 1)
            {
                // An interval of 00:00:00 gives 0 seconds and is rejected.
                MessageBox.Show("データ時間間隔は１秒以上です。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string strMessage = "入力済の最下流端水位は削除されますが、初期化しますか？";
            // The default button is No, because confirming wipes the entered levels of every duct
            // line.
            DialogResult dmyDialog = MessageBox.Show(strMessage, "初期化確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dmyDialog == DialogResult.Yes)
            {
                // DisplayData resets the checkbox from the record, so the user's unsaved choice is
                // kept here and restored afterwards.
                bool beforeCheck = chkeUsedFlg.Checked;
                //処理
                //水位欄は初期化
                InitWaterLevelFields(ParentCallBack.EditManager, dataCount, totalTime);
                // Redraws the grid from the shown record after all levels have been reset.
                DisplayData(_referenceRecord);
                chkeUsedFlg.Checked = beforeCheck;
                MessageBox.Show("最下流端水位を初期化しました。", "初期化終了", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void rgrpEditClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the enable rule and the panel visibility for the new selection.
            InitContorls();
        }
        private void ParentCallBack_MouseDownOnRiverSection(System.Windows.Forms.MouseEventArgs args, RiverSection riverSection)
        {
            // Map clicks are only used while the guide label is visible, which is while the
            // section box has focus.
            if (lblcGuideReverPoint.Visible && riverSection != null)
            {
                txeOutflowSectionNo.Text = riverSection.DisplayName;
                // The ID goes straight into the record, before OK is pressed.
                _referenceRecord.OutflowRiverSectionID = riverSection.ObjId;
                //河道断面へフォーカス
                ParentCallBack.FlashRiverSection<RiverSection>(riverSection.ObjId);
            }
        }

        /// <summary>
        /// Entering the section box shows the guide, tells the parent to cancel its current
        /// command, shows the river-section layer and redraws the map. txeRiverSplitNumber_Leave
        /// undoes each of these steps.
        /// </summary>
        private void txeRiverSplitNumber_Enter(object sender, EventArgs e)
        {
            lblcGuideReverPoint.Visible = true;
            ParentCallBack.CancelCommand = true;
            ParentCallBack.RiverSectionLayerVisible = true;
            ParentCallBack.ReDrawMap(false);
        }

        private void txeRiverSplitNumber_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reverses every setting made on entry, so the map returns to its normal state once focus
        /// leaves the box.
        /// </summary>
        private void txeRiverSplitNumber_Leave(object sender, EventArgs e)
        {
            lblcGuideReverPoint.Visible = false;
            ParentCallBack.CancelCommand = false;
            ParentCallBack.RiverSectionLayerVisible = false;
            ParentCallBack.ReDrawMap(false);
        }

        private void frmDuctLineBottomData_VisibleChanged(object sender, EventArgs e)
        {
            // Runs again each time the form is shown, because whether the river analysis exists
            // can change while the form is hidden.
            if (this.Visible)
            {
                InitContorls();
            }
        }

        #endregion
    }
}
