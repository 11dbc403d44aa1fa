/*
 * Runs five data checkers against the parent form's EditManager, gathers every failure into a
 * master list, and shows a copy filtered by the two checkboxes in a read-only grid bound through a
 * BindingSource. Double-clicking a row routes the record by its TargetClass to a handler that
 * opens the matching edit form, switches the main form's edit mode or toolbar, and selects the
 * offending item on the map or in a table. The pump and waterway handlers save and then restore
 * the Visible flag of FrmAnalyzeStart.Dcv around their work. Closing by the user only hides the
 * form; system, owner and application-exit closes save the settings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Class.DataChecker;
using ObdeLin.Data;
using ObdeLin.Properties;
using SharpMap.Layers;

namespace ObdeLin.SubForm
{
    public partial class DataCheckStateView : Form
    {
        /// <summary>
        /// 親インスタンスの参照を保有する
        /// </summary>
        private readonly frmMain _myInstance;
        /// <summary>
        /// Filtered list currently bound to the grid; grid row indexes are looked up in this list,
        /// so it is replaced together with the binding in DisplayValidateResult.
        /// </summary>
        private List<DataCheckFailRecord> _failList;
        /// <summary>
        /// Every record from the last VallidateData run; filtering reads it but never changes it.
        /// </summary>
        private List<DataCheckFailRecord> _failListMaster;
        private BindingSource _bindSrc;

        /// <summary>
        /// Visible flag of FrmAnalyzeStart.Dcv, written by SaveDataCheckFormViewState and written
        /// back by RestoreDataCheckFormViewState; it starts as false.
        /// </summary>
        private bool _dChkViewViewState;

        /// <summary>
        /// The parent is required: every detail handler and every checker reads its EditManager,
        /// FormManager or map objects.
        /// </summary>
        public DataCheckStateView(frmMain parent)
        {
            //コンポーネントの初期化
            InitializeComponent();

            //親インスタンスをフィールドにセットする
            _myInstance = parent;

            //バインド無効化
            CheckResultViewer.DataSource = null;

            // Both lists start empty, so filtering before the first validation binds an empty
            // grid.
            _failList = new List<DataCheckFailRecord>();
            _failListMaster = new List<DataCheckFailRecord>();
        }

        /// <summary>
        /// データのチェックの結果、エラーが見つかったかどうか
        /// </summary>
        public bool IsErrorFind { get; set; }

        /// <summary>
        /// 詳細ビューに表示する
        /// </summary>
        /// <param name="failRecord"></param>
        private void DisplayDetailsForSelectedRow(DataCheckFailRecord failRecord)
        {
            // A null record does nothing, so no form is opened.
            if (failRecord == null)
            {
                return;
            }

            // WaterWay and Sewage share one handler, and the two pump classes share another, told
            // apart by the isSewage flag; any other value throws ArgumentOutOfRangeException out
            // of the double-click handler.
            switch (failRecord.TargetClass)
            {
                case DataCheckObecjt.WaterWay:
                case DataCheckObecjt.Sewage:
                    DisplayWaterWayOrSewageDetail(failRecord);
                    break;
                case DataCheckObecjt.MeshLandCategory:
                    DisplayMeshLandCategoryDetail(failRecord);
                    break;
                case DataCheckObecjt.Embank:
                    DisplayEmbankDetail(failRecord);
                    break;
                case DataCheckObecjt.PumpBaseWaterWay:
                    DisplayPumpBaseDetails(failRecord);
                    break;
                case DataCheckObecjt.PumpBaseSewage:
                    DisplayPumpBaseDetails(failRecord, true);
                    break;
                case DataCheckObecjt.ManHole:
                    DisplayManHoleDetail(failRecord);
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// 堤防データを選択して表示する
        /// </summary>
        /// <param name="failRecord"></param>
        private void DisplayEmbankDetail(DataCheckFailRecord failRecord)
        {
            // All three are read through the parent on each call.
            var dataManage = _myInstance.EditManager;
            var formMgr = _myInstance.FormManager;
            var frmEmbnk = formMgr.FrmEnbankEdit;

            //堤防フォームが表示されていなければ表示する
            if (!frmEmbnk.Visible)
            {
                //堤防データ表を設定
                var table = _myInstance.EditManager.Enbankment;
                // The full embankment table is loaded only when the form was hidden; an already
                // visible form keeps what it shows.
                frmEmbnk.DisplayData(table);

                //可視
                frmEmbnk.Visible = true;
            }

            // If the reference is not an EmbankmentGroup, the form is still shown but nothing is
            // selected.
            var refData = failRecord.Reference as EmbankmentGroup;
            if (refData == null)
            {
                return;
            }

            // The map click is synthesized only when the mode is not already PointerEmBank.
            // EditState is assigned before Execute, so the synthetic click runs with the
            // embankment mode in place.
            if (_myInstance.EditState != frmMain.EditMode.PointerEmBank)
            {
                //堤防のメッシュで地図を更新する
                var mesh = Utils.GetMeshRecord(dataManage.MeshMapData, refData.MeshNumber);

                //エディットモードに堤防セットして
                _myInstance.EditState = frmMain.EditMode.PointerEmBank;
                //地図のメッシュにクリックイベントを起こして強制選択状態にする
                var imgLoc = _myInstance.MapViewObj.Map.WorldToImage(mesh.MapWorldCenterLocation);
                // The mesh centre is converted from world to image coordinates and truncated to
                // int; the event is one left click with a wheel delta of zero.
                var me = new MouseEventArgs(MouseButtons.Left, 1, (int)imgLoc.X, (int)imgLoc.Y, 0);
                //地図上のメッシュマウスダウンイベントを発動する
                _myInstance.MapViewEventsMgr.MouseLeftDownMgr.Execute(me);

                //該当ツールバーを発見したら表示してメニューをチェック状態にする
                ToolStrip targetToolBar;
                ToolStripButton targetMenu;
                // Both lookups must succeed; if either key is missing, the toolbars and menu check
                // state are left as they were.
                if (_myInstance.ToolBarDict.TryGetValue("EditEmBank", out targetToolBar) &&
                    _myInstance.ToolMenuItemDict.TryGetValue("MapSelectItemOfEditEmBank", out targetMenu))
                {
                    //全ツールバーを非表示にする
                    _myInstance.ClearAllToolBar();
                    //ターゲットを表示する
                    targetToolBar.Visible = true;
                    //ツールバーボタンをチェック状態にする
                    targetMenu.Checked = true;
                }

                //図面アドバイスを堤防選択に切り替える
                _myInstance.ChangeDisplayGuide(DisplayGuideType.SelectEmbankment);
            }

            //地図上の堤防メッシュを強制選択する
            frmEmbnk.EmbankMeshSelected(refData.MeshNumber);

            //最後に堤防データを表示する
            frmEmbnk.DisplayData(refData);
        }

        /// <summary>
        /// ポンプ拠点データを選択して表示する
        /// </summary>
        /// <param name="failRecord"></param>
        /// <param name="isSewage"></param>
        private void DisplayPumpBaseDetails(DataCheckFailRecord failRecord, bool isSewage = false)
        {
            //格納しておく
            SaveDataCheckFormViewState();

            // The form and data manager are taken from the parent each time.
            var formMgr = _myInstance.FormManager;
            var dataMgr = _myInstance.EditManager;
            var frmPump = formMgr.FrmPumpEdit;

            //ポンプフォームが表示されていなければ表示する
            if (!frmPump.Visible)
            {
                PumpDataTable table;
                // isSewage chooses both the pump table and the edit mode, but only when the pump
                // form was hidden; a visible form keeps its current table and mode.
                if (isSewage == false)
                {
                    //選択状態を移行
                    table = dataMgr.IxravioWaterWayPumpBase;
                    _myInstance.SetNewEditState(frmMain.EditMode.IxravioPumpOfWaterWayOnMap);
                }
                else
                {
                    //選択状態を移行
                    table =  dataMgr.IxravioSewagePumpBase;
                    _myInstance.SetNewEditState(frmMain.EditMode.IxravioPumpOfSewageOnMap);
                }

                //テーブルを表示する
                frmPump.DisplayData(table);
                //可視
                frmPump.Visible = true;
            }

            //地図上のポンプを強制選択する
            var refData = failRecord.Reference as PumpDataRecord;
            // A record whose reference is not a PumpDataRecord stops here, after the form has been
            // made visible.
            if (refData == null)
            {
                return;
            }
            // The selection is pushed to the pump form first, then to the main form, and the map
            // is redrawn before the record's details are displayed.
            frmPump.ParentCallBackSelectedPump(refData, true);
            _myInstance.SelectPump(refData);
            //地図を描きなおす
            _myInstance.ReDrawMap(false);

            //最後にポンプデータを表示する
            frmPump.DisplayData(refData);

            //前回の表示を復元する
            RestoreDataCheckFormViewState();
        }

        /// <summary>
        /// 土地分類結果のデータを正しいメッシュを選択して表示する
        /// </summary>
        /// <param name="failRecord"></param>
        private void DisplayMeshLandCategoryDetail(DataCheckFailRecord failRecord)
        {
            // The mesh grid editor is taken from the parent's FormManager.
            var formMgr = _myInstance.FormManager;
            var frm = formMgr.FrmMeshGridEditer;

            //開いていない場合は表示後にメッシュ番号で該当行を強制選択させる
            if (!frm.Visible)
            {
                //データ系を展開する
                frm.DisplayData(_myInstance.EditManager);

                //可視
                frm.Visible = true;
            }

            // A reference that is not a MeshRecord leaves the editor open with no row moved.
            var refData = failRecord.Reference as MeshRecord;
            if (refData == null)
            {
                return;
            }

            // Selection is done by mesh number, not by record identity.
            frm.MoveActiveRowToMeshNumber(refData.MeshNumber);
        }

        /// <summary>
        /// 下水、水路データを正しく地図上から選択して表示させる
        /// </summary>
        /// <param name="failRecord"></param>
        private void DisplayWaterWayOrSewageDetail(DataCheckFailRecord failRecord)
        {
            //格納しておく
            SaveDataCheckFormViewState();

            if (_myInstance.EditState != frmMain.EditMode.IxravioWaterWayOnMap
                || _myInstance.EditState != frmMain.EditMode.IxravioSewageOnMap)
            {
                //選択状態を移行
                switch (failRecord.TargetClass)
                {
                    // TargetClass picks the map edit mode; DisplayDetailsForSelectedRow routes
                    // only WaterWay and Sewage here, and any other value throws.
                    case DataCheckObecjt.WaterWay:
                        _myInstance.SetNewEditState(frmMain.EditMode.IxravioWaterWayOnMap);
                        break;
                    case DataCheckObecjt.Sewage:
                        _myInstance.SetNewEditState(frmMain.EditMode.IxravioSewageOnMap);
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException();
                }
            }

            // Both waterway and sewage records are read as WaterWayDataRecord; any other reference
            // skips the details, but the saved view state is still restored below.
            var refData = failRecord.Reference as WaterWayDataRecord;
            if (refData != null)
            {
                _myInstance.WaterWayMaker.DisplayWaterWayDetails(refData);
            }
            
            //前回の表示を復元する
            RestoreDataCheckFormViewState();
        }

        /// <summary>
        /// マンホールの位置、選択を行う
        /// </summary>
        /// <param name="failRecord"></param>
        private void DisplayManHoleDetail(DataCheckFailRecord failRecord)
        {
            // Unlike the other handlers, this one reloads the manhole data on every call, even
            // when the form is already visible.
            var dataMgr = _myInstance.EditManager;
            var frmMgr = _myInstance.FormManager;
            var frm = frmMgr.FrmMHoleEdit;

            //マンホールデータを表示する
            frm.DisplayData(_myInstance.EditManager);
            //開いていない場合は表示
            if (!frm.Visible)
            {
                frm.Visible = true;
            }

            var refData = failRecord.Reference as ManHoleRecord;
            if (refData == null)
            {
                return;
            }

            // The same synthetic-click sequence as the embankment handler, but it uses
            // ManHoleMeshNumber and PointerIxravioManHole and switches the display guide off.
            if (_myInstance.EditState != frmMain.EditMode.PointerIxravioManHole)
            {
                //マンホールのメッシュで地図を更新する
                var mesh = Utils.GetMeshRecord(dataMgr.MeshMapData, refData.ManHoleMeshNumber);

                //エディットモードにマンホール・ポインタをセットして
                _myInstance.EditState = frmMain.EditMode.PointerIxravioManHole;
                //地図のメッシュにクリックイベントを起こして強制選択状態にする
                var imgLoc  = _myInstance.MapViewObj.Map.WorldToImage(mesh.MapWorldCenterLocation);
                var me      = new MouseEventArgs(MouseButtons.Left, 1, (int)imgLoc.X, (int)imgLoc.Y, 0);
                //地図上のメッシュマウスダウンイベントを発動する
                _myInstance.MapViewEventsMgr.MouseLeftDownMgr.Execute(me);
                
                //該当ツールバーを発見したら表示してメニューをチェック状態にする
                ToolStrip targetToolBar;
                ToolStripButton targetMenu;
                // When either key is absent, the toolbar state is left unchanged.
                if (_myInstance.ToolBarDict.TryGetValue("EditDrainManHole", out targetToolBar) &&
                    _myInstance.ToolMenuItemDict.TryGetValue("MapSelectItemOfEditDrainManHole", out targetMenu))
                {
                    //全ツールバーを非表示にする
                    _myInstance.ClearAllToolBar();
                    //ターゲットを表示する
                    targetToolBar.Visible = true;
                    //ツールバーボタンをチェック状態にする
                    targetMenu.Checked = true;
                }

                //図面アドバイスを無効化
                _myInstance.ChangeDisplayGuide(DisplayGuideType.None);
            }

            //表でマンホールを強制選択する
            frm.SelectManHole(refData);
        }

        /// <summary>
        /// Each guard returns without touching the stored flag, so a later restore writes back
        /// whatever value was stored before, which is false if nothing was ever saved.
        /// </summary>
        private void SaveDataCheckFormViewState()
        {
            if (_myInstance == null)
            {
                return;
            }

            if (_myInstance.FormManager == null)
            {
                return;
            }

            if (_myInstance.FormManager.FrmAnalyzeStart == null)
            {
                return;
            }


            // Only the Visible flag is recorded, not position or content.
            _dChkViewViewState = _myInstance.FormManager.FrmAnalyzeStart.Dcv.Visible;
        }
        /// <summary>
        /// The same three guards as in the save, so a restore is skipped exactly when a save would
        /// have been.
        /// </summary>
        private void RestoreDataCheckFormViewState()
        {
            if (_myInstance == null)
            {
                return;
            }

            if (_myInstance.FormManager == null)
            {
                return;
            }

            if (_myInstance.FormManager.FrmAnalyzeStart == null)
            {
                return;
            }


            _myInstance.FormManager.FrmAnalyzeStart.Dcv.Visible = _dChkViewViewState;
        }

        /// <summary>
        /// データのバリデーションをかける
        /// </summary>
        public void VallidateData()
        {
            //ソースを解除
            CheckResultViewer.DataSource = null;
            //初期化
            _failList.Clear();
            // The master list is cleared along with the filtered list, so results from an earlier
            // run never carry over.
            _failListMaster.Clear();
            // Recomputed from scratch on each run.
            IsErrorFind = false;

            //チェック実施
            //排水施設本体
            var ixravioWaterWayCheck = new IxravioWaterWayChecker(_myInstance.EditManager);
            // Each checker is built on the current EditManager, run, and its Result appended.
            // Append order fixes the grid order: waterway, sewage, land category, embankment, then
            // manhole.
            ixravioWaterWayCheck.Validate();
            if (ixravioWaterWayCheck.Result.Count > 0)
            {
                _failListMaster.AddRange(ixravioWaterWayCheck.Result);
            }

            //下水ポンプ場
            var ixravioSewageCheck = new IxravioSewageChecker(_myInstance.EditManager);
            ixravioSewageCheck.Validate();
            if (ixravioSewageCheck.Result.Count > 0)
            {
                _failListMaster.AddRange(ixravioSewageCheck.Result);
            }

            //メッシュ土地分類
            var ixravioLandCatChk = new IxravioLandCategorChecker(_myInstance.EditManager);
            ixravioLandCatChk.Validate();
            if (ixravioLandCatChk.Result.Count > 0)
            {
                _failListMaster.AddRange(ixravioLandCatChk.Result);
            }

            //堤防
            var ixravioEmbnkChk = new IxravioEmbankChecker(_myInstance.EditManager);
            ixravioEmbnkChk.Validate();
            if (ixravioEmbnkChk.Result.Count > 0)
            {
                _failListMaster.AddRange(ixravioEmbnkChk.Result);
            }

            //マンホール
            var ixravioManHoleChk = new IxravioManHoleChecker(_myInstance.EditManager);
            ixravioManHoleChk.Validate();
            if (ixravioManHoleChk.Result.Count > 0)
            {
                _failListMaster.AddRange(ixravioManHoleChk.Result);
            }

            // Set from the unfiltered master list, so warnings count even when the warning
            // checkbox is cleared.
            if (_failListMaster.Count > 0)
            {
                IsErrorFind = true;
            }

            // Binds the filtered result to the grid.
            DisplayValidateResult();
        }

        private void DisplayValidateResult()
        {
            // A new list is produced each time; the old list and its binding are replaced rather
            // than edited.
            _failList = CheckResultFilter();

            //バインドをかける
            _bindSrc = new BindingSource(_failList, string.Empty);
            // Assigning the DataSource makes the grid generate its columns from the record
            // properties.
            CheckResultViewer.DataSource = _bindSrc;

            // Runs after binding because the columns exist only once the data source is set.
            InitializeColumn();
        }

        /// <summary>
        /// UIのフィルターにチェックを入れたら、
        /// フィルターをかけたリストを返す
        /// 通常はヌルにならない。0件のリスト。
        /// </summary>
        /// <returns></returns>
        private List<DataCheckFailRecord> CheckResultFilter()
        {
            // When neither box is checked, this empty list is returned.
            var result = new List<DataCheckFailRecord>();

            // Example: with 3 Danger and 2 Warning records, both boxes give 5 rows, only the
            // critical box gives 3, only the warning box gives 2, and neither gives 0.
            if (IsViewCriticalError.Checked && IsViewWarning.Checked)
            {
                //フルで返したいのでコピー
                result = _failListMaster.ToList();
            }
            else if (IsViewCriticalError.Checked)
            {
                // Only records whose ErrorLv is Danger are kept.
                result = _failListMaster.Where(t => t.ErrorLv == DataCheckFailLv.Danger).ToList();
            }
            else if(IsViewWarning.Checked)
            {
                // Only records whose ErrorLv is Warning are kept.
                result = _failListMaster.Where(t => t.ErrorLv == DataCheckFailLv.Warning).ToList();
            }


            return result;
        }

        /// <summary>
        /// データグリッドビューの初期化処理
        /// </summary>
        private void InitializeColumn()
        {
            // Columns are enumerated untyped, so each one is cast before use.
            foreach (var v in CheckResultViewer.Columns)
            {
                var dgvCol = v as DataGridViewColumn;
                if (dgvCol != null)
                {
                    // Overrides the per-column sizing and centres the header text after each
                    // rebind.
                    dgvCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    dgvCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
        }

        #region イベントハンドラ

        /// <summary>
        /// The refresh button reruns all five checkers instead of only refiltering the existing
        /// results.
        /// </summary>
        private void UpdateFailList_Click(object sender, System.EventArgs e)
        {
            //データのバリデーションをかける
            VallidateData();
        }

        /// <summary>
        /// A RowIndex of -1 is a double-click on the column header row.
        /// </summary>
        private void CheckResultViewer_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            // The row index is used directly as an index into _failList, which matches the grid
            // because the grid is bound to that list.
            try
            {
                // The grid is disabled while the handler runs; the finally block re-enables it
                // even if a handler throws.
                CheckResultViewer.Enabled = false;

                //指定された行にある検査結果の不具合を解消の補助としてフォームを出したり画面を切り替えたりを行う
                var targetRow = _failList[e.RowIndex];

                //結果に応じて表示分岐
                DisplayDetailsForSelectedRow(targetRow);
            }
            finally
            {
                CheckResultViewer.Enabled = true;
            }
        }

        private void DataCheckStateView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // System, owner and application-exit closes save the settings, including the form
            // location bound in the designer, and let the close proceed. A user close, or any
            // reason not listed, is cancelled and the form is hidden, so the instance and its
            // results survive for the next show.
            switch (e.CloseReason)
            {
                case CloseReason.None:
                case CloseReason.WindowsShutDown:
                case CloseReason.TaskManagerClosing:
                case CloseReason.FormOwnerClosing:
                case CloseReason.ApplicationExitCall:
                    //設定をセーブ
                    Settings.Default.Save();
                    break;
                default:
                    //閉じずに非表示にする
                    e.Cancel = true;
                    this.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Both checkboxes share this handler; it refilters the existing master list without
        /// running the checkers again.
        /// </summary>
        private void IsViewErrorStateChanged(object sender, System.EventArgs e)
        {
            //フォームの表示優先度により、再描画をかける
            DisplayValidateResult();
        }
        #endregion
    }
}
