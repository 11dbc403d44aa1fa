/*
 * Sets up and refreshes the map side of the main form. Init creates the data manager and the
 * shared helpers on first use, replaces the layer makers on every call, and then calls
 * CreateMapLayers to rebuild the whole layer stack for the chosen analysis engine. InitMapView
 * then fills those layers from the data being edited and restores the saved center and zoom, while
 * the ReDraw methods rebuild single layers or refit the view and pass drawing to the layer
 * manager. Layers are later found by name, so the names and stacking order set here matter. A
 * static table links edit modes to the guide drawn by the rubber-band layer, and a text file keeps
 * the recent-files menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Class.LayerMaker;
using ObdeLin.Data;
using ObdeLin.SubForm;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Layers;

namespace ObdeLin
{
    public partial class frmMain
    {
        /// <summary>
        /// 地図上の編集状態
        /// </summary>
        public enum EditMode
        {
            /// <summary>
            /// This is the plain selection state that SetPointerEditMode returns to. A mode with no
            /// entry in GuideOfEditMode gets its guide by matching this enum's member name against
            /// DisplayGuideType.
            /// </summary>
            Pointer,
            AddNewRiver,
            BoundingBoxDragMove,
            BoundingBoxDragStart,
            BulkEmbankmentOnMap,
            CalculationMeshEdit,
            ChangeMeshAltitudeOfRegion,
            ChangeMeshAttributeOfRegion,
            ChangeMeshAttributeOfRegionWithOutOutFlowBorder,
            ChangeMeshBuildingRateOfRegion,
            ChangeMeshLandCategoryOfRegion,
            ConnectObnodorWaterWay,
            ConnectRivers,
            DeleteEmBankOfRegion,
            DeleteManHoleOfRegion,
            DeleteSewageOfRegion,
            DeleteSewagePumpBaseOfRegion,
            DeleteWaterWayOfRegion,
            DeleteWaterWayPumpBaseOfRegion,
            DragMapMove,
            DuctLineChoiceEnd,
            DuctLineChoiceMove,
            DuctLineChoiceStart,
            DuctPumpBaseGateManholeSelect,
            DuctPumpBasePumpManholeSelect,
            DuctPumpDischargeFilthySelect,
            DuctPumpDischargeFreeSelect,
            DuctPumpDischargeRainSelect,
            DummyMeshOnMap,
            EditBackLayerMap,
            IxravioBulkInputEmbank,
            IxravioBulkInputSewage,
            IxravioBulkInputWaterWay,
            IxravioBulkSewageOnMap,
            IxravioBulkWaterWayOnMap,
            IxravioCreateManHoleCatchAre,
            IxravioEditSeaSideArea,
            IxravioManholeOnMap,
            IxravioPumpOfSewageOnMap,
            IxravioPumpOfWaterWayOnMap,
            IxravioSewageCutLineOnMap,
            IxravioSewageOnMap,
            IxravioWaterWayCutLineOnMap,
            IxravioWaterWayOnMap,
            MeshCenter,
            MeshDrainWardManHoleSelect,
            MeshDrainWardMeshSelect,
            MeshOriginForDesignArea,
            MeshRectangularDecision,
            MeshRectangularDragEnd,
            MeshRectangularDragMove,
            MeshRectangularDragStart,
            NullMeshEdit,
            ObnodorBulkWaterWayOnMap,
            ObnodorManholeOnMap,
            ObnodorPumpOnMap,
            ObnodorWaterWayOnMap,
            OutFlowBorderAuto,
            OutFlowBorderCondition,
            PointerEmBank,
            PointerIxravioManHole,
            PointerIxravioSewage,
            PointerIxravioSewagePumpBase,
            PointerIxravioWaterWay,
            PointerIxravioWaterWayPumpBase,
            PointerObnodorManHole,
            PointerObnodorPumpBase,
            PointerObnodorSewage,
            PointerObnodorWaterWay,
            PointerObnodorWaterWayPumpBase,
            PointerObnodorWeatherStation,
            RiversAndLakesMeshEdit,
            RiversAndLakesMeshEditFixWaterLevel,
            SetAnchorPoint,
            SigleEmbankmentOnMap,
            UnCalculateAreaCreating,
            UnCalculationMeshEdit,
            WeatherStationOnMap
        }

        /// <summary>
        /// 地図上のメッシュに設定する状態
        /// </summary>
        public enum MeshAttrbute
        {
            IsSelected
        }

        /// <summary>
        /// プロテクトキーの照合。キーが読めない限り起動を許さない。
        /// </summary>
        public class Milin
        {
            /// <summary>
            /// Holds the serial read by Milin1 and stays empty until then, so Milin2 returns false
            /// if it is called before any read.
            /// </summary>
            private StringBuilder _keyCode = new StringBuilder();

            /// <summary>プロテクトキーのシリアルを読み取る</summary>
            public void Milin1()
            {
                // Replaces the builder with whatever the protect library returns, which may be
                // null; Milin2 checks for both null and empty.
                _keyCode = new Dorlevel.Protect.Protect().GetKeySerialCode();
            }

            /// <summary>キーのシリアルが読めたか</summary>
            public bool Milin2()
            {
                // True only when a non-empty serial has been read; a null result and an empty one
                // both count as no key.
                return _keyCode != null && _keyCode.Length > 0;
            }
        }

        #region 初期化

        /// <summary>浸水深をレイヤに表示するためのMaker</summary>
        public DepthPondingMaker DepthLayerMkr
        {
            // Init replaces this maker on every call, so a reference taken earlier still points at
            // the maker of the previous setup.
            get { return _depthLayerMkr; }
        }

        /// <summary>タイル画像レイヤのMaker</summary>
        public TileLayerMaker TileLayerMkr
        {
            get { return _tileLayerMkr; }
        }

        /// <summary>押されている修飾キー</summary>
        public Keys ModKeys
        {
            get { return _pushedKeyCode; }
        }

        /// <summary>
        /// 河道断面(区界線)レイヤの表示状態
        /// </summary>
        public bool RiverSectionLayerVisible
        {
            // The layer manager looks up the state by layer name, so this string must match the
            // name given in CreateMapLayers. That layer is added disabled, so it starts hidden
            // after each rebuild.
            get { return _layerManager.GetLayerViewState("RiverChannelGridLayer"); }
            set { _layerManager.SetLayerViewState("RiverChannelGridLayer", value); }
        }

        /// <summary>
        /// 解析エンジンに合わせて編集の管理オブジェクトと地図のレイヤを作り直す
        /// </summary>
        /// <param name="engine">解析エンジン</param>
        public void Init(AnalyzeEngine engine)
        {
            // The same data manager instance is kept across calls; only its engine is set again.
            if (_editManager == null)
            {
                _editManager = new DataManager();
            }
            _editManager.EngineClass = engine;
            if (AppConfig == null)
            {
                AppConfig = new AppConfigTable();
            }
            // The null check on _selectedItemsArray makes this block run only on the first Init.
            // The selection list, click positions, rubber band, layer manager and file history are
            // therefore built once, and the history menu handler is attached once.
            if (_selectedItemsArray == null)
            {
                _selectedItemsArray = new List<SelectedItemInMap>();
                _clickPosInfo = new PosTable();
                _middleClickPosInfo = new PosTable();
                _rubberBand = new PolygonRubberBandProvider();
                // The layer manager is bound to MapView at this point, so the map control must
                // already exist on the first Init.
                _layerManager = new LayerManager(MapView);
                _fileHistoryManager = new RenvoZa.Forms.FileHistoryManager();
                _fileHistoryManager.MenuItemClick += (sender, e) => OpenFile(e.FileName);
                LoadFileHistory();
            }
            // The form manager is rebuilt only when it is missing or when its engine differs from
            // the requested one. The old instance is disposed before it is replaced.
            if (_formManager == null || _formManager.EngineClass != engine)
            {
                if (_formManager != null)
                {
                    _formManager.Dispose();
                }
                _formManager = new FormManagerTable(this);
            }
            // MapMgr may not be set yet; when it is, it is pointed at the same data manager that
            // the makers below receive.
            if (MapMgr != null)
            {
                MapMgr.DataRoot = _editManager;
            }

            // The makers are created after the block above, so each one receives the current data
            // manager, layer manager and form manager.
            _waterWayMaker = new WaterWayMaker(this, _editManager, _layerManager, _formManager);
            _embankMaker = new EmbankmentMaker(this, _editManager, _layerManager, _formManager);
            _currentVelocityMaker = new CurrentVelocityMaker(this, _editManager, _layerManager, _formManager);
            _depthLayerMkr = new DepthPondingMaker(this, _editManager, _layerManager, _formManager);
            _tileLayerMkr = new TileLayerMaker(this, _editManager, _layerManager, _formManager);
            _ofbBlder = null;

            // Clears and rebuilds every layer for the engine with empty data sources; InitMapView
            // fills them with data afterwards.
            CreateMapLayers(engine);

            psdFlowChart.EngineClass = engine;
            psdFlowChart.IsIxravioLayout = engine == AnalyzeEngine.XIxravio;
            psdFlowChart.ChangeVisibleState(engine);
            InitFlowChart(true);
            ViewEngileClassToToolBar();
        }

        /// <summary>
        /// 地図のレイヤを下から順に作る(レイヤ名で参照される)
        /// </summary>
        private void CreateMapLayers(AnalyzeEngine engine)
        {
            // isIxravio selects the Ixravio classes for the Mesh, WaterWay and Pump layers and
            // hides the river-objects legend.
            var isIxravio = engine == AnalyzeEngine.XIxravio;
            var layers = MapView.Map.Layers;
            // The collection is cleared first so that calling this again does not stack duplicate
            // layers.
            layers.Clear();
            // 作り直したレイヤは既定の表示状態なので、表示メニューもそれに合わせる
            Menu_Indication_ShowMeshGrid.Checked = Menu_Indication_ShowOnMapItems.Checked = Menu_Indication_ShowBackImage.Checked = true;
            // One delayed-draw layer is shared by the mesh, waterway pump, river grid, broken
            // point and reservoir layers. It is added last, so it sits at the top of the stack.
            var delayed = new DelayedDrawLayer("DelayedDraw");

            // The group is added directly instead of through AddLayer, so it gets no empty data
            // source and keeps its own Enabled setting.
            layers.Add(new LayerGroup(MapManager.DefaultLayerNameOfMapGrp));
            AddLayer(new VectorLayer("ElevationData"), false);
            foreach (var name in new[] { "AltitudeTile", "LandCategoryTile", "BuildingRateTile", "ImperviousAreaRate" })
            {
                AddLayer(new TilesViewLayer(name), false);
            }
            // Both classes are registered under the name "Mesh", so a lookup by that name finds
            // the mesh layer for either engine.
            var mesh = isIxravio ? new IxravioMeshLayer("Mesh") : new MeshLayer("Mesh");
            mesh.DrawModeIsIxravio = isIxravio;
            mesh.SelectedLayer = delayed;
            mesh.DelayedDrawLayer = delayed;
            AddLayer(mesh, true);
            AddLayer(new VectorLayer("Tiles"), true);
            AddLayer(new DepthPonding("DepthPond"), false);
            AddLayer(new CurrentVelocityLayer("CurrentVelocity"), false);
            AddLayer(new ArrowLineLayer("CurrentDirection"), false);
            // These two layers start in the state of their menu items, so a rebuild keeps the
            // user's choice. The three items set to true above do not keep it.
            AddLayer(new RainSphereLayer("RainSphere", "WeatherStationIndex"), Menu_Indication_ShowRainSphere.Checked);
            AddLayer(new IxravioManHoleCatchArea("IxravioCatchAreaLayer", "CatchAreaIndex"), Menu_Indication_ShowManHoleCatchArea.Checked);
            AddLayer(new VectorLayer("DummyMesh"), true);
            AddLayer(new VectorLayer("Soil"), true);
            AddLayer(new IxravioBankLayer("IxravioSoil"), true);
            AddLayer(isIxravio ? new IxravioWaterWayLayer("WaterWay") : new VectorLayer("WaterWay"), true);
            AddLayer(new WaterWayLayer("SelectedWaterWay"), true);
            AddLayer(new WaterWayPumpLayer("WatarWayPump", this) { DelayedDrawLayer = delayed }, true);
            AddLayer(new RiverChannelLayer("RiverChannelLayer"), true);
            AddLayer(new ArrowLineLayer("RiverArrow"), true);
            // The river grid starts hidden and is switched on through RiverSectionLayerVisible.
            AddLayer(new RiverChannelGridLayer("RiverChannelGridLayer") { DelayedDrawLayer = delayed }, false);
            AddLayer(new BrokenPointLayer("BrokenPoint", this) { DelayedDrawLayer = delayed }, true);
            AddLayer(new RegulatingReservoirLayer("RegulatingReservoir", this) { DelayedDrawLayer = delayed }, true);
            AddLayer(new DuctLineLayer("DuctLine"), true);
            AddLayer(new ArrowLineLayer("SelectedDuctline"), true);
            AddLayer(new ManholeLayer("Manhole"), true);
            AddLayer(new PointLayer("SelectedMonhole") { Symbol = Properties.Resources.SelectedItem }, true);
            AddLayer(isIxravio ? new IxravioPumpLayer("Pump", this) : new PumpLayer("Pump", this), true);
            AddLayer(new RainLayer("WtrStaLocation") { DrawImage = Properties.Resources.WeatherStation }, true);
            AddLayer(new VectorLayer("Selected"), true);
            // Name labels for manholes, pumps and weather stations, each paired with a separate
            // layer for the selected item.
            foreach (var name in new[] { "ManholeName", "SelectManholeName", "PumpName", "SelectPumpName", "WtrStaName", "SelectWtrStaName" })
            {
                AddLayer(new LabelLayer(name), true);
            }
            // Both rubber-band layers read the config and the data manager through delegates. They
            // therefore see whatever objects those properties return at draw time, not the objects
            // at creation.
            foreach (var name in new[] { "PolyLines", "RubberBand" })
            {
                AddLayer(new RubberBandLayer(name) { GetAppConfig = () => AppConfig, GetDataManager = () => EditManager }, true);
            }
            // The result and attribute legends start hidden.
            AddLayer(new LegendOfDepthLayer("LegendOfDepth"), false);
            AddLayer(new LegendOfCurrentVelocityLayer("LegendOfCurrentVelocity", this), false);
            AddLayer(new LegendOfLandCategoryLayer("LegendOfLandCategory", this), false);
            AddLayer(new LegendOfBuildingRateLayer("LegendOfBuildingRate", this), false);
            AddLayer(new LegendOfImperviousAreaRate("LegendOfImperviousAreaRate", this), false);
            // The river-objects legend is shown only for the non-Ixravio engine and only when its
            // menu item is checked.
            AddLayer(new LegendOfRiverObjectsLayer("LegendOfRiverObjects"), !isIxravio && Menu_Indication_ShowLegend.Checked);
            AddLayer(new NorthArrowLayer("NorthArrow"), true);
            // The ruler skips AddLayer, so it gets no empty data source, and it follows the ruler
            // menu item.
            layers.Add(new RulerLayer { LayerName = "Ruler", Enabled = Menu_Indication_ShowRuler.Checked });
            AddLayer(delayed, true);
        }

        private void AddLayer(Layer layer, bool enabled)
        {
            // Each call makes its own empty provider, so vector and label layers start with no
            // features instead of a null source. A layer of any other type keeps its own source.
            var emptySource = new GeometryFeatureProvider(new FeatureDataTable());
            var vectorLayer = layer as VectorLayer;
            if (vectorLayer != null)
            {
                vectorLayer.DataSource = emptySource;
            }
            var labelLayer = layer as LabelLayer;
            if (labelLayer != null)
            {
                labelLayer.DataSource = emptySource;
            }
            layer.Enabled = enabled;
            MapView.Map.Layers.Add(layer);
        }

        /// <summary>
        /// 編集中のデータで地図の各レイヤを作り直し、保存時の表示位置に戻す
        /// </summary>
        public void InitMapView()
        {
            // 前のプロジェクトの解析結果の表示は消える
            tscDepthPond_MoveOrder.Items.Clear();
            // The depth flags are reset so that results from the previous project are not drawn
            // over the new data.
            _depthIsVisible = _maxDepthIsVisible = false;
            // The selection, rubber-band points and polyline are cleared because they refer to
            // objects of the previous data.
            _selectedItemsArray.Clear();
            _selectedFeatureDataRow = null;
            _rubberBand.Clear();
            _rubberBand.ClearPoints();
            ClearPolyLine();

            // The mesh layer is rebuilt from the saved division info: the top-left and
            // bottom-right corners plus the division height and width.
            var div = _editManager.MeshDivInfo;
            MakeMeshLayer(div.TopLeft, div.BotoomRight, div.DivisionHeight, div.DivisionWidth, false);
            MakeRiverLayers();
            // The remaining layers are rebuilt in turn: rain stations, manholes, duct lines,
            // pumps, dummy mesh and catch areas, then waterways and embankments through their
            // makers.
            MakeRainLayer(new Point(0, 0), false);
            MakeManHoleLayer(new Point(0, 0), false);
            MakeDuctLineLayer(new Point(0, 0), new Point(0, 0), null, null, false);
            MakePumpLayer(new Point(0, 0), false);
            MakeDummyMeshLayer(new Point(0, 0), false);
            MakeIxravioCatchAreaLayer(false);
            _waterWayMaker.CreateWaterWayView(false);
            _embankMaker.CreateEmbankView(false);
            // No guide is shown after loading, to match the pointer state.
            ChangeDisplayGuide(DisplayGuideType.None);

            var state = _editManager.ProjectStat;
            // The saved view is restored only when a center exists and the zoom is positive. For
            // example, a saved zoom of 0 leaves the map where it is.
            if (state.SaveCenterLocation != null && state.SaveZoomRate > 0)
            {
                MapView.Map.Center = state.SaveCenterLocation;
                MapView.Map.Zoom = state.SaveZoomRate;
            }
        }

        /// <summary>
        /// 地図の描画サイズをビューに合わせ、メッシュ範囲が見えるようにする
        /// </summary>
        public void InitMapViewSize()
        {
            // The map size is synced to the control first, because ZoomToBox fits the box to the
            // map's pixel size.
            MapView.Map.Size = MapView.Size;
            ReDrawRectMap();
        }

        #endregion

        #region 再描画

        /// <summary>
        /// 地図の再描画
        /// </summary>
        /// <param name="isExtents">背景地図の全体を表示するか</param>
        public void ReDrawMap(bool isExtents = false)
        {
            // 画面の部品を作っている間(地図の管理ができる前)のサイズ変更では描かない
            if (_layerManager != null)
            {
                // Nothing is drawn while the layer manager is still null, that is, before the
                // first Init.
                _layerManager.ReDrawMap(isExtents);
            }
        }

        /// <summary>
        /// メッシュ範囲が入るように地図を表示する
        /// </summary>
        public void ReDrawRectMap()
        {
            var div = _editManager.MeshDivInfo;
            // The margin is 5% of the larger side of the mesh area, and the height is top minus
            // bottom because Y grows upward. For example, with top-left (1000, 5000) and
            // bottom-right (3000, 4000), the width is 2000, the height is 1000 and the margin is
            // 100. The map is then zoomed to (900, 3900)–(3100, 5100).
            var margin = Math.Max(div.BotoomRight.X - div.TopLeft.X, div.TopLeft.Y - div.BotoomRight.Y) * 0.05;
            // When there is no mesh area, both extents are zero and the margin is not positive.
            // The view is then left as it is and only redrawn.
            if (margin > 0)
            {
                MapView.Map.ZoomToBox(new BoundingBox(div.TopLeft.X - margin, div.BotoomRight.Y - margin, div.BotoomRight.X + margin, div.TopLeft.Y + margin));
            }
            ReDrawMap(false);
        }

        /// <summary>
        /// メッシュの属性を変えた後にメッシュレイヤを作り直す
        /// </summary>
        public void ReDrawMeshLayer()
        {
            // Uses the same arguments as InitMapView, so the rebuilt layer picks up the changed
            // mesh attributes without moving the view.
            var div = _editManager.MeshDivInfo;
            MakeMeshLayer(div.TopLeft, div.BotoomRight, div.DivisionHeight, div.DivisionWidth, false);
            ReDrawMap(false);
        }

        /// <summary>
        /// X-Ixravioの排水機場・樋門のレイヤを作り直す
        /// </summary>
        public void ReDrawIxravioPumpAndSluiceLayer()
        {
            // Only the pump layer and the waterway view are rebuilt. The waterway maker gets true
            // here, while the full rebuild in InitMapView passes false.
            MakePumpLayer(new Point(0, 0), false);
            _waterWayMaker.CreateWaterWayView(true);
        }

        #endregion

        #region ガイド・ツールバー

        /// <summary>編集状態と、その時に地図に出すガイドの対応(同名のものは名前で対応する)</summary>
        private static readonly Dictionary<EditMode, DisplayGuideType> GuideOfEditMode = new Dictionary<EditMode, DisplayGuideType>
        {
            { EditMode.PointerObnodorWeatherStation, DisplayGuideType.SelectObnodorWetherStation },
            { EditMode.PointerEmBank, DisplayGuideType.SelectEmbankment },
            { EditMode.PointerObnodorPumpBase, DisplayGuideType.SelectObnodorPumpAndSluice },
            { EditMode.PointerObnodorWaterWay, DisplayGuideType.SelectObnodorWaterWay },
            { EditMode.PointerIxravioWaterWay, DisplayGuideType.SelectIxravioWaterWay },
            { EditMode.ConnectObnodorWaterWay, DisplayGuideType.DesignConnectObnodorWaterWay },
            { EditMode.PointerObnodorSewage, DisplayGuideType.DesignSelectObnodorDuctLine },
            { EditMode.PointerIxravioSewage, DisplayGuideType.SelectIxravioSewage },
            { EditMode.PointerObnodorManHole, DisplayGuideType.SelectObnodorManhole },
            { EditMode.PointerIxravioManHole, DisplayGuideType.CreateIxravioManHoleCatchAre },
            { EditMode.IxravioCreateManHoleCatchAre, DisplayGuideType.CreateIxravioManHoleCatchAre },
            { EditMode.UnCalculateAreaCreating, DisplayGuideType.DesignCalcArea },
            { EditMode.MeshRectangularDragStart, DisplayGuideType.DesignBaseMeshArea },
            { EditMode.MeshRectangularDragMove, DisplayGuideType.DesignBaseMeshArea },
            { EditMode.MeshRectangularDragEnd, DisplayGuideType.DesignBaseMeshArea },
            { EditMode.MeshOriginForDesignArea, DisplayGuideType.SetMeshRectLowerLeft },
            { EditMode.CalculationMeshEdit, DisplayGuideType.SwitchCalcMesh },
            { EditMode.UnCalculationMeshEdit, DisplayGuideType.SwitchUnCalcMesh },
            { EditMode.NullMeshEdit, DisplayGuideType.SwitchNullCalcMesh },
            { EditMode.RiversAndLakesMeshEdit, DisplayGuideType.SwitchIxravioRiverOrLakeMesh },
            { EditMode.RiversAndLakesMeshEditFixWaterLevel, DisplayGuideType.SwitchIxravioRiverOrLakeMesh },
            { EditMode.IxravioEditSeaSideArea, DisplayGuideType.SwitchIxravioSeaSideMesh },
            { EditMode.WeatherStationOnMap, DisplayGuideType.DesignObnodorWetherStation },
            { EditMode.DummyMeshOnMap, DisplayGuideType.DesignObnodorAntiBorderLine },
            { EditMode.SigleEmbankmentOnMap, DisplayGuideType.DesignSingleEmbankment },
            { EditMode.BulkEmbankmentOnMap, DisplayGuideType.DesignBulkEmbankment },
            { EditMode.ObnodorPumpOnMap, DisplayGuideType.DesignObnodorPumpAndSluice },
            { EditMode.IxravioPumpOfWaterWayOnMap, DisplayGuideType.DesignIxravioWaterWayPumpAndSluice },
            { EditMode.IxravioPumpOfSewageOnMap, DisplayGuideType.DesignIxravioSewagePumpAndSluice },
            { EditMode.ObnodorWaterWayOnMap, DisplayGuideType.DesignObnodorWaterWay },
            { EditMode.ObnodorBulkWaterWayOnMap, DisplayGuideType.DesignObnodorBulkWaterWay },
            { EditMode.IxravioWaterWayOnMap, DisplayGuideType.DesignIxravioWaterWay },
            { EditMode.IxravioBulkWaterWayOnMap, DisplayGuideType.DesignIxravioBulkWaterWay },
            { EditMode.IxravioWaterWayCutLineOnMap, DisplayGuideType.DesignIxravioWaterWayConnet },
            { EditMode.IxravioBulkInputWaterWay, DisplayGuideType.DesignIxravioWaterWayBulkInput },
            { EditMode.IxravioBulkInputEmbank, DisplayGuideType.SelectEmbankment },
            { EditMode.IxravioSewageOnMap, DisplayGuideType.DesignIxravioSewage },
            { EditMode.IxravioBulkSewageOnMap, DisplayGuideType.DesignIxravioBulkSewage },
            { EditMode.IxravioSewageCutLineOnMap, DisplayGuideType.DesignIxravioSewageConnet },
            { EditMode.IxravioBulkInputSewage, DisplayGuideType.DesignIxravioSewageBulkInput },
            { EditMode.ObnodorManholeOnMap, DisplayGuideType.DesignObnodorManhole },
            { EditMode.IxravioManholeOnMap, DisplayGuideType.DesignIxravioManhole },
            { EditMode.DuctLineChoiceStart, DisplayGuideType.DesignDuctLineByClick },
            { EditMode.DuctLineChoiceMove, DisplayGuideType.DesignDuctLineByClick },
            { EditMode.DuctLineChoiceEnd, DisplayGuideType.DesignDuctLineByClick },
            { EditMode.DuctPumpBaseGateManholeSelect, DisplayGuideType.DesignDuctLinePumpGateManHole },
            { EditMode.DuctPumpBasePumpManholeSelect, DisplayGuideType.DesignDuctLinePumpPumpManHole },
            { EditMode.DuctPumpDischargeRainSelect, DisplayGuideType.DesignDuctLinePumpRainDuctLine },
            { EditMode.DuctPumpDischargeFilthySelect, DisplayGuideType.DesignDuctLinePumpSlurryDuctLine },
            { EditMode.DuctPumpDischargeFreeSelect, DisplayGuideType.DesignDuctLinePumpFreeFallDuctLine },
            { EditMode.ChangeMeshAttributeOfRegionWithOutOutFlowBorder, DisplayGuideType.ChangeMeshAttributeOfRegion },
        };

        /// <summary>
        /// 編集状態に対応する地図上のガイドを返す
        /// </summary>
        public DisplayGuideType EditStateToDisplayGuideType(EditMode editMode)
        {
            DisplayGuideType guide;
            // The explicit table is checked first; it covers modes whose guide name differs from
            // the mode name, or that share a guide with other modes.
            if (GuideOfEditMode.TryGetValue(editMode, out guide))
            {
                return guide;
            }
            // Fallback by name: a mode such as OutFlowBorderAuto maps to a DisplayGuideType member
            // of the same name if one exists, and otherwise to None. Enum.TryParse without an
            // ignoreCase argument is case-sensitive, so the names must match exactly.
            return Enum.TryParse(editMode.ToString(), out guide) ? guide : DisplayGuideType.None;
        }

        /// <summary>
        /// 地図上に表示するガイドを変更する
        /// </summary>
        public void ChangeDisplayGuide(DisplayGuideType guideType)
        {
            // The guide is drawn by the RubberBand layer. If no layer with that name is present,
            // for example before CreateMapLayers has run, the call does nothing.
            var layer = MapView.Map.GetLayerByName("RubberBand") as RubberBandLayer;
            if (layer != null)
            {
                layer.DisplayGuideType = guideType;
            }
        }

        /// <summary>
        /// 編集状態を、その状態に入るツールボタンを押して切り替える
        /// </summary>
        public void SetNewEditState(EditMode newState)
        {
            PushOnMapToolBar(newState);
        }

        /// <summary>
        /// ポインタ(選択)状態に戻す
        /// </summary>
        public void SetPointerEditMode()
        {
            // Sets the state, checks only the pointer button, clears the guide and then redraws,
            // so the old guide does not stay on screen.
            EditState = EditMode.Pointer;
            ClearAllToolBarCheck(true);
            ChangeDisplayGuide(DisplayGuideType.None);
            ReDrawMap(false);
        }

        /// <summary>
        /// 全てのツールボタンのチェックを外す
        /// </summary>
        /// <param name="checkPointer">外した後にポインタのボタンをチェックするか</param>
        public void ClearAllToolBarCheck(bool checkPointer = false)
        {
            // Before the tool dictionary is built, the call returns without touching any button,
            // including the pointer button.
            if (_toolMenuItemDict == null)
            {
                return;
            }
            foreach (var button in _toolMenuItemDict.Values)
            {
                button.Checked = false;
            }
            // The pointer button is not in the dictionary, so it is set separately from the loop
            // above.
            tsbToolMenu_MapSelectItem.Checked = checkPointer;
        }

        /// <summary>
        /// 編集用のツールバーを全て閉じ、チェックを外す
        /// </summary>
        public void ClearAllToolBar()
        {
            AllToolBarHidden();
            ClearAllToolBarCheck();
        }

        /// <summary>
        /// ツールバーに解析エンジンの名前を表示する
        /// </summary>
        public void ViewEngileClassToToolBar()
        {
            // Any engine other than XIxravio shows "OBNODOR2".
            ToolBarEngineClassTitle.Text = _editManager.EngineClass == AnalyzeEngine.XIxravio ? "X-Ixravio" : "OBNODOR2";
        }

        /// <summary>
        /// メッシュ排水区設定ボタンの有効・無効を設定する
        /// </summary>
        public void SetMeshDrainWardButtonEnable(bool isEnable)
        {
            tsbToolItems_MeshDrainWard.Enabled = isEnable;
        }

        /// <summary>
        /// 解析手順表の選択表示を解除する
        /// </summary>
        public void ClearFlowChartSelected()
        {
            psdFlowChart.SetSelectedColor(PseudoFlow.PhaseItem.なし);
            psdFlowChart.SetDefaultColor();
        }

        /// <summary>
        /// 地図の中央に短いメッセージを出す
        /// </summary>
        public void ShowPopup(string message)
        {
            PopupHelper.ShowPopupCenter(message, MapView);
        }

        #endregion

        #region ファイル履歴

        /// <summary>最近使ったファイルの保存先</summary>
        private static string FileHistoryPath
        {
            // Application.LocalUserAppDataPath is a per-user folder that includes the product
            // version, so each version keeps its own history file.
            get { return Path.Combine(Application.LocalUserAppDataPath, "FileHistory.txt"); }
        }

        private void LoadFileHistory()
        {
            if (File.Exists(FileHistoryPath))
            {
                // Blank lines are skipped, and the lines are added from last to first, so the
                // first line of the file is the last one added.
                foreach (var file in File.ReadAllLines(FileHistoryPath).Where(line => line.Length > 0).Reverse())
                {
                    _fileHistoryManager.Add(file);
                }
            }
            // The menu is filled only after all entries are added, so it is built once from the
            // complete list.
            _fileHistoryManager.SetTo(Menu_File_History);
        }

        /// <summary>
        /// 最近使ったファイルを保存する
        /// </summary>
        public void SaveFileHistory()
        {
            // Overwrites the file with one path per line, in the order of Files; LoadFileHistory
            // reads back this format.
            File.WriteAllLines(FileHistoryPath, _fileHistoryManager.Files);
        }

        #endregion
    }
}
