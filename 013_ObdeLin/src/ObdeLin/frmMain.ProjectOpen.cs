/*
 * Loads a project file into the main form and then rebuilds the editing state and the map around
 * the loaded data. ProjectLoad picks a path with a file dialog and passes it to OpenFile. OpenFile
 * deserializes a DataManager, turns away X-Ixravio projects, and points the layer makers, map
 * manager and `_editManager` at the new data. It then moves the input and output folders next to
 * the file, sets the flow chart, toolbar and analysis class, and rebuilds the map layers. Only a
 * load that finishes without returning is added to the file history. InitFlowChart wires the flow
 * chart button handlers, and the other methods set which background and rain-station layers are
 * visible.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using SharpMap;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using SharpMap.Rendering;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using DevExpress.XtraEditors;

namespace ObdeLin
{
#pragma warning disable 618
    /// <summary>
    /// メインフォームのクラス
    /// </summary>
    public partial class frmMain : Form
    {

        /// <summary>
        /// Sets up the shared open dialog for the three extensions shown in its filter and opens
        /// the chosen file only when the user confirms with OK; cancelling does nothing.
        /// </summary>
        private void ProjectLoad()
        {
            ofdTempFileLoad.DefaultExt = "cfp3";
            ofdTempFileLoad.Filter =
        "氾濫解析 Project(*.cfp3,*.cfpd,*.npj)|*.cfp3;*.cfpd;*.npj" +
        "|氾濫解析 Ver3 Project(*.cfp3)|*.cfp3" +
        "|氾濫解析 Ver2 Project(*.cfpd)|*.cfpd" +
        "|都市氾濫 Project(*.npj)|*.npj";

            // FilterIndex counts from one, so 2 preselects the second filter entry, the Ver3
            // `*.cfp3` one, rather than the combined entry.
            ofdTempFileLoad.FilterIndex = 2;
            if (ofdTempFileLoad.ShowDialog(this) == DialogResult.OK)
            {
                this.OpenFile(ofdTempFileLoad.FileName);
            }
        }

        /// <summary>
        /// Points the waterway, embankment and current velocity makers and the map manager's data
        /// root at the new manager. The depth maker is not updated here. OpenFile calls this before
        /// it builds new makers, so the makers that exist at that moment are the ones that get the
        /// reference.
        /// </summary>
        private void SetNewDataManagerRef(Data.DataManager newMgrRef)
        {
            _waterWayMaker.EditMgr = newMgrRef;
            _embankMaker.EditMgr = newMgrRef;
            _currentVelocityMaker.EditMgr = newMgrRef;
            this.MapMgr.DataRoot = newMgrRef;
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="pathName">開くファイルのパス</param>
        private void OpenFile(string pathName)
        {
            // Each exception type listed below shows a file error message and returns. The finally
            // block runs in every case, and anything after the try is skipped whenever the method
            // returns early.
            try
            {
                // Hides the sub forms, returns to pointer mode and clears the toolbar checks
                // before any data is read.
                _formManager.AllFormHide();
                _editState = EditMode.Pointer;
                this.ClearAllToolBarCheck(true);

                // ファイルを開く時はSaveState情報を切る
                using (var v = new Class.VisibleState(this)) { v.OnProjectLoad(); }

                // ToolBarの色が戻らないので…
                Application.DoEvents();

                // The stream is opened read-only and closed when the using block ends, including
                // on the early return for X-Ixravio files.
                var fileName = pathName;
                using (FileStream datSt = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    string workDir;

                    // The ProjectFileBinder is given to the formatter as its SerializationBinder,
                    // which resolves the type names stored in the file while the object graph is
                    // deserialized.
                    var bf2 = new BinaryFormatter { Binder = new Data.ProjectFileBinder() };
                    // The as cast yields null when the root object in the file is not a
                    // DataManager.
                    var dataMgr = bf2.Deserialize(datSt) as Data.DataManager;

                    // Projects saved for the X-Ixravio engine are turned away with a warning. The
                    // return still runs the finally block, but the file is not added to the
                    // history.
                    if (dataMgr.EngineClass == Class.AnalyzeEngine.XIxravio)
                    {
                        string msg = "Ver3.x では X-Ixravio Ver2 形式のファイルは読み込むことが出来ません。 " + System.Environment.NewLine +
                                     "氾濫解析 Ver2.x でファイルを読み込んでください。";
                        MessageBox.Show(msg, "バージョンチェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // From this point the loaded manager is shared by the makers and the map
                    // manager, not only by this form.
                    SetNewDataManagerRef(dataMgr);
                    
                    // Gives the map manager the map view control that the layer rebuild further
                    // down draws into.
                    this.MapMgr.MapViewCtrl = MapView;

                    // Ver 2.21 -> Ver 3.0
                    #region "不要データを削除する"
                    _editManager = null;
                    // Clearing `_editManager` first removes the form's reference to the previous
                    // project before the forced collection runs.
                    Class.Utils.ForceGarbageCollect();   // ガベージを片付けてメモリを増やす

                    _editManager = new Data.DataManager();
                    _editManager = dataMgr;
                    if (_editManager == null)
                    {
                        // A null manager raises IOException, which the IOException handler below
                        // reports as a file that cannot be processed.
                        throw new IOException();
                    }

                    // `curProj` is the loaded project's status table; its folder paths are changed
                    // in place below.
                    var curProj = _editManager.ProjectStat;

                    // ver 2.18 -> ver 2.19
                    if (_editManager.EngineClass == Class.AnalyzeEngine.None)
                    {
                        // A project with no engine set is treated as Obnodor2 from here on. This
                        // runs before the toolbar and the flow chart read the engine.
                        _editManager.EngineClass = Class.AnalyzeEngine.Obnodor2;
                    }

                    // Shows the engine on the toolbar; it is called again once the whole load has
                    // finished.
                    ViewEngileClassToToolBar();

                    // Picks the flow chart layout and the visible phases by engine, then clears
                    // any highlighted phase and restores the default colors.
                    psdFlowChart.IsIxravioLayout = (_editManager.EngineClass == Class.AnalyzeEngine.XIxravio);
                    psdFlowChart.ChangeVisibleState(_editManager.EngineClass);

                    psdFlowChart.SetSelectedColor(PseudoFlow.PhaseItem.なし);
                    psdFlowChart.SetDefaultColor();

                    // Layermaker初期化
                    _waterWayMaker = new Class.LayerMaker.WaterWayMaker(this, this._editManager, _layerManager, this._formManager);
                    _embankMaker = new Class.LayerMaker.EmbankmentMaker(this, this._editManager, _layerManager, this._formManager);
                    _currentVelocityMaker = new Class.LayerMaker.CurrentVelocityMaker(this, this._editManager, _layerManager, this._formManager);
                    _depthLayerMkr = new Class.LayerMaker.DepthPondingMaker(this, this._editManager, _layerManager, this._formManager);

                    // パスが変わっても大丈夫なように入出力フォルダのパスを変える
                    workDir = Path.GetDirectoryName(pathName);
                    string inputPath;
                    string outputPath;
                    if (_editManager.EngineClass == Class.AnalyzeEngine.Obnodor2)
                    {
                        // For a project file in folder D, Obnodor2 uses `D\ObnodorInData` and
                        // `D\ObnodorOutData`, and other engines use `D\XOKABE\indata` and
                        // `D\XOKABE\outdata`.
                        inputPath = Path.Combine(workDir, "ObnodorInData");
                        outputPath = Path.Combine(workDir, "ObnodorOutData");
                    }
                    else
                    {
                        inputPath = Path.Combine(workDir, @"XOKABE\indata");
                        outputPath = Path.Combine(workDir, @"XOKABE\outdata");
                    }

                    // A path is replaced only when that folder exists; otherwise the path saved in
                    // the project is kept.
                    if (Directory.Exists(inputPath))
                    {
                        curProj.InputSaveFolderPath = inputPath;
                    }

                    if (Directory.Exists(outputPath))
                    {
                        curProj.OutputSaveFolderPath = outputPath;
                    }
                    #endregion

                    // ver 2.21 -> Ver3.00
                    InitFlowChart(false);

                    // ver 2.21 -> Ver3.0
                    if (_editManager.SewerCalcParam.SurfaceCatchmentModelDiv ==
                        Data.SewerCalcParamTable.SurfaceCatchmentModelDivSet.メッシュ直接降雨での流出計算)
                    {
                        // The direct-rainfall-on-mesh catchment model enables the mesh drainage
                        // ward item, its toolbar button and the impervious area rate item. Any
                        // other model disables all three.
                        psdFlowChart.SetMeshDrainWard(true);
                        tsbToolItems_MeshDrainWard.Enabled = true;
                        psdFlowChart.SetNoPenetrationAreaRate(true);
                    }
                    else
                    {
                        psdFlowChart.SetMeshDrainWard(false);
                        tsbToolItems_MeshDrainWard.Enabled = false;
                        psdFlowChart.SetNoPenetrationAreaRate(false);
                    }

                    // ver 3.00
                    bool notIxravioEngineMode = true;
                    // Under X-Ixravio the bank, sea tide and sewage phases follow the saved
                    // calculation conditions.
                    if (_editManager.EngineClass == Class.AnalyzeEngine.XIxravio)
                    {
                        notIxravioEngineMode = false;
                        if (EditManager.IxravioCalcConitions == null)
                        {
                            // A project without calculation conditions gets a default
                            // CalcCondition, so the flags read below are never read through null.
                            EditManager.IxravioCalcConitions = new Class.Ixravio.CalcCondition();
                        }
                        var setting = EditManager.IxravioCalcConitions;
                        psdFlowChart.SetIxravioBankPhaseState(setting.UseBank);
                        psdFlowChart.SetIxravioSeaTidePhaseState(setting.UseSeaSide);
                        psdFlowChart.SetIxravioSewagePhaseState(setting.UseSewage);

                        ChangeMenuEnable();
                    }

                    // The three water level graph buttons are enabled only when the engine is not
                    // X-Ixravio.
                    this.tsbDepthPond_MHWaterLvGraph.Enabled = notIxravioEngineMode;
                    this.tsbDepthPond_DuctWaterLvGraph.Enabled = notIxravioEngineMode;
                    this.tsbDepthPond_RiverWaterLvGraph.Enabled = notIxravioEngineMode;

                    // ---------------------------------------------------------
                    // Ver 3.00
                    switch (curProj.AnalyzeClass)
                    {
                        // Each stored analysis class is passed on to ChangeAnalyzeClass unchanged.
                        case Data.ProjectStatTable.AnalyzeClassSet.内外水:
                            ChangeAnalyzeClass(Data.ProjectStatTable.AnalyzeClassSet.内外水);
                            break;
                        case Data.ProjectStatTable.AnalyzeClassSet.外水:
                            ChangeAnalyzeClass(Data.ProjectStatTable.AnalyzeClassSet.外水);
                            break;
                        case Data.ProjectStatTable.AnalyzeClassSet.河道水位:
                            ChangeAnalyzeClass(Data.ProjectStatTable.AnalyzeClassSet.河道水位);
                            break;
                        // Any value not listed above, including 内水 itself, ends up as 内水.
                        default:
                            ChangeAnalyzeClass(Data.ProjectStatTable.AnalyzeClassSet.内水);
                            break;
                    }

                    // 読み込んだデータで地図のレイヤを作り直す
                    CreateMapLayers(_editManager.EngineClass);
                    // Runs after the layers are recreated for the engine;
                    // InitLayersFromAnalyzeClass then sets the rain station layers from the
                    // project's internal-water flag.
                    InitMapView();
                    this.InitLayersFromAnalyzeClass();

                    // マップのレイヤーを更新
                    FormManager.FrmMapManager.ReBuildMapData(_editManager);
                    // Redraws once the map manager has rebuilt its data from the loaded manager.
                    ReDrawMap(false);

                    // Stores the path the file was opened from as the project's file name,
                    // replacing the name held in the file.
                    _editManager.ProjectStat.ProjectFileName = pathName;

                    SetFileTitle(pathName);
                    ViewEngileClassToToolBar();

                    // ファイル上書き保存ロック状態
                    SetOverWriteSaveLockStat(true);
                }
            }
            catch (ArgumentException)
            {
                // Each handler shows its own message and returns, so nothing is added to the
                // history after a failed load.
                MessageBox.Show("無効な値が設定されました。", "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            catch (IOException)
            {
                MessageBox.Show("ファイルを処理できません。", "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show("セキュリティにより禁止されました。", "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            catch (SerializationException)
            {
                MessageBox.Show("無効なデータ形式です、ファイルをSerial処理できません。", "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("無効なデータ形式です、ファイルを処理できません。", "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            catch (InvalidCastException)
            {
                MessageBox.Show("無効なデータ形式です、ファイルを処理できません。", "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            finally
            {
                // Resets the progress display whether the load succeeded, was turned away, or
                // failed.
                ProgressReset();
            }

            // Reached only after a successful load. The path is added to the history, the history
            // menu is refreshed, and the history is saved.
            _fileHistoryManager.Add(pathName);
            _fileHistoryManager.SetTo(this.Menu_File_History);
            SaveFileHistory();

            // A project without a project holder is an older file format. The popup warns that
            // another project may overwrite its results and that saving under a new name avoids
            // this.
            if (!EditManager.ProjectStat.HasProjectHolder)
            {
                SubForm.PopupHelper.ShowPopupCenter("旧バージョンのファイル形式です。\n旧バージョンの場合、解析結果が他のプロジェクトによって上書きされる場合があります。\n名前を付けて保存しなおす事でこの問題を解消する事ができます。", this);
            }
        }

        /// <summary>
        /// フローチャートを初期化
        /// </summary>
        private void InitFlowChart(bool setEditonState)
        {
            // `index` walks the phase buttons and `i` walks the item buttons in a fixed order.
            // Each position must match the order of the arrays in psdFlowChart, or a button gets
            // another item's handler. Removing a handler before adding it leaves at most one
            // subscription per handler after repeated calls. This works because a new delegate to
            // the same static method equals the one already subscribed, and removing one that is
            // not subscribed does nothing.
            int index = 0;
            int i = 0;

            // フェーズボタンのクリックイベントを登録し直す
            this.psdFlowChart.BtnPhaseClassArray[index].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToPhaseUsually);
            this.psdFlowChart.BtnPhaseClassArray[index].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToPhaseUsually);

            // Of the first five phase buttons, only the second uses the river phase handler; the
            // others use the usual one.
            index++;
            this.psdFlowChart.BtnPhaseClassArray[index].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToPhaseRiver);
            this.psdFlowChart.BtnPhaseClassArray[index].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToPhaseRiver);

            index++;
            this.psdFlowChart.BtnPhaseClassArray[index].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToPhaseUsually);
            this.psdFlowChart.BtnPhaseClassArray[index].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToPhaseUsually);

            index++;
            this.psdFlowChart.BtnPhaseClassArray[index].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToPhaseUsually);
            this.psdFlowChart.BtnPhaseClassArray[index].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToPhaseUsually);

            index++;
            this.psdFlowChart.BtnPhaseClassArray[index].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToPhaseUsually);
            this.psdFlowChart.BtnPhaseClassArray[index].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToPhaseUsually);


            // フローチャートの項目のクリックイベントを登録
            //解析種別の選択
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(ShowSelectEngineForm);
            // Engine selection uses this form's own ShowSelectEngineForm rather than a
            // FlowChartEvents handler.
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(ShowSelectEngineForm);

            //河川の解析方法選択
            i++;
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemAnalyzeCls);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemAnalyzeCls);

            i++; // 地図
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemMap);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemMap);

            i++; // 格子範囲
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemMeshRange);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemMeshRange);

            i++; // 計算領域
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemCalcArea);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemCalcArea);

            i++; // 時系列
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemChronologicalOrder);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemChronologicalOrder);

            i++; // 河川の横断形状
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemRiverChEdit);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemRiverChEdit);

            i++; // 折れ点
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemBrokenPointEdit);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemBrokenPointEdit);

            i++; // 調整池
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemRegulatingReservoirEdit);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemRegulatingReservoirEdit);

            i++; // 地盤標高
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemGroundHeight);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemGroundHeight);

            i++; // 粗度係数
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemRoughRate);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemRoughRate);

            i++; // 建物占有率
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemBuildingRate);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemBuildingRate);

            i++; // 不浸透面積占有率
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemNoPenetrationAreaRate);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemNoPenetrationAreaRate);

            i++; // 降雨
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemRainEdit);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemRainEdit);

            i++; // 堤内地・堤外地
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemEmbankEdit);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemEmbankEdit);

            i++; // 流水流路
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemWaterWay);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemWaterWay);

            i++; // 内外水接合施設
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemPumpEdit);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemPumpEdit);

            i++; // 海水接合
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemSeaTide);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemSeaTide);

            i++; // ダミー格子
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemDummyMesh);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemDummyMesh);

            i++; // マンホール
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemManholeEdit);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemManholeEdit);

            i++; // メッシュ排水区域
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemMeshDrainageWard);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemMeshDrainageWard);

            i++; // 管路
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemDuctLine);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemDuctLine);

            i++; // 排水区画
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemDrainageWard);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemDrainageWard);

            i++; // 処理場・ポンプ場
            // Both possible handlers are removed from this slot first, so switching engines
            // between calls leaves only one. Obnodor2 gets the duct line pump handler; other
            // engines get the same pump edit handler as the 内外水接合施設 item.
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemDuctLinePump);
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemPumpEdit);
            if (EditManager.EngineClass == Class.AnalyzeEngine.Obnodor2)
            {
                this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemDuctLinePump);
            }
            else
            {
                this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemPumpEdit);
            }

            i++; // 境界条件
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemOutflowBorderConditions);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemOutflowBorderConditions);

            i++; // 時間条件
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemDateTimeDef);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemDateTimeDef);

            i++; // 解析開始
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemAnalyzeStart);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemAnalyzeStart);

            i++; // 解析結果
            this.psdFlowChart.BtnPahseItemArray[i].Click -= new EventHandler(Class.Events.FlowChartEvents.ClickToItemDisplayResult);
            this.psdFlowChart.BtnPahseItemArray[i].Click += new EventHandler(Class.Events.FlowChartEvents.ClickToItemDisplayResult);

            // With `false`, as in OpenFile, only the handlers are wired and the caller sets the
            // analysis class itself.
            if (!setEditonState)
            {
                return;
            }

            // ver 2.21
            Data.FunctionsTable funcTbl = Data.FunctionsTable.GetInstance();
            // Reads the application edition from the FunctionsTable instance: 内水編, 外水編 and 内外水編
            // map to 内水, 外水 and 内外水, and any other edition maps to 内水.
            switch (funcTbl.ApplicationEdition)
            {
                case Data.ApplicationEditon.内水編:
                    this.ChangeAnalyzeClass(Data.ProjectStatTable.AnalyzeClassSet.内水);
                    break;
                case Data.ApplicationEditon.外水編:
                    this.ChangeAnalyzeClass(Data.ProjectStatTable.AnalyzeClassSet.外水);
                    break;
                case Data.ApplicationEditon.内外水編:
                    this.ChangeAnalyzeClass(Data.ProjectStatTable.AnalyzeClassSet.内外水);
                    break;
                default:
                    this.ChangeAnalyzeClass(Data.ProjectStatTable.AnalyzeClassSet.内水);
                    break;
            }


        }

        /// <summary>
        /// マップの非表示設定を変更する; 背景マップ表示設定用に独立したプロシージャ
        /// </summary>
        public void ChangeMapLayerVisible()
        {
            // Applies the background image menu check, then redraws. The overload below does not
            // redraw, so callers of the overload must redraw themselves.
            ChangeMapLayerVisible(Menu_Indication_ShowBackImage.Checked);
            ReDrawMap(false);
        }

        /// <summary>
        /// 背景マップのレイヤー可視状態を変更する
        /// </summary>
        /// <param name="visible"></param>
        public void ChangeMapLayerVisible(bool visible)
        {
            var grpMap = this.MapMgr.GetMapLayer();
            // When there is no background map group, the method returns without changing anything.
            if (grpMap == null)
            {
                return;
            }

            // Each layer in the group gets the same Enabled value, so the background is shown or
            // hidden as a whole.
            foreach (Layer l in grpMap.Layers)
            {
                l.Enabled = visible;
            }

        }

        /// <summary>
        /// 常時では使わないレイヤーを強制非表示とする
        /// 但し内水解析の場合は有効化とする
        /// </summary>
        public void InitLayersFromAnalyzeClass()
        {
            // Okabeはなにもしない
            if (EditManager.EngineClass == Class.AnalyzeEngine.XIxravio)
            {
                // Under X-Ixravio the rain station layers are left as they are.
                return;
            }

            // The map is expected to hold a layer named "WtrStaLocation" that is a RainLayer; the
            // cast and the assignment below rely on it.
            RainLayer rain = (RainLayer)MapView.Map.GetLayerByName("WtrStaLocation");
            // The rain station locations are shown only when the project analyzes internal waters.
            rain.Enabled = EditManager.ProjectStat.IsAnalyzedInternalWaters;

            LabelLayer l = (LabelLayer)MapView.Map.GetLayerByName("WtrStaName");
            // The label layer is optional; when it is missing, the method stops after the location
            // layer has been set.
            if (l == null)
            {
                return;
            }

            l.Enabled = EditManager.ProjectStat.IsAnalyzedInternalWaters;
        }


    }
}
