/*
 * Handles the main form's tool buttons, the river-section context menu, the water-way downstream
 * menu and the test buttons. Most map-editing buttons go through StartMapEdit. It moves the
 * analysis flow chart to a phase, optionally shows a toolbar, checks the clicked button and sets
 * EditState, whose setter runs the mode transition, then redraws the map. Water-way and sewage
 * tools are first gated by IsIxravioPeriodUnset. Context-menu actions work on the river section
 * held in the selected feature row, then rebuild the river layers and redraw. Choosing a different
 * engine replaces the whole DataManager.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Data;
using ObdeLin.SubForm;

namespace ObdeLin
{
    /// <summary>
    /// メインフォーム: ツールバー、コンテキストメニュー、試験用ボタンのイベント
    /// </summary>
    public partial class frmMain
    {
        #region ツールバー

        private void tsbToolMenu_ImageCapture_Click(object sender, EventArgs e)
        {
            GetMapCapture();
        }

        /// <summary>
        /// メッシュ数を入力して、左下を地図上で指定するメッシュ範囲
        /// </summary>
        private void tsbToolItems_MapDrawMesh2_Click(object sender, EventArgs e)
        {
            // When mesh-dependent data exists, the user must confirm its reset, and
            // IsDataInitAfterMapDrawMesh is raised only then. With no such data the flag keeps
            // whatever value it already had.
            if (EditManager.MeshDependenceDataInitializeCheck())
            {
                var result = MessageBox.Show("入力されているデータの削除や初期化が行われます。" + Environment.NewLine + "続行しますか？", "確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                {
                    return;
                }
                IsDataInitAfterMapDrawMesh = true;
            }
            using (var frm = new frmMeshArea(this))
            {
                // Cancelling the mesh count dialog clears the flag again and leaves the edit mode
                // unchanged.
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    IsDataInitAfterMapDrawMesh = false;
                    return;
                }
                // The counts are read inside the using block, before the dialog is disposed.
                _meshAreaCountX = frm.XMeshCount;
                _meshAreaCountY = frm.YMeshCount;
            }
            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.基本データメッシュ範囲);
            SetToolButtolCheckState(sender, true);
            // In this mode the user next picks the mesh origin on the map.
            EditState = EditMode.MeshOriginForDesignArea;
            Activate();
            ReDrawMap(false);
        }

        /// <summary>
        /// X-Ixravioで解析期間(時系列データ)が未入力かを確かめる
        /// </summary>
        private bool IsIxravioPeriodUnset()
        {
            // Only X-Ixravio projects with fewer than one analysis hour, for example 0, are
            // blocked with a message. Obnodor2 projects always pass.
            if (_editManager.EngineClass == AnalyzeEngine.XIxravio && _editManager.IxravioDataInterval.AnalyzePeriodHour < 1)
            {
                MessageBox.Show("入力時系列データ個数が未入力です。");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 地図編集の状態に移る(ボタンをチェックし、解析手順表を合わせる)
        /// </summary>
        private void StartMapEdit(object sender, EditMode editMode, PseudoFlow.PhaseItem phase, ToolStrip toolBar = null)
        {
            // EditState is set after the button is checked. Its setter runs the transition, which
            // may change the display guide and clear selections, before the redraw.
            psdFlowChart.ChangeFlowPhase(phase);
            if (toolBar != null)
            {
                toolBar.Visible = true;
            }
            SetToolButtolCheckState(sender, true);
            EditState = editMode;
            Activate();
            ReDrawMap(false);
        }

        /// <summary>
        /// 下水道の管路(OBNODOR)・下水路(X-Ixravio)の配置
        /// </summary>
        private void tsbToolItems_DuctLine_Click(object sender, EventArgs e)
        {
            if (IsIxravioPeriodUnset())
            {
                return;
            }
            // Obnodor2 edits duct lines in its own form and toolbar. Any other engine uses the
            // sewage form fed with the water-way data.
            if (_editManager.EngineClass == AnalyzeEngine.Obnodor2)
            {
                FormManager.FrmDuctEdit.DisplayData(_editManager);
                FormManager.FrmDuctEdit.Show();
                StartMapEdit(sender, EditMode.DuctLineChoiceStart, PseudoFlow.PhaseItem.下水道管路, EditObnodorSewage);
                return;
            }
            FormManager.FrmSewageEdit.DisplayData(_editManager.WaterWayData);
            FormManager.FrmSewageEdit.Show();
            StartMapEdit(sender, EditMode.IxravioSewageOnMap, PseudoFlow.PhaseItem.下水道管路, EditIxravioSewage);
        }

        /// <summary>
        /// 水路(OBNODOR)・排水路(X-Ixravio)の配置
        /// </summary>
        private void tsbToolItems_WaterWay_Click(object sender, EventArgs e)
        {
            if (IsIxravioPeriodUnset())
            {
                return;
            }
            FormManager.ShowWaterWayEdit(true);
            if (_editManager.EngineClass == AnalyzeEngine.Obnodor2)
            {
                StartMapEdit(sender, EditMode.ObnodorWaterWayOnMap, PseudoFlow.PhaseItem.氾濫原水路データ, EditObnodorWaterWay);
                return;
            }
            StartMapEdit(sender, EditMode.IxravioWaterWayOnMap, PseudoFlow.PhaseItem.氾濫原水路データ, EditIxravioWaterWay);
        }

        private void EditBulkLineOfEditObnodorAndIxravioWaterWay_Click(object sender, EventArgs e)
        {
            if (IsIxravioPeriodUnset())
            {
                return;
            }
            // The polyline is cleared so bulk input starts with no points. X-Ixravio and Obnodor2
            // get different bulk modes.
            ClearPolyLine();
            var mode = _editManager.EngineClass == AnalyzeEngine.XIxravio ? EditMode.IxravioBulkWaterWayOnMap : EditMode.ObnodorBulkWaterWayOnMap;
            StartMapEdit(sender, mode, PseudoFlow.PhaseItem.氾濫原水路データ);
        }

        private void EditBulkLineOfEditObnodorAndIxravioSewage_Click(object sender, EventArgs e)
        {
            if (IsIxravioPeriodUnset())
            {
                return;
            }
            ClearPolyLine();
            StartMapEdit(sender, EditMode.IxravioBulkSewageOnMap, PseudoFlow.PhaseItem.下水道管路);
        }

        private void EditCutLineOfEditObnodorAndIxravioWaterWay_Click(object sender, EventArgs e)
        {
            StartMapEdit(sender, EditMode.IxravioWaterWayCutLineOnMap, PseudoFlow.PhaseItem.氾濫原水路データ);
        }

        private void EditCutLineOfEditObnodorAndIxravioSewage_Click(object sender, EventArgs e)
        {
            StartMapEdit(sender, EditMode.IxravioSewageCutLineOnMap, PseudoFlow.PhaseItem.下水道管路);
        }

        private void BulkInputOfEditObnodorAndIxravioWaterWay_Click(object sender, EventArgs e)
        {
            // Both end points are reset to Point.Empty so bulk input starts without a previously
            // picked segment.
            _waterWayStart = Point.Empty;
            _waterWayEnd = Point.Empty;
            StartMapEdit(sender, EditMode.IxravioBulkInputWaterWay, PseudoFlow.PhaseItem.氾濫原水路データ);
        }

        private void BulkInputOfEditObnodorAndIxravioSewage_Click(object sender, EventArgs e)
        {
            _waterWayStart = Point.Empty;
            _waterWayEnd = Point.Empty;
            StartMapEdit(sender, EditMode.IxravioBulkInputSewage, PseudoFlow.PhaseItem.下水道管路);
        }

        private void SeaTideOfEditIxravioSeaTideMesh_Click(object sender, EventArgs e)
        {
            // Reuses the sea-side mesh toolbar button's handler.
            tsbToolItems_MapSeaSideMesh_Click(sender, e);
        }

        private void EditSingleLineOfEditEmBank_Click(object sender, EventArgs e)
        {
            FormManager.ShowEnbankEdit(true);
            StartMapEdit(sender, EditMode.SigleEmbankmentOnMap, PseudoFlow.PhaseItem.氾濫原盛土);
        }

        private void EditBulkLineOfEditEmBank_Click(object sender, EventArgs e)
        {
            ClearPolyLine();
            StartMapEdit(sender, EditMode.BulkEmbankmentOnMap, PseudoFlow.PhaseItem.氾濫原盛土);
        }

        private void EditManHoleDeleteOfRange_Click(object sender, EventArgs e)
        {
            FormManager.AllFormHide();
            ClearRubberBand();
            StartMapEdit(sender, EditMode.DeleteManHoleOfRegion, PseudoFlow.PhaseItem.下水道マンホール);
        }

        private void CalcMeshOfEditMeshAttr_Click(object sender, EventArgs e)
        {
            StartMapEdit(sender, EditMode.CalculationMeshEdit, PseudoFlow.PhaseItem.基本データ計算対象エリア);
        }

        private void UnCalcMeshOfEditMeshAttr_Click(object sender, EventArgs e)
        {
            StartMapEdit(sender, EditMode.UnCalculationMeshEdit, PseudoFlow.PhaseItem.基本データ計算対象エリア);
        }

        private void NullMeshOfEditMeshAttr_Click(object sender, EventArgs e)
        {
            StartMapEdit(sender, EditMode.NullMeshEdit, PseudoFlow.PhaseItem.基本データ計算対象エリア);
        }

        private void RiversAndLakesOfEditMeshAttr_Click(object sender, EventArgs e)
        {
            StartMapEdit(sender, EditMode.RiversAndLakesMeshEdit, PseudoFlow.PhaseItem.基本データ計算対象エリア);
        }

        /// <summary>
        /// 範囲を描いてメッシュを一括編集する状態に移る
        /// </summary>
        private void StartMeshRegionEdit(object sender, EditMode editMode, PseudoFlow.PhaseItem phase)
        {
            // Forms are hidden and the rubber band cleared before entering a region mode. The
            // altitude, land category and building rate modes also switch the map to their
            // matching layer. The altitude layer uses the range entered in the grid editor form,
            // and other modes keep the current layers.
            FormManager.AllFormHide();
            ClearRubberBand();
            switch (editMode)
            {
                case EditMode.ChangeMeshAltitudeOfRegion:
                    var gridEditer = FormManager.FrmMeshGridEditer;
                    _layerManager.DisplayAltitudeLayer(_editManager, gridEditer.UserUserAlti, gridEditer.UserMaxAlti, gridEditer.UserMinAlti);
                    break;
                case EditMode.ChangeMeshLandCategoryOfRegion:
                    _layerManager.DisplayLandCategoryLayer(_editManager);
                    break;
                case EditMode.ChangeMeshBuildingRateOfRegion:
                    _layerManager.DisplayBuildingRateLayer(_editManager);
                    break;
            }
            StartMapEdit(sender, editMode, phase);
        }

        private void EditMeshAltitudeOfRegion_Click(object sender, EventArgs e)
        {
            StartMeshRegionEdit(sender, EditMode.ChangeMeshAltitudeOfRegion, PseudoFlow.PhaseItem.氾濫原地盤高);
        }

        private void EditMeshLandCategoryOfRegion_Click(object sender, EventArgs e)
        {
            StartMeshRegionEdit(sender, EditMode.ChangeMeshLandCategoryOfRegion, PseudoFlow.PhaseItem.氾濫原底面粗度係数);
        }

        private void EditMeshBuildingRateOfRegion_Click(object sender, EventArgs e)
        {
            StartMeshRegionEdit(sender, EditMode.ChangeMeshBuildingRateOfRegion, PseudoFlow.PhaseItem.氾濫原建物占有率);
        }

        private void EditMeshAttrOfRegion_Click(object sender, EventArgs e)
        {
            StartMeshRegionEdit(sender, EditMode.ChangeMeshAttributeOfRegionWithOutOutFlowBorder, PseudoFlow.PhaseItem.基本データ計算対象エリア);
        }

        private void EditMeshAttrOfRiversAndLakes_Click(object sender, EventArgs e)
        {
            StartMeshRegionEdit(sender, EditMode.ChangeMeshAttributeOfRegion, PseudoFlow.PhaseItem.計算流出境界条件);
        }

        /// <summary>
        /// 計算領域の外周部のメッシュを流出境界にする
        /// </summary>
        private void OutflowBorderAuto_Click(object sender, EventArgs e)
        {
            // No is the default. On Yes, the outer ring of the calculation area is set as the
            // outflow border by a builder kept in a field.
            var result = MessageBox.Show("外周部を流出境界に設定しますか？", "処理確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
            {
                return;
            }
            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.計算流出境界条件);
            _ofbBlder = new Class.AssistEdit.OutflowBorderBuilder(this);
            _ofbBlder.Execurte(_editManager);
        }

        /// <summary>
        /// 地盤高が指定の高さ以下のメッシュを流出境界にする
        /// </summary>
        private void OutflowBorderCondition_Click(object sender, EventArgs e)
        {
            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.計算流出境界条件);
            using (var frm = new SubForm.その他.EditOutFlowBorderCondition(this))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 解析エンジンの選択
        /// </summary>
        public void ShowSelectEngineForm(object sender, EventArgs e)
        {
            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.解析エンジン選択);
            // The dialog is preloaded with the current engine. Cancelling, or confirming the same
            // engine, changes nothing.
            _esForm.IsIxravio = _editManager.EngineClass == AnalyzeEngine.XIxravio;
            if (_esForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            var engine = _esForm.IsIxravio ? AnalyzeEngine.XIxravio : AnalyzeEngine.Obnodor2;
            if (engine == _editManager.EngineClass)
            {
                return;
            }
            FormManager.AllFormHide();
            ClearAllToolBar();
            // エンジンを選ぶと入力データは初期化される(確認済み)
            _editManager = new DataManager();
            Init(engine);
            InitMapView();
            // 新規プロジェクトと同じく内外水から(X-Ixravioは内水のみ)
            ChangeAnalyzeClass(engine == AnalyzeEngine.XIxravio ? ProjectStatTable.AnalyzeClassSet.内水 : ProjectStatTable.AnalyzeClassSet.内外水);
            SetOverWriteSaveLockStat(false);
            SetFileTitle("");
            tsbToolMenu_MapSelectItem.PerformClick();
            ReDrawMap(false);
        }

        #endregion

        #region 河道のコンテキストメニュー

        /// <summary>右クリックで選んだ河道断面</summary>
        private RiverSection SelectedRiverSection
        {
            // Null when no row is selected or when its DataValue isn't a RiverSection, so each
            // menu action below stops at that point.
            get { return _selectedFeatureDataRow == null ? null : _selectedFeatureDataRow["DataValue"] as RiverSection; }
        }

        private void setEndPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetAnchorPoint(true);
        }

        private void releaseEndPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetAnchorPoint(false);
        }

        private void SetAnchorPoint(bool isAnchorPoint)
        {
            var section = SelectedRiverSection;
            if (section == null)
            {
                return;
            }
            section.IsAnchorPoint = isAnchorPoint;
            // River layers are remade after the change. The row for the same section is then
            // looked up again and set through SelectedFeatureDataRow, which marks it Selected.
            MakeRiverLayers();
            SelectedFeatureDataRow = SearchFeatureRow(section);
            ReDrawMap(false);
        }

        private void addLeftBrakenPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddBrokenPoint(true);
        }

        private void addRightBrakenPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddBrokenPoint(false);
        }

        /// <summary>
        /// 破堤地点の画面を開き、右クリックした断面に破堤地点を加える(画面が地点を作る)
        /// </summary>
        private void AddBrokenPoint(bool isLeft)
        {
            var section = SelectedRiverSection;
            if (section == null)
            {
                return;
            }
            Class.Events.FlowChartEvents.ClickToItemBrokenPointEdit(this, EventArgs.Empty);
            // The broken-point screen is opened first, and only then is the point added for the
            // chosen bank side.
            AddingBrokenPoint(section, isLeft);
            MakeRiverLayers();
            ReDrawMap(false);
        }

        /// <summary>
        /// 右クリックした断面に調節池を加え、調節池の画面に表示する
        /// </summary>
        private void addRegulatingReservoirPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var section = SelectedRiverSection;
            if (section == null)
            {
                return;
            }
            // A new reservoir is attached to the section before the reservoir screen is opened and
            // the section is added to it.
            section.LinkedRegulatingReservoir = new RegulatingReservoir();
            Class.Events.FlowChartEvents.ClickToItemRegulatingReservoirEdit(this, EventArgs.Empty);
            AddingReguratingReservoir(section);
            MakeRiverLayers();
            ReDrawMap(false);
        }

        /// <summary>
        /// 選んだ端の断面から、次にクリックする河道へ接続する
        /// </summary>
        private void connectRiversToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedRiverSection == null)
            {
                return;
            }
            // Keeps the row as the source end. In the ConnectRivers mode the next river click is
            // the target, and ChangeEditState keeps the section layer visible during that mode.
            ConnectingRiverSectionFeatureDataRow = _selectedFeatureDataRow;
            EditState = EditMode.ConnectRivers;
        }

        /// <summary>
        /// 他の河道と共有している断面を切り離す
        /// </summary>
        private void unconnectRiverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var section = SelectedRiverSection;
            if (section == null)
            {
                return;
            }
            // Removes the section from every channel other than its Parent that also lists it,
            // rebuilding each one's section index. The Parent keeps the section.
            foreach (var channel in _editManager.RiverChannelTbl.RiverChannels.Where(c => c != section.Parent && c.Sections.Contains(section)))
            {
                channel.Sections.Remove(section);
                channel.ReBuildSectionIndex();
            }
            MakeRiverLayers();
            ReDrawMap(false);
        }

        private void riverSectionTimer_Tick(object sender, EventArgs e)
        {
            // Each tick decrements _flashCount and marks the row Selected while the count is odd.
            // Starting at 4, the row goes on, off, on, off, and the fifth tick stops the timer. A
            // missing row, or a count at or below zero, stops it at once.
            if (_flashRow == null || _flashCount <= 0)
            {
                riverSectionTimer.Stop();
                return;
            }
            _flashCount--;
            _flashRow["Selected"] = _flashCount % 2 == 1;
            ReDrawMap(false);
        }

        #endregion

        #region 水路の下流端のコンテキストメニュー

        /// <summary>排水路の下流端の処理を選ぶメニュー(排水路の選択中に右クリックで出す)</summary>
        public ContextMenuStrip WaterWayDownStreamMenu
        {
            get { return WaterWayDownStreamContextMenu; }
        }

        private void WWDrainSurface_Click(object sender, EventArgs e)
        {
            SetWaterWayDownStream(Class.Ixravio.IxravioWaterWayAttr.FlowDownInGroundSurface);
        }

        private void WWDrainSewage_Click(object sender, EventArgs e)
        {
            SetWaterWayDownStream(Class.Ixravio.IxravioWaterWayAttr.FlowDownInSewageOrWaterWay);
        }

        private void WWFixedWaterLevel_Click(object sender, EventArgs e)
        {
            SetWaterWayDownStream(Class.Ixravio.IxravioWaterWayAttr.FixedWaterLv);
        }

        private void WWNoFlow_Click(object sender, EventArgs e)
        {
            SetWaterWayDownStream(Class.Ixravio.IxravioWaterWayAttr.WaterWayorSewageOnly);
        }

        /// <summary>
        /// 選択中の水路の下流端の処理を設定する
        /// </summary>
        private void SetWaterWayDownStream(Class.Ixravio.IxravioWaterWayAttr attr)
        {
            WaterWayDataGroup group;
            WaterWayDataRecord record;
            // Does nothing unless the water-way form has a selected record. Otherwise the record's
            // downstream attribute is set and the water-way view is rebuilt.
            if (!FormManager.FrmWtrWayEdit.GetSelectedWaterWayDataRecord(out group, out record))
            {
                return;
            }
            record.IxravioWaterWayAttribute = attr;
            _waterWayMaker.CreateWaterWayView(true);
        }

        #endregion

        #region 試験用ボタン

        private void button1_Click(object sender, EventArgs e)
        {
            tsbToolItems_RiverChannel_Click(sender, e);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            MenuFileClickOpenDemoFileOfObnodorOutFlood(sender, e);
        }

        private void button2_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click opens the other demo file, while a normal click goes through
            // button2_Click.
            if (e.Button == MouseButtons.Right)
            {
                MenuFileClickOpenDemoFileOfObnodorInFlood(sender, e);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Flips the mesh grid through the GridVisible property, which does nothing if there is
            // no Mesh layer.
            GridVisible = !GridVisible;
            ReDrawMap(false);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ClearRubberBand();
            // Entering AddNewRiver means that leaving it later for any other mode cancels an
            // unfinished drawing.
            EditState = EditMode.AddNewRiver;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            addLeftBrakenPointToolStripMenuItem_Click(sender, e);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            addRightBrakenPointToolStripMenuItem_Click(sender, e);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            var section = SelectedRiverSection;
            if (section != null)
            {
                // Shows the connection state of the selected section's parent channel.
                MessageBox.Show(RiverChannelTable.GetRiverConnectingState(section.Parent).ToString(), "河道接続状態");
            }
        }

        /// <summary>
        /// メッシュ位置を分割情報から計算し直す
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            SetMeshCorners();
            ReDrawMeshLayer();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            ViewCurrentVelocityOnMap.PerformClick();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            new frmEventLog().Show(this);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            tsToolItems.Visible = !tsToolItems.Visible;
        }

        #endregion
    }
}
