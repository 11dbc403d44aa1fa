/*
 * Turns a left mouse press on the map into the action of the main form's current edit mode.
 * Execute converts the pixel position to world coordinates and stores it in
 * ClickPosInfo.DragStartWorldPos. It also makes a copy rounded to three decimals, then switches on
 * EditState to one private handler, and most handlers pass the point on to the main form or to its
 * edit, layer and form managers. Handlers that need several clicks keep their progress on the main
 * form: rubber-band and polyline vertices, the two-point water-way start and end meshes, the
 * selected feature row and the river section being connected. Some handlers also change EditState,
 * so the next press is routed differently: drag starts move into their drag-move modes, and the
 * duct pump selections return to Pointer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenvoZa;
using RenvoZa.Drawing;
using RenvoZa.Drawing.Geo;
using RenvoZa.Forms;
using RenvoZa.MathLib;
using Dorlevel.RouteCreater;
using Dorlevel.ShortestRouteNavi;
using ObdeLin.Class.AssistEdit;
using ObdeLin.Class.Export;
using ObdeLin.Class.LayerMaker;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using ObdeLin.Properties;
using ObdeLin.SubForm;
using SharpMap.Data;
using SharpMap.Forms;
using SharpMap.Geometries;
using SharpMap.Layers;
using SharpMap.Rendering;
using SharpMap.Utilities;
using Point = SharpMap.Geometries.Point;

namespace ObdeLin.Class.Events
{
    /// <summary>
    /// マウスの左ボタンを押した時の現在地の格納とか
    /// </summary>
    public class MapViewMouseLeftDownEvents : MapViewMouseEventsBase
    {
        /// <summary>
        /// Passes the main form to the base class. Every handler below reaches the map control, the
        /// edit data, the layer manager and the sub-forms through MyInstance, and holds no state of
        /// its own.
        /// </summary>
        public MapViewMouseLeftDownEvents(frmMain myInstance) : base(myInstance)
        {
        }

        // Half the manhole icon height in world units, used as the hit tolerance when picking
        // a manhole. For example, a pixel size of 0.5 and an icon 16 px high give 4.0. It is
        // computed from the pixel size at the click.
        private double _rectAddValue
        {
            // Read again on each access, so a zoom change between clicks changes the tolerance.
            // Resources.Manhole.Height is in pixels, and multiplying it by PixelSize (world units
            // per pixel) turns it into map units.
            get { return MyInstance.MapViewObj.Map.PixelSize * Resources.Manhole.Height / 2.0; }
        }

        #region 表示領域ドラッグイベント

        /// <summary>
        /// imagePos carries the press position in map-control pixels together with the click count
        /// and button. Only modes named in the switch do anything; all others reach the empty
        /// default.
        /// </summary>
        public override void Execute(MouseEventArgs imagePos)
        {
            var sharpMap = MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;
            var wwMaker = this.MyInstance.WaterWayMaker;
            var fManager = this.MyInstance.FormManager;
            var wwTable = this.MyInstance.EditManager.WaterWayData;

            // ImageToWorld takes a PointF, so the integer pixel position is widened to float here.
            // Handlers that take pixel input receive this same point.
            var location = new PointF(Convert.ToSingle(imagePos.X), Convert.ToSingle(imagePos.Y));
            // Set before any handler runs, so handlers that read ClickPosInfo.DragStartWorldPos
            // rather than a parameter see this press. Examples are the weather station, the
            // manhole placement, the Shift-click water-way connect and the cut-line switch.
            // Handlers that recompute it from location store the same value again.
            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(location);
            var wp = this.MyInstance.ClickPosInfo.DragStartWorldPos;
            // Rounded copy at three decimals with midpoints going away from zero. For example
            // 0.0625 becomes 0.063, where banker's rounding would give 0.062, and 12.3456 becomes
            // 12.346. Handlers taking a Point parameter get this copy; the stored
            // DragStartWorldPos stays unrounded.
            var worldRoundPos = new Point(Math.Round(wp.X, 3, MidpointRounding.AwayFromZero), Math.Round(wp.Y, 3, MidpointRounding.AwayFromZero));

            // One handler per mode. Modes that share a handler are stacked as consecutive case
            // labels.
            switch (MyInstance.EditState)
            {
                // All five pointer modes pick the item under the cursor in the same way, through
                // the main form's SelectItemOnMap.
                case frmMain.EditMode.Pointer:
                case frmMain.EditMode.PointerObnodorWeatherStation:
                case frmMain.EditMode.PointerObnodorSewage:
                case frmMain.EditMode.PointerIxravioManHole:
                case frmMain.EditMode.PointerObnodorManHole:

                    //選択
                    this.ClickOnMapSelected(location);
                    break;

                // Passes the press to the main form's SetMeshArea, which uses it as the lower-left
                // origin of the design area.
                case frmMain.EditMode.MeshOriginForDesignArea:

                    //左下メッシュ直接入力設定区域の選択
                    this.MeshOriginForDesignArea(location);
                    break;

                // The three mesh modes below share MeshAttrEdit and differ only in the
                // EditMeshType they request.
                case frmMain.EditMode.CalculationMeshEdit:

                    //計算対象メッシュの編集
                    this.MeshAttrEdit(location, EditMeshType.CalculationMesh);
                    break;

                case frmMain.EditMode.UnCalculationMeshEdit:

                    //非計算対象領域の編集
                    this.MeshAttrEdit(location, EditMeshType.UnCalculationMesh);
                    break;

                case frmMain.EditMode.NullMeshEdit:

                    //領域外境界条件ﾒｯｼｭ
                    this.MeshAttrEdit(location, EditMeshType.Empty);
                    break;

                // Both river/lake modes edit the same mesh type. Only the fixed-water-level mode
                // sets the extra flag to true.
                case frmMain.EditMode.RiversAndLakesMeshEdit:
                case frmMain.EditMode.RiversAndLakesMeshEditFixWaterLevel:

                    //河川、湖沼地編集
                    this.MeshAttrEdit(location, EditMeshType.RiverOrLake,
                        MyInstance.EditState == frmMain.EditMode.RiversAndLakesMeshEditFixWaterLevel);
                    break;

                // Marks a tide-level mesh. The handler accepts only non-corner meshes on the outer
                // ring of the grid.
                case frmMain.EditMode.IxravioEditSeaSideArea:

                    //岡部の「潮位の指定」
                    this.SetIxravioEditSeaSideArea(location);
                    break;

                // Goes to the main form's SetDummyMeshOnMap through a handler that converts the
                // pixel point itself.
                case frmMain.EditMode.DummyMeshOnMap:

                    //ダミーﾒｯｼｭの設定
                    location = new PointF(Convert.ToSingle(imagePos.X), Convert.ToSingle(imagePos.Y));
                    this.SetDummyMeshOnMap(location);
                    break;

                // Single placement for water ways and sewers, using the rounded world point.
                case frmMain.EditMode.ObnodorWaterWayOnMap:
                case frmMain.EditMode.IxravioWaterWayOnMap:
                case frmMain.EditMode.IxravioSewageOnMap:

                    //水路、下水路
                    this.SetWaterWayOnMap(worldRoundPos);
                    break;

                // Bulk modes add one polyline vertex per press; the line is finished elsewhere.
                case frmMain.EditMode.IxravioBulkWaterWayOnMap:
                case frmMain.EditMode.IxravioBulkSewageOnMap:

                    //水路、下水路
                    this.SetBulkWaterWayOnMap(worldRoundPos);
                    // Redisplays the whole WaterWayData table in the water-way edit form after
                    // every vertex added.
                    fManager.FrmWtrWayEdit.DisplayData(wwTable);
                    break;

                // Both the Obnodor and the Ixravio water-way pointer modes share this three-way
                // choice, including ConnectObnodorWaterWay.
                case frmMain.EditMode.PointerObnodorWaterWay:
                case frmMain.EditMode.ConnectObnodorWaterWay:

                case frmMain.EditMode.PointerIxravioWaterWay:
                case frmMain.EditMode.PointerIxravioSewage:

                    // A double click with neither Shift nor Ctrl held searches the downstream
                    // connection. Ctrl with a double click fails this test and falls through to
                    // the details view. Shift with a double click fails here but matches the next
                    // test.
                    if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift &&
                        (Control.ModifierKeys & Keys.Control) != Keys.Control && imagePos.Clicks == 2)
                    {
                        wwMaker.SearchDownConnectWaterWay(posTable.DragStartWorldPos);
                        break;
                    }
                    // Equality, not a mask test: Shift alone sets the downstream connection, while
                    // Shift+Ctrl or Shift+Alt falls through to the details view.
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        wwMaker.SetWaterWayDownConnect(posTable.DragStartWorldPos);
                        break;
                    }
                    // The default for a single click: show details of the water way under the
                    // rounded point, then redraw the map without a full refresh flag.
                    this.DisplayWaterWayDetails(worldRoundPos);
                    fManager.ParentInstance.ReDrawMap(false);
                    break;
                // Toggles a non-connection direction on the water way or sewer under the click.
                // The handler reads the unrounded stored world point.
                case frmMain.EditMode.IxravioWaterWayCutLineOnMap:
                case frmMain.EditMode.IxravioSewageCutLineOnMap:
                    //非連結
                    this.WaterWauConnectionSwitch();
                    break;

                case frmMain.EditMode.IxravioBulkInputWaterWay:

                case frmMain.EditMode.IxravioBulkInputSewage:

                    // For the Ixravio engine, both the start and end clicks must land on a
                    // calculation mesh. Other engines skip this check.
                    if (!this.ValidaeCalcMeshAttr(worldRoundPos))
                    {
                        break;
                    }
                    // The first accepted press records the start mesh; the second finishes the
                    // route.
                    this.WaterWayTwoPointFill(worldRoundPos);
                    break;

                // Each press passes one end point of a two-point embankment input to the main
                // form.
                case frmMain.EditMode.IxravioBulkInputEmbank:

                    //盛土の2点間一括入力
                    this.MyInstance.SetEmbankBulkInputPoint(worldRoundPos);
                    break;

                // Goes to the main form's SetEnbankmentOnMap with isSetAuto true and, unlike the
                // single-embankment case, does not rebuild the embankment view.
                case frmMain.EditMode.PointerEmBank:

                    //護岸の選択
                    this.SelectEmbankmentOnMap(worldRoundPos);
                    break;

                case frmMain.EditMode.SigleEmbankmentOnMap:

                    //護岸の作成
                    this.SetSingleEmbankmentOnMap(worldRoundPos);
                    break;

                // Shares the PolyLine vertex list and the "PolyLines" layer with the bulk
                // water-way modes.
                case frmMain.EditMode.BulkEmbankmentOnMap:

                    //護岸の作成
                    this.SetBulkEmbankmentOnMap(worldRoundPos);
                    break;

                // Pump handlers take the raw pixel coordinates and do their own world conversion.
                // Selection and placement differ only in the flag passed to SetPumpOnMap.
                case frmMain.EditMode.PointerObnodorPumpBase:
                case frmMain.EditMode.PointerIxravioWaterWayPumpBase:
                case frmMain.EditMode.PointerIxravioSewagePumpBase:

                    //ポンプ施設の選択
                    this.ViewPumpBaseDetails(imagePos.X, imagePos.Y);
                    break;

                case frmMain.EditMode.ObnodorPumpOnMap:
                case frmMain.EditMode.IxravioPumpOfWaterWayOnMap:
                case frmMain.EditMode.IxravioPumpOfSewageOnMap:

                    this.SetPumpBaseOnMap(imagePos.X, imagePos.Y);
                    break;

                // Starts a rectangle drag. The handler switches EditState to
                // MeshRectangularDragMove, which this method then ignores.
                case frmMain.EditMode.MeshRectangularDragStart:

                    //短形の起点
                    this.MeshRectangularDragStart(imagePos.X, imagePos.Y);
                    break;

                // Starts a bounding-box drag and moves to BoundingBoxDragMove, which this method
                // also ignores on later presses.
                case frmMain.EditMode.BoundingBoxDragStart:

                    //短形の起点
                    this.BoundingBoxDragStart(imagePos.X, imagePos.Y);
                    break;

                // Picks the upper end of a new duct line, unless the press selects an existing
                // item.
                case frmMain.EditMode.DuctLineChoiceStart:

                    //下水管の始点を選択
                    location = new PointF(Convert.ToSingle(imagePos.X), Convert.ToSingle(imagePos.Y));
                    this.ObnodorDuctLineChoiceStart(location);
                    break;

                // Picks the lower end of the new duct line from the unrounded world position.
                case frmMain.EditMode.DuctLineChoiceMove:

                    //下水管の終点を選択
                    location = new PointF(Convert.ToSingle(imagePos.X), Convert.ToSingle(imagePos.Y));
                    this.ObnodorDuctLineChoiceMove(location);
                    break;

                // The selected manhole goes to the main form's SetCatchManHole.
                case frmMain.EditMode.MeshDrainWardManHoleSelect:

                    //雨水排除マスの選択
                    location = new PointF(Convert.ToSingle(imagePos.X), Convert.ToSingle(imagePos.Y));
                    this.ObnodorMeshDrainWardManHoleSelect(location);
                    break;

                // Passes the press to the main form's SetDrainMeshSelected.
                case frmMain.EditMode.MeshDrainWardMeshSelect:

                    //雨水排除できるメッシュを指標に仕分けて選択
                    location = new PointF(Convert.ToSingle(imagePos.X), Convert.ToSingle(imagePos.Y));
                    this.ObnodorMeshSelectOfMeshDrainWard(location);
                    break;

                // The two manhole selections below hit-test with the manhole icon half-height as
                // tolerance.
                case frmMain.EditMode.DuctPumpBaseGateManholeSelect:

                    //ポンプ施設所属の取水渠施設選択
                    this.ObnodorDuctPumpBaseGateManholeSelect(worldRoundPos);
                    break;

                case frmMain.EditMode.DuctPumpBasePumpManholeSelect:

                    //ポンプ施設所属の排水渠施設選択
                    this.ObnodorDuctPumpBasePumpManholeSelect(worldRoundPos);
                    break;

                // The three discharge selections hit-test duct lines within ten pixels and then
                // return to Pointer mode.
                case frmMain.EditMode.DuctPumpDischargeRainSelect:

                    //ポンプ施設の吐口　雨水選択
                    this.ObnodorDuctPumpDischargeRainSelect(worldRoundPos);
                    break;

                case frmMain.EditMode.DuctPumpDischargeFilthySelect:

                    //ポンプ施設の吐口　汚水選択
                    this.ObnodorDuctPumpDischargeFilthySelect(worldRoundPos);
                    break;

                case frmMain.EditMode.DuctPumpDischargeFreeSelect:

                    //ポンプ施設の吐口　雨天時_晴天時選択
                    this.ObnodorDuctPumpDischargeFreeSelect(worldRoundPos);
                    break;

                // Adds a vertex to the shared rubber-band outline of a non-calculation area.
                case frmMain.EditMode.UnCalculateAreaCreating:

                    //非計算対象領域編集の作成開始
                    this.UnCalculateAreaCreating(worldRoundPos);
                    break;

                // Selects a river section or moves the selected one to the press as an anchor
                // point.
                case frmMain.EditMode.SetAnchorPoint:

                    this.SetObnodorAnchorPoint(worldRoundPos);
                    break;

                // Attaches the clicked river section to the channel of the section chosen earlier,
                // then switches to SetAnchorPoint.
                case frmMain.EditMode.ConnectRivers:

                    this.ConnectObnodorRivers(worldRoundPos);
                    break;

                // Adds one vertex of a new river, subject to the section limit in the application
                // configuration.
                case frmMain.EditMode.AddNewRiver:

                    this.AddNewObnodorRiver(worldRoundPos);
                    break;

                // Adds a vertex to the rubber band used for a manhole catchment area.
                case frmMain.EditMode.IxravioCreateManHoleCatchAre:
                    this.ViewIxravioManHoleCatchAre(worldRoundPos);
                    break;

                case frmMain.EditMode.WeatherStationOnMap:

                    this.SetNewWeatherStationOnMap();
                    break;

                // Placement clears the current selection first, keeping the weather layer
                // selection, and places at the unrounded stored point.
                case frmMain.EditMode.ObnodorManholeOnMap:

                case frmMain.EditMode.IxravioManholeOnMap:

                    MyInstance.ClearSelectedLayer(clearWeatherLayer: false);
                    this.SetNewManHoleOnMap();
                    break;

                //対象メッシュの内部座標系を操作する
                case frmMain.EditMode.DeleteManHoleOfRegion:
                // All region operations only collect polygon vertices here; the delete or change
                // itself runs elsewhere once the polygon is done.
                case frmMain.EditMode.DeleteWaterWayOfRegion:
                case frmMain.EditMode.DeleteSewageOfRegion:
                case frmMain.EditMode.DeleteEmBankOfRegion:
                case frmMain.EditMode.DeleteWaterWayPumpBaseOfRegion:
                case frmMain.EditMode.DeleteSewagePumpBaseOfRegion:
                case frmMain.EditMode.ChangeMeshAltitudeOfRegion:
                case frmMain.EditMode.ChangeMeshLandCategoryOfRegion:
                case frmMain.EditMode.ChangeMeshBuildingRateOfRegion:
                case frmMain.EditMode.ChangeMeshAttributeOfRegion:
                case frmMain.EditMode.ChangeMeshAttributeOfRegionWithOutOutFlowBorder:

                    this.SetAreaPointSelect(worldRoundPos);
                    break;

                // A left press does nothing in these modes. That includes
                // PointerObnodorWaterWayPumpBase, unlike the three pump pointer modes handled
                // above.
                case frmMain.EditMode.PointerObnodorWaterWayPumpBase:

                //以下触らず
                case frmMain.EditMode.DragMapMove:
                case frmMain.EditMode.MeshCenter:
                case frmMain.EditMode.MeshRectangularDragMove:
                case frmMain.EditMode.MeshRectangularDragEnd:
                case frmMain.EditMode.MeshRectangularDecision:
                case frmMain.EditMode.BoundingBoxDragMove:
                case frmMain.EditMode.OutFlowBorderAuto:
                case frmMain.EditMode.OutFlowBorderCondition:
                case frmMain.EditMode.ObnodorBulkWaterWayOnMap:
                case frmMain.EditMode.DuctLineChoiceEnd:
                    break;
                default:

                    break;

            }
        }

        /// <summary>
        /// This returns true for engines other than Ixravio. For Ixravio, it warns the user and returns
        /// false when the point is not on a calculation mesh.
        /// </summary>
        private bool ValidaeCalcMeshAttr(Point worldRoundPos)
        {
            // Only the XIxravio engine is checked; every other engine value passes straight
            // through.
            var eManager = this.MyInstance.EditManager;
            if (eManager.EngineClass != AnalyzeEngine.XIxravio)
            {
                return true;
            }
            // A false result leaves the stored two-point start untouched. After a rejected second
            // click, the next accepted click still becomes the end.
            var isCalcMesh = Utils.IsCalcMesh(eManager, worldRoundPos);
            if (!isCalcMesh)
            {
                MessageBox.Show("計算対象メッシュを指定してください", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return isCalcMesh;
        }

        /// <summary>
        /// Each press appends one vertex to the provider held by the main form, rebuilds its
        /// feature and binds it to the "RubberBand" layer. Every press therefore extends the same
        /// outline.
        /// </summary>
        private void SetAreaPointSelect(Point worldRoundPos)
        {
            var sharpMap = this.MyInstance.MapViewObj;
            var mapManager = this.MyInstance.MapLayerManager;
            var areaData = this.MyInstance.RubberBandProvider;

            // バネゴムの追加
            areaData.AddPoint(worldRoundPos);

            // ラバーバンドの作成
            areaData.MakeFeature();

            // This is a hard cast, so a layer of another type under that name throws.
            // AddWaterWayLinkPos uses `as` instead and returns quietly.
            var rubberBand = (RubberBandLayer)sharpMap.Map.GetLayerByName("RubberBand");
            areaData.SetDataSource(rubberBand);

            mapManager.ReDrawMap(false);
        }

        /// <summary>
        /// Uses the unrounded world point stored by Execute, not the rounded copy.
        /// </summary>
        private void SetNewWeatherStationOnMap()
        {
            var posTable = this.MyInstance.ClickPosInfo;
            MyInstance.SetNewWeatherStationInMap(posTable.DragStartWorldPos);
        }

        /// <summary>
        /// Engines other than Obnodor2 and XIxravio place nothing. Both branches use the unrounded
        /// stored point.
        /// </summary>
        private void SetNewManHoleOnMap()
        {
            var posTable = this.MyInstance.ClickPosInfo;
            switch (MyInstance.EditManager.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    MyInstance.SetNewObnodorManholeInMap(posTable.DragStartWorldPos);
                    break;
                case AnalyzeEngine.XIxravio:
                    MyInstance.SetNewIxravioManholeInMap(posTable.DragStartWorldPos);
                    break;
            }
        }

        /// <summary>
        /// The `true` flag goes to the main form's placement, and the water-way view is rebuilt
        /// after each placement.
        /// </summary>
        private void SetWaterWayOnMap(Point worldRoundPos)
        {
            MyInstance.SetWaterWayOnMap(worldRoundPos, true);
            MyInstance.WaterWayMaker.CreateWaterWayView(true);
        }

        private void SetBulkWaterWayOnMap(Point worldRoundPos)
        {
            this.AddWaterWayLinkPos(worldRoundPos);
        }

        /// <summary>
        /// Details come from the water-way maker, which also handles the rounded point lookup.
        /// </summary>
        private void DisplayWaterWayDetails(Point worldRoundPos)
        {
            var wwMaker = this.MyInstance.WaterWayMaker;
            wwMaker.DisplayWaterWayDetails(worldRoundPos);
        }

        /// <summary>
        /// Uses MyInstance.PolyLine, which is separate from RubberBandProvider. Bulk embankment
        /// input uses the same PolyLine.
        /// </summary>
        private void AddWaterWayLinkPos(Point worldRoundPos)
        {
            var sharpMap = this.MyInstance.MapViewObj;

            // バネゴムの追加
            this.MyInstance.PolyLine.AddPoint(worldRoundPos);

            // ラバーバンドの作成
            this.MyInstance.PolyLine.MakeFeature();

            var l = sharpMap.Map.GetLayerByName("PolyLines");

            var rubberBand = l as RubberBandLayer;
            // The vertex and feature have already been added when this returns, so the line grows
            // but is not shown until a later redraw.
            if (rubberBand == null)
            {
                return;
            }
            this.MyInstance.PolyLine.SetDataSource(rubberBand);

            this.MyInstance.MapLayerManager.ReDrawMap(false);
        }

        /// <summary>
        /// Toggles a non-connection direction of the Ixravio water way or sewer under the press.
        /// The side of the mesh nearest the click gives the direction. Adding a direction needs
        /// fewer than two existing cuts and a neighbour mesh in that direction whose group holds
        /// exactly two records of the same kind. Removing an existing cut skips both checks.
        /// </summary>
        private void WaterWauConnectionSwitch()
        {
            var eManager = this.MyInstance.EditManager;
            var wwMaker = this.MyInstance.WaterWayMaker;
            var pTab = this.MyInstance.ClickPosInfo;

            MeshRecord mr;
            MeshBase.MeshDirection wwd;
            WaterWayDataRecord wwr;
            // No water-way record at the point means nothing changes and the view is not rebuilt.
            if (!MyInstance.GetWaterWayRecordFromWorldPoint(pTab.DragStartWorldPos, out mr, out wwd, out wwr))
            {
                return;
            }
            // IntersectsWith maps the world point to the mesh side it falls on. That side is both
            // the dictionary value and, through its integer value, the dictionary key.
            var selectedGeDir = mr.IntersectsWith(pTab.DragStartWorldPos);
            int dirCount;
            // The cut dictionaries live on the parent group, so every record in the same mesh
            // shares them.
            var groupRef = wwr.ParentRefer;

            Dictionary<int, MeshBase.MeshDirection> cutDicRef;
            // Only the water-way cut mode uses the water-way dictionary. Any other state that
            // reaches this method, including the sewer cut mode, edits the sewer dictionary.
            if (this.MyInstance.EditState == frmMain.EditMode.IxravioWaterWayCutLineOnMap)
            {
                if (groupRef.IxravioCutDirectionOfWaterWay == null)
                {
                    groupRef.IxravioCutDirectionOfWaterWay = new Dictionary<int, MeshBase.MeshDirection>();
                }
                // The number of cuts before this toggle, used for the two-cut limit below.
                // dirCount is reused later for a different count.
                dirCount = groupRef.IxravioCutDirectionOfWaterWay.Count;
                cutDicRef = groupRef.IxravioCutDirectionOfWaterWay;
            }
            else
            {
                if (groupRef.IxravioCutDirectionOfSewage == null)
                {
                    groupRef.IxravioCutDirectionOfSewage = new Dictionary<int, MeshBase.MeshDirection>();
                }
                dirCount = groupRef.IxravioCutDirectionOfSewage.Count;
                cutDicRef = groupRef.IxravioCutDirectionOfSewage;
            }
            var cIndex = Convert.ToInt32(selectedGeDir);

            // Clicking an already-cut side removes it, so repeated clicks on one side switch the
            // cut on and off.
            if (cutDicRef.ContainsKey(cIndex))
            {
                cutDicRef.Remove(cIndex);
            }
            else
            {

                // With two sides already cut, a third is refused. For example, with north and east
                // cut, a click on the south side shows the warning.
                if (dirCount >= 2)
                {
                    MessageBox.Show("非連結設定は　２方向までです。", "入力チェック", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }
                //対象方向に隣接しているメッシュはクロスしているか
                MeshRecord mr2;
                // Row indices grow southwards and column indices eastwards. Any direction other
                // than the four listed leaves both offsets at 0, so the lookup below returns the
                // clicked mesh itself.
                var colIndex = 0;
                var rowIndex = 0;

                //クロスして合致したら中止する

                switch (selectedGeDir)
                {
                    case MeshBase.MeshDirection.北側:
                        rowIndex = -1;
                        colIndex = 0;
                        break;

                    case MeshBase.MeshDirection.東側:
                        rowIndex = 0;
                        colIndex = +1;
                        break;

                    case MeshBase.MeshDirection.南側:
                        rowIndex = +1;
                        colIndex = 0;
                        break;

                    case MeshBase.MeshDirection.西側:
                        rowIndex = 0;
                        colIndex = -1;
                        break;
                }
                // For example, an east-side click on mesh (10, 5) looks up (11, 5), and a
                // north-side click looks up (10, 4).
                eManager.MeshMapData.GetMeshRecord(mr.MeshRealXIndex + colIndex, mr.MeshRealYIndex + rowIndex, out mr2);
                MeshBase.MeshDirection cdir;
                WaterWayDataRecord nwr = null;
                // At the grid edge there is no neighbour, so nwr stays null and the check below
                // fails.
                if (mr2 != null)
                {
                    MyInstance.GetWaterWayRecordFromWorldPoint(mr2.MapWorldCenterLocation, out mr, out cdir, out nwr);
                }
                // dirCount now counts the neighbour group's records of the edited kind. Only
                // exactly two, a crossing, allows the cut. A neighbour without a water way gives
                // 0.
                if (nwr == null)
                {
                    dirCount = 0;
                }
                else if (this.MyInstance.EditState == frmMain.EditMode.IxravioWaterWayCutLineOnMap)
                {
                    var wwRecs = nwr.ParentRefer.WaterWayRecords.Where(rec => rec.HasIxravioWaterWay);
                    dirCount = wwRecs.Count();
                }
                else
                {
                    var swRecs = nwr.ParentRefer.WaterWayRecords.Where(rec => rec.HasIxravioSewage);
                    dirCount = swRecs.Count();
                }
                if (dirCount != 2)
                {
                    MessageBox.Show("隣がクロスしていないので設定できません。", "入力チェック", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }
                cutDicRef.Add(cIndex, selectedGeDir);
            }
            // Rebuilt after both adding and removing a cut, but not after any of the rejecting
            // returns above.
            wwMaker.CreateWaterWayView(true);
        }

        /// <summary>
        /// Two-click state machine on MyInstance.WaterWayStart and WaterWayEnd, which hold mesh
        /// grid indices and use Point.Empty as "unset". The first click stores the start. The
        /// second stores the end, builds a text map of the grid, runs the A* search and lets the
        /// user pick a route. The chosen route is then written, and both points are cleared again.
        /// </summary>
        private void WaterWayTwoPointFill(Point worldRoundPos)
        {
            //選択してる対象を確認する
            var eMng = MyInstance.EditManager;
            MeshRecord m;
            // A press outside the mesh grid returns before any state changes, so a stored start
            // survives.
            eMng.MeshMapData.GetMeshRecord(worldRoundPos.X, worldRoundPos.Y, out m);
            if (m == null)
            {
                return;
            }

            bool isWaterWay;
            // Execute calls this only from the two bulk-input modes, so the throwing default is
            // not reached from there.
            switch (MyInstance.EditState)
            {
                case frmMain.EditMode.IxravioBulkInputWaterWay:
                    isWaterWay = true;
                    break;

                case frmMain.EditMode.IxravioBulkInputSewage:
                    isWaterWay = false;
                    break;

                default:
                    throw new ArgumentException();
            }
            if (MyInstance.WaterWayStart.IsEmpty)
            {
                MyInstance.WaterWayStart = new System.Drawing.Point(m.MeshRealXIndex, m.MeshRealYIndex);
            }
            else if (MyInstance.WaterWayEnd.IsEmpty)
            {
                var navi = new AStarNavi();
                try
                {
                    //水路の起点と終点から最短ルートを作る
                    MyInstance.WaterWayEnd = new System.Drawing.Point(m.MeshRealXIndex, m.MeshRealYIndex);
                    var d = eMng.MeshDivInfo;
                    // The map is built for water ways or sewers depending on the mode. An
                    // ArgumentException from the export is shown as a warning, and the finally
                    // block still clears both points.
                    var maker = new WaterWayMapCsv(eMng, isWaterWay);
                    string mapData;
                    try
                    {
                        mapData = maker.ExportMapCsv(MyInstance.WaterWayStart, MyInstance.WaterWayEnd);
                    }
                    catch (ArgumentException ex)
                    {
                        MessageBox.Show(ex.Message, "入力チェック", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }
                    // The navigator grid is sized from the mesh division counts, which match the
                    // map text exported for the same mesh data.
                    navi.Initialize(d.DivisionCountX, d.DivisionCountY);
                    navi.InitMap(mapData);
                    navi.GetRoute();

                    // No connection means nothing is written, and both points are cleared by the
                    // finally block.
                    if (!navi.IsLinked)
                    {
                        MessageBox.Show("始点と終点を接続出来ません。", "入力チェック", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }
                    // A cancelled route dialog returns -1, which UpdateWaterWayOnSelectRoutes
                    // treats as nothing to do.
                    var routeIndex = ViewWaterWayRoutes(navi);
                    // Runs inside the try, before the finally block clears WaterWayStart and
                    // WaterWayEnd, because the update reads both to find the first and last mesh.
                    UpdateWaterWayOnSelectRoutes(navi, routeIndex, isWaterWay);
                }
                finally
                {
                    // Cleared on every path, including an error message, a cancel and an
                    // exception, so each attempt needs two fresh clicks.
                    MyInstance.WaterWayStart = System.Drawing.Point.Empty;
                    MyInstance.WaterWayEnd = System.Drawing.Point.Empty;
                }
            }
        }

        /// <summary>
        /// Opens the bulk-input dialog seeded with the average ground height of the first and last
        /// route mesh. On OK it walks the chosen route cell by cell and writes height, width,
        /// initial depth and, for water ways, inflow into every water-way record of each cell's
        /// group. Any other dialog result, or a negative routeIndex, leaves the data unchanged.
        /// </summary>
        private void UpdateWaterWayOnSelectRoutes(AStarNavi navi, int routeIndex, bool isWaterWay)
        {
            var eMng = MyInstance.EditManager;
            var fMng = MyInstance.FormManager;
            var wwMaker = MyInstance.WaterWayMaker;
            if (routeIndex >= 0)
            {
                var wwTbl = eMng.WaterWayData;
                var mapData = eMng.MeshMapData;
                // The start and end indices stored by WaterWayTwoPointFill are read here, which is
                // why they must still be set.
                var firstMesh = mapData.GetMeshRecord(MyInstance.WaterWayStart.X, MyInstance.WaterWayStart.Y);
                var lastMesh = mapData.GetMeshRecord(MyInstance.WaterWayEnd.X, MyInstance.WaterWayEnd.Y);
                var editInfo = new WaterWayBulkConfig(firstMesh.AverageGroundHigher, lastMesh.AverageGroundHigher);

                using (var frm = new frmIxravioWaterWayBulkInput(editInfo, isWaterWay))
                {
                    var result = frm.ShowDialog(MyInstance);
                    if (result != DialogResult.OK)
                    {
                        return;
                    }
                    // The route picked by the user, or index 0 when the search found only one.
                    var route = navi.SearchResult[routeIndex];
                    //ルート部分を探索して水路底標高を決める
                    var meshList = new List<MeshRecord>();
                    // Mesh records in route order. The loop below reads ground heights from this
                    // list by route position.
                    foreach (var cl in route.RouteCell)
                    {
                        MeshRecord mr;
                        mapData.GetMeshRecord(cl.PosX, cl.PosY, out mr);
                        meshList.Add(mr);
                    }
                    var widthList = new List<double>();

                    // double.MinValue marks a value left empty in the dialog. For a real entry
                    // such as 1.5, the difference from MinValue is huge, so the test passes; for
                    // an empty entry it is 0. Widths are pro-rated only when bulk width is off and
                    // a start width was entered.
                    if (!editInfo.IsWaterWayWidthBulk)
                    {
                        if (Math.Abs(editInfo.WaterWayWidthStart - double.MinValue) > double.Epsilon)
                        {
                            //幅員の始点が入力されてれば按分計算する
                            widthList = Utils.GetProRateValues(
                                editInfo.WaterWayWidthStart,
                                editInfo.WaterWayWidthEnd, route.RouteCell.Count);
                        }
                    }

                    // Heights are pro-rated even when not entered. They are indexed by route
                    // position, so the list needs at least one entry per route cell.
                    var heightList = Utils.GetProRateValues(
                        editInfo.WaterWayHeightStart,
                        editInfo.WaterWayHeightEnd, route.RouteCell.Count);
                    // An empty start height turns height writing off for the whole route, whatever
                    // the dialog's checkbox said.
                    if (Math.Abs(editInfo.WaterWayHeightStart - double.MinValue) <= double.Epsilon)
                    {
                        editInfo.IsWaterWayHeight = false;
                    }

                    var totalCount = route.RouteCell.Count;
                    // Starts at -1 and is increased before use, so the first written cell gets
                    // index 0. Cells without a mesh record are skipped without increasing it.
                    var rowIndex = -1;
                    foreach (var cl in route.RouteCell)
                    {
                        MeshRecord mr;
                        mapData.GetMeshRecord(cl.PosX, cl.PosY, out mr);
                        if (mr == null)
                        {
                            continue;
                        }
                        // A cell without a water-way group stops the whole write. Cells already
                        // written keep their new values, and the view rebuild and success message
                        // are skipped.
                        var grp = Utils.SearchGroup(wwTbl, mr.MeshNumber);
                        if (grp == null)
                        {
                            var message = "書き込みエラー" + Environment.NewLine +
                                          " メッシュ位置:" + Convert.ToString(mr.MeshRealXIndex) + "," +
                                          Convert.ToString(mr.MeshRealYIndex);
                            MessageBox.Show(message, "書き込みエラー", MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            return;
                        }
                        // Stays 0 when no width list was built. The update methods write a width
                        // only in cases where either the list exists or the bulk start width is
                        // used, so this 0 is not stored.
                        var width = 0.0;
                        rowIndex++;

                        //１メッシュ中、最大２レコードになる
                        foreach (var wRec in grp.WaterWayRecords)
                        {
                            var aveGroundHigher = meshList[rowIndex].AverageGroundHigher;
                            var wrHeight = heightList[rowIndex];
                            if (widthList.Count > 0)
                            {
                                width = widthList[rowIndex];
                            }

                            if (isWaterWay)
                            {
                                this.UpdateIxravioWaterWay(editInfo,
                                    rowIndex, totalCount, aveGroundHigher, wrHeight, width,
                                    grp, wRec);
                            }
                            else
                            {
                                this.UpdateIxravioSewage(editInfo,
                                    rowIndex, totalCount, aveGroundHigher, wrHeight, width,
                                    grp, wRec);
                            }
                        }

                        // Recomputed after each cell so the flow direction follows the values just
                        // written.
                        wwMaker.CreateCurrentDirection();
                    }

                    // The map view is rebuilt once, after all cells are written.
                    wwMaker.CreateWaterWayView(true);

                    // 水路設定画面に選択されてるなら
                    if (fMng.FrmWtrWayEdit.Visible)
                    {
                        //直前に選択されてた水路をもう一度選択することで再表示
                        var wwinfo = fMng.FrmWtrWayEdit.SelectedWaterWay;
                        // Looks up the group of the water way shown in the edit form so that form
                        // can show the new values.
                        var grp = Utils.SearchGroup(wwTbl, wwinfo.MeshNumber);
                        var wRecs = grp.WaterWayRecords.Where(t => t.WaterWayPosition == wwinfo.Direction);
                        // Only the first record at the selected position is redisplayed; the loop
                        // breaks after it.
                        foreach (var rec in wRecs)
                        {
                            MyInstance.ClearSelectedWaterWay(true);
                            wwMaker.DisplaySelectedWaterWayFeature(rec);
                            break;
                        }
                    }

                    System.Windows.Forms.MessageBox.Show("水路データを更新しました。");
                }
            }
        }

        /// <summary>
        /// Writes one water-way record and its parent group. Width, initial depth and inflow go to
        /// the group, so the up to two records of one mesh write the same group values. Inflow sets
        /// the grating to Free and stores the rate as its value.
        /// </summary>
        private void UpdateIxravioWaterWay(WaterWayBulkConfig editInfo,
            int writeRowIndex, int cellTotalCount,
            double averageGroundHigher, double waterWayHeight, double waterWayWidth,
            WaterWayDataGroup grpRef, WaterWayDataRecord wRec)
        {
            if (editInfo.IsWaterWayHeight)
            {
                if (!editInfo.IsWaterWayHeightOfAlti)
                {
                    // With depth input, the depth below ground runs linearly from the start value
                    // to the end value. For example, ground 10.0, start 2.0, end 3.0, 5 cells and
                    // index 2 give (10 - 2) + (2 - 3) / 4 * 2 = 7.5. The first cell gets ground -
                    // start and the last gets ground - end.
                    var wrHeight = (averageGroundHigher - editInfo.WaterWayHeightStart)
                                   + (editInfo.WaterWayHeightStart - editInfo.WaterWayHeightEnd)
                                   / (cellTotalCount - 1) * writeRowIndex;
                    wRec.IxravioWaterWayHeight = Math.Round(wrHeight, 3);
                }
                else
                {
                    // With altitude input, the pro-rated absolute height for this cell is stored
                    // as it is, without rounding.
                    wRec.IxravioWaterWayHeight = waterWayHeight;
                }
            }
            if (editInfo.IsWaterWayWidth &&
                Math.Abs(editInfo.WaterWayWidthStart - double.MinValue) > double.Epsilon)
            {
                // Bulk width writes the single start width to X and Y of every group on the route;
                // otherwise each cell gets its pro-rated width.
                if (editInfo.IsWaterWayWidthBulk)
                {
                    wRec.ParentRefer.IxravioWaterWayWidthX = editInfo.WaterWayWidthStart;
                    wRec.ParentRefer.IxravioWaterWayWidthY = editInfo.WaterWayWidthStart;
                }
                else
                {
                    wRec.ParentRefer.IxravioWaterWayWidthX = waterWayWidth;
                    wRec.ParentRefer.IxravioWaterWayWidthY = waterWayWidth;
                }
            }
            if (editInfo.IsInitialDepth &&
                Math.Abs(editInfo.InitialDepth - double.MinValue) > double.Epsilon)
            {
                wRec.ParentRefer.IxravioInitDepthWaterWay = editInfo.InitialDepth;
            }
            if (editInfo.IsInflowRate &&
                Math.Abs(editInfo.InflowRate - double.MinValue) > double.Epsilon)
            {
                wRec.ParentRefer.IxravioWaterWayGrating = IxravioGrating.Free;
                wRec.ParentRefer.IxravioWaterWayGratingValue = editInfo.InflowRate;
            }
        }

        /// <summary>
        /// The sewer counterpart of UpdateIxravioWaterWay. It writes sewer height, width and
        /// initial depth and has no inflow step.
        /// </summary>
        private void UpdateIxravioSewage(WaterWayBulkConfig editInfo,
            int writeRowIndex, int cellTotalCount,
            double averageGroundHigher, double waterWayHeight, double waterWayWidth,
            WaterWayDataGroup grpRef, WaterWayDataRecord wRec)
        {
            if (editInfo.IsWaterWayHeight)
            {
                if (!editInfo.IsWaterWayHeightOfAlti)
                {
                    var wrHeight = (averageGroundHigher - editInfo.WaterWayHeightStart)
                                   + (editInfo.WaterWayHeightStart - editInfo.WaterWayHeightEnd)
                                   / (cellTotalCount - 1) * writeRowIndex;
                    wRec.IxravioSewageHeight = Math.Round(wrHeight, 3);
                }
                else
                {
                    wRec.IxravioSewageHeight = waterWayHeight;
                }
                // In a mesh with two records, the second record's sewer height ends as 0. The
                // caller runs this for each record in turn. The first call sets record 0 and
                // zeroes record 1; the second call sets record 1 and then zeroes it again.
                if (grpRef.WaterWayRecords.Count == 2)
                {
                    var dr = grpRef.WaterWayRecords[1];
                    dr.IxravioSewageHeight = 0d;
                }
            }
            if (editInfo.IsWaterWayWidth &&
                Math.Abs(editInfo.WaterWayWidthStart - double.MinValue) > double.Epsilon)
            {
                if (editInfo.IsWaterWayWidthBulk)
                {
                    wRec.ParentRefer.IxravioSewageWidthX = editInfo.WaterWayWidthStart;
                    wRec.ParentRefer.IxravioSewageWidthY = editInfo.WaterWayWidthStart;
                }
                else
                {
                    wRec.ParentRefer.IxravioSewageWidthX = waterWayWidth;
                    wRec.ParentRefer.IxravioSewageWidthY = waterWayWidth;
                }
            }
            if (editInfo.IsInitialDepth
                && Math.Abs(editInfo.InitialDepth - double.MinValue) > double.Epsilon)
            {
                wRec.ParentRefer.IxravioInitDepthSewage = editInfo.InitialDepth;
            }
        }

        /// <summary>
        /// With several candidate routes, the user picks one in a dialog; OK gives
        /// SelectedRouteNumber and anything else gives -1. Otherwise index 0 is returned without a
        /// dialog.
        /// </summary>
        private int ViewWaterWayRoutes(AStarNavi navi)
        {
            var selectedNumber = -1;

            if (navi.SearchResult.Count > 1)
            {
                using (var frmNaviR = new frmNaviResult(MyInstance, navi.SearchResult))
                {
                    frmNaviR.CreateRoutesView();

                    var result = frmNaviR.ShowDialog(MyInstance);
                    if (result == DialogResult.OK)
                    {
                        selectedNumber = frmNaviR.SelectedRouteNumber;
                    }
                }
            }
            else
            {
                selectedNumber = 0; //ルートがひとつのみ
            }

            return selectedNumber;
        }

        
        /// <summary>
        /// 座標からitemを特定して選択リストに登録する
        /// </summary>
        /// <param name="imagePos">入力画像のImagePositionクラス</param>
        /// <remarks></remarks>
        private void ClickOnMapSelected(System.Drawing.PointF imagePos)
        {
            // Recomputes the world point from the same pixel position Execute used, so
            // DragStartWorldPos keeps the same unrounded value.
            SharpMap.Forms.ExMapImage sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;

            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(imagePos);

            this.MyInstance.SelectItemOnMap(posTable.DragStartWorldPos);
        }

        private void MeshOriginForDesignArea(System.Drawing.PointF imagePos)
        {
            SharpMap.Forms.ExMapImage sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;

            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(imagePos);

            this.MyInstance.SetMeshArea(posTable.DragStartWorldPos);
        }

        /// <summary>
        /// メッシュの区分の編集
        /// </summary>
        /// <param name="imagePos">入力座標</param>
        /// <param name="editMeshType">編集するメッシュの種類</param>
        /// <param name="isFixWaterLevel">河川水位が一定か、否か</param>
        /// <remarks></remarks>
        private void MeshAttrEdit(PointF imagePos, EditMeshType editMeshType, bool isFixWaterLevel = false)
        {
            // Looks up the mesh under the press and maps the generic EditMeshType onto the
            // engine's own mesh class. A type the engine does not have sets isOver and skips the
            // change, for example RiverOrLake under Obnodor2 or Empty under XIxravio. The
            // valid-mesh recount and the over-count check still run then, but not when no mesh was
            // found.
            SharpMap.Forms.ExMapImage sharpMap = MyInstance.MapViewObj;
            var engine = MyInstance.EditManager.EngineClass;
            var posTable = MyInstance.ClickPosInfo;

            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(imagePos);

            MeshRecord mRec;
            ObnodorMesh obnodorMesh;
            bool gettingRecord = MyInstance.GetMeshRecord(posTable.DragStartWorldPos, out mRec, out obnodorMesh);
            if (gettingRecord != true)
            {
                return;
            }
            switch (engine)
            {
                //ニリム
                case AnalyzeEngine.Obnodor2:
                    // The default case assigns a value only so the variable is definitely
                    // assigned; with isOver set it is never used.
                    MeshDataTable.MeshType obnodorType;
                    bool isOver;
                    isOver = false;
                    switch (editMeshType)
                    {
                        case EditMeshType.UnCalculationMesh:
                            obnodorType = MeshDataTable.MeshType.UnCalculationMesh;
                            break;
                        case EditMeshType.CalculationMesh:
                            obnodorType = MeshDataTable.MeshType.CalculationMesh;
                            break;
                        case EditMeshType.Empty:
                            obnodorType = MeshDataTable.MeshType.Empty;
                            break;
                        default:
                            obnodorType = MeshDataTable.MeshType.Empty;
                            isOver = true;
                            break;
                    }

                    if (isOver == false)
                    {
                        MyInstance.ChangeObnodorMeshType(mRec, obnodorMesh, obnodorType);
                    }
                    break;

                //岡部
                case AnalyzeEngine.XIxravio:
                    IxravioMeshClass ixravioType;
                    isOver = false;
                    switch (editMeshType)
                    {
                        case EditMeshType.UnCalculationMesh:
                            ixravioType = IxravioMeshClass.UnCalculationMesh;
                            break;
                        case EditMeshType.CalculationMesh:
                            ixravioType = IxravioMeshClass.CalculationMesh;
                            break;
                        case EditMeshType.RiverOrLake:
                            ixravioType = IxravioMeshClass.RiverOrLake;
                            break;
                        default:
                            ixravioType = IxravioMeshClass.CalculationMesh;
                            isOver = true;
                            break;
                    }

                    if (isOver == false)
                    {
                        // isFixWaterLevel reaches only the Ixravio change. Only the
                        // fixed-water-level river mode passes true.
                        MyInstance.ChangeIxravioMeshType(mRec, obnodorMesh, ixravioType, isFixWaterLevel);
                    }
                    break;
            }
            MyInstance.EditManager.MeshMapData.CountValidMesh();
            MyInstance.CheckOverMeshCount();
        }

        /// <summary>
        /// 岡部で海抜高さを入力するﾒｯｼｭ編集
        /// </summary>
        /// <param name="imagePos">入力座標</param>
        /// <remarks></remarks>
        private void SetIxravioEditSeaSideArea(PointF imagePos)
        {
            SharpMap.Forms.ExMapImage sharpMap = MyInstance.MapViewObj;
            var eManager = MyInstance.EditManager;
            var posTable = MyInstance.ClickPosInfo;

            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(imagePos);

            MeshRecord mRec;
            ObnodorMesh obnodorMesh;
            bool gettingRecord = MyInstance.GetMeshRecord(posTable.DragStartWorldPos, out mRec, out obnodorMesh);
            if (gettingRecord != true)
            {
                return;
            }
            //外周メッシュを探して海抜高さ入力の仕分けをする
            var mDiv = eManager.MeshDivInfo;
            // Grid corner indices, with row 0 as the top edge. For a 10 x 8 grid they are (0,0),
            // (9,0), (9,7) and (0,7).
            var lt = new System.Drawing.Point(0, 0);
            var rt = new System.Drawing.Point(mDiv.DivisionCountX - 1, 0);
            var rb = new System.Drawing.Point(rt.X, mDiv.DivisionCountY - 1);
            var lb = new System.Drawing.Point(0, rb.Y);

            if (((mRec.MeshRealXIndex == lt.X) && (mRec.MeshRealYIndex == lt.Y))
                || ((mRec.MeshRealXIndex == rt.X) && (mRec.MeshRealYIndex == rt.Y))
                || ((mRec.MeshRealXIndex == rb.X) && (mRec.MeshRealYIndex == rb.Y))
                || ((mRec.MeshRealXIndex == lb.X) && (mRec.MeshRealYIndex == lb.Y)))
            {
                System.Windows.Forms.MessageBox.Show("潮位メッシュは角に配置できません。",
                                                     "入力チェック",
                                                     MessageBoxButtons.OK,
                                                     MessageBoxIcon.Warning);
                return;
            }

            var isNotMesh = true;
            // Accepts the top and bottom edges without corners, then the left and right edges
            // without corners. In a 10 x 8 grid, (4,0) and (0,3) pass, while (4,3) is interior and
            // is refused.
            if (((mRec.MeshRealXIndex > lt.X)
                 && (mRec.MeshRealXIndex < rt.X))
                && ((mRec.MeshRealYIndex == lt.Y)
                    || (mRec.MeshRealYIndex == lb.Y)))
            {
                isNotMesh = false;
            }
            else if (((mRec.MeshRealYIndex > lt.Y)
                      && (mRec.MeshRealYIndex < lb.Y))
                     && ((mRec.MeshRealXIndex == lt.X)
                         || (mRec.MeshRealXIndex == rt.X)))
            {
                isNotMesh = false;
            }

            if (isNotMesh)
            {
                System.Windows.Forms.MessageBox.Show("潮位メッシュは外周以外に配置できません。",
                                                     "入力チェック",
                                                     MessageBoxButtons.OK,
                                                     MessageBoxIcon.Warning);
                return;
            }

            // Sea-side meshes are never set with a fixed water level.
            MyInstance.ChangeIxravioMeshType(mRec, obnodorMesh,
                                           IxravioMeshClass.SeaSide, false);
        }

        private void SetDummyMeshOnMap(PointF imagePos)
        {
            SharpMap.Forms.ExMapImage sharpMap = MyInstance.MapViewObj;
            var posTable = MyInstance.ClickPosInfo;

            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(imagePos);

            MyInstance.SetDummyMeshOnMap(posTable.DragStartWorldPos);
        }

        /// <summary>
        /// Uses the same main-form method as single placement but with isSetAuto true. It does not
        /// rebuild the embankment view afterwards.
        /// </summary>
        private void SelectEmbankmentOnMap(Point worldRoundPos)
        {
            MyInstance.SetEnbankmentOnMap(worldRoundPos, isSetAuto: true);
        }

        private void SetSingleEmbankmentOnMap(Point worldRoundPos)
        {
            // After the single placement the embankment view is rebuilt with a `false` flag.
            MyInstance.SetEnbankmentOnMap(worldRoundPos, isSetAuto: false);
            MyInstance.EmbankMaker.CreateEmbankView(false);
        }

        /// <summary>
        /// Same steps as AddWaterWayLinkPos on the shared PolyLine. If "PolyLines" is not a
        /// RubberBandLayer, the vertex stays added but is not bound or redrawn.
        /// </summary>
        private void SetBulkEmbankmentOnMap(Point worldRoundPos)
        {
            var sharpMap = MyInstance.MapViewObj;
            var mapMng = MyInstance.MapLayerManager;
            MyInstance.PolyLine.AddPoint(worldRoundPos);
            MyInstance.PolyLine.MakeFeature();

            var l = sharpMap.Map.GetLayerByName("PolyLines");

            var rubberBand = l as RubberBandLayer;
            if (rubberBand == null)
            {
                return;
            }
            MyInstance.PolyLine.SetDataSource(rubberBand);

            mapMng.ReDrawMap(false);
        }

        /// <summary>
        /// The `true` flag passed to SetPumpOnMap makes this the selection variant.
        /// </summary>
        private void ViewPumpBaseDetails(int posX, int posY)
        {
            SharpMap.Forms.ExMapImage sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;

            PointF location = new PointF(Convert.ToSingle(posX), Convert.ToSingle(posY));
            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(location);

            this.MyInstance.SetPumpOnMap(posTable.DragStartWorldPos, true);
        }

        /// <summary>
        /// The `false` flag passed to SetPumpOnMap makes this the placement variant.
        /// </summary>
        private void SetPumpBaseOnMap(int posX, int posY)
        {
            SharpMap.Forms.ExMapImage sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;

            PointF location = new PointF(Convert.ToSingle(posX), Convert.ToSingle(posY));
            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(location);

            this.MyInstance.SetPumpOnMap(posTable.DragStartWorldPos, false);
        }

        private void MeshCenter(int posX, int posY)
        {
            SharpMap.Forms.ExMapImage sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;

            PointF location = new PointF(Convert.ToSingle(posX), Convert.ToSingle(posY));
            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(location);
        }

        /// <summary>
        /// 短形編集
        /// </summary>
        /// <param name="posX">入力座標Ｘ</param>
        /// <param name="posY">入力座標Ｙ</param>
        /// <remarks></remarks>
        private void MeshRectangularDragStart(int posX, int posY)
        {
            SharpMap.Forms.ExMapImage sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;
            // Switching state here means later presses in this drag fall into the no-op group of
            // Execute. The drag continues in the move handlers.
            this.MyInstance.EditState = frmMain.EditMode.MeshRectangularDragMove;

            // Cursor.Position is in screen coordinates, while the two image positions are control
            // pixels. Both image positions start at the pressed pixel.
            posTable.DragStartScreenPos = System.Windows.Forms.Cursor.Position;
            posTable.DragStartImagePos = new System.Drawing.Point(posX, posY);
            posTable.DragMoveImagePos = new System.Drawing.Point(posX, posY);

            PointF location = new PointF(Convert.ToSingle(posX), Convert.ToSingle(posY));
            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(location);
        }

        private void BoundingBoxDragStart(int posX, int posY)
        {
            SharpMap.Forms.ExMapImage sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;
            this.MyInstance.EditState = frmMain.EditMode.BoundingBoxDragMove;
            // Cleared before the new drag so no rectangle from an earlier drag is carried over.
            this.MyInstance.DrawedReversibleRect = System.Drawing.Rectangle.Empty;

            posTable.DragStartScreenPos = System.Windows.Forms.Cursor.Position;
            posTable.DragMoveImagePos = new System.Drawing.Point(posX, posY);
            posTable.DragStartImagePos = new System.Drawing.Point(posX, posY);

            PointF location = new PointF(Convert.ToSingle(posX), Convert.ToSingle(posY));
            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(location);
        }

        /// <summary>
        /// 下水管始点の設定
        /// </summary>
        /// <param name="imagePos">入力座標</param>
        /// <remarks></remarks>
        private void ObnodorDuctLineChoiceStart(PointF imagePos)
        {
            var sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;

            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(imagePos);

            //何かしらオブジェクトを選択していたら選択を優先させる
            if (!MyInstance.SelectItemOnMap(posTable.DragStartWorldPos))
            {
                //マス登録
                this.MyInstance.SetUpperManHoleOfNewDuctLine(posTable.DragStartWorldPos);
            }
        }

        /// <summary>
        /// 下水管終点の設定
        /// </summary>
        /// <param name="imagePos">入力座標</param>
        /// <remarks></remarks>
        private void ObnodorDuctLineChoiceMove(PointF imagePos)
        {
            var sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;

            posTable.DragEndWorldPos = sharpMap.Map.ImageToWorld(imagePos);

            //マス登録
            MyInstance.SetBottomManHoleOfNewDuctLine(posTable.DragStartWorldPos,
                                                     posTable.DragEndWorldPos);
        }

        private void ObnodorMeshDrainWardManHoleSelect(PointF imagePos)
        {
            var sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;

            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(imagePos);

            MyInstance.SetCatchManHole(posTable.DragStartWorldPos);
        }

        private void ObnodorMeshSelectOfMeshDrainWard(PointF imagePos)
        {
            var sharpMap = this.MyInstance.MapViewObj;
            var posTable = this.MyInstance.ClickPosInfo;

            posTable.DragStartWorldPos = sharpMap.Map.ImageToWorld(imagePos);

            MyInstance.SetDrainMeshSelected(posTable.DragStartWorldPos);
        }

        /// <summary>
        /// GetManholeNumber returns -1 when no manhole lies within the icon-based tolerance. The
        /// record is passed on only when there is a hit and the duct-pump form exists. This
        /// selection leaves EditState unchanged.
        /// </summary>
        private void ObnodorDuctPumpBaseGateManholeSelect(Point worldRoundPos)
        {
            var eManager = this.MyInstance.EditManager;
            var fManager = this.MyInstance.FormManager;

            ManHoleRecord mRec;
            var mNumber = eManager.ManHoleData.GetManholeNumber(
                worldRoundPos.X, worldRoundPos.Y, _rectAddValue, out mRec);

            if (mNumber > -1 && fManager.FrmDuctPumpEdit != null)
            {
                fManager.FrmDuctPumpEdit.SetGateManHoleNumber(mRec);
            }
        }

        private void ObnodorDuctPumpBasePumpManholeSelect(Point worldRoundPos)
        {
            var eManager = this.MyInstance.EditManager;
            var fManager = this.MyInstance.FormManager;

            ManHoleRecord mRec;
            var mNumber = eManager.ManHoleData.GetManholeNumber(
                worldRoundPos.X, worldRoundPos.Y, _rectAddValue, out mRec);

            if (mNumber > -1 && fManager.FrmDuctPumpEdit != null)
            {
                fManager.FrmDuctPumpEdit.SetPumpManHoleNumber(mRec);
            }

            // Back to Pointer whether or not a manhole was hit, so one press ends this selection
            // mode.
            MyInstance.EditState = frmMain.EditMode.Pointer;
        }

        /// <summary>
        /// 下水管の吐口場所の選択 : 雨水
        /// </summary>
        /// <param name="worldRoundPos">選択座標</param>
        /// <remarks></remarks>
        private void ObnodorDuctPumpDischargeRainSelect(Point worldRoundPos)
        {
            var sharpMap = this.MyInstance.MapViewObj;
            var eManager = this.MyInstance.EditManager;
            var fManager = this.MyInstance.FormManager;

            DuctLineRecord dRec;
            var gettingRecord = eManager.DuctLine.GetDuctLineRecord(worldRoundPos, out dRec,
                                                                    sharpMap.Map.PixelSize * 10.0);
            if (gettingRecord && fManager.FrmDuctPumpEdit != null)
            {
                fManager.FrmDuctPumpEdit.SetDischargeDuctLineRain(dRec);

            }
            // Returns to Pointer even on a miss, so a missed press also ends the selection.
            MyInstance.EditState = frmMain.EditMode.Pointer;
        }

        /// <summary>
        /// 下水管の吐口場所の選択 : 汚水
        /// </summary>
        /// <param name="worldRoundPos">選択座標</param>
        /// <remarks></remarks>
        private void ObnodorDuctPumpDischargeFilthySelect(Point worldRoundPos)
        {
            var sharpMap = this.MyInstance.MapViewObj;
            var eManager = this.MyInstance.EditManager;
            var fManager = this.MyInstance.FormManager;

            DuctLineRecord dRec;
            var gettingRecord = eManager.DuctLine.GetDuctLineRecord(worldRoundPos, out dRec,
                                                                    sharpMap.Map.PixelSize * 10.0);
            if (gettingRecord && fManager.FrmDuctPumpEdit != null)
            {
                fManager.FrmDuctPumpEdit.SetDischargeDuctLineFilthy(dRec);

            }
            MyInstance.EditState = frmMain.EditMode.Pointer;
        }

        /// <summary>
        /// 下水管の吐口場所の選択 : 雨天時_晴天時
        /// </summary>
        /// <param name="worldRoundPos">選択座標</param>
        /// <remarks></remarks>
        private void ObnodorDuctPumpDischargeFreeSelect(Point worldRoundPos)
        {
            var sharpMap = this.MyInstance.MapViewObj;
            var eManager = this.MyInstance.EditManager;
            var fManager = this.MyInstance.FormManager;


            DuctLineRecord dRec;
            var gettingRecord = eManager.DuctLine.GetDuctLineRecord(worldRoundPos, out dRec,
                                                                    sharpMap.Map.PixelSize * 10.0);
            if (gettingRecord && fManager.FrmDuctPumpEdit != null)
            {
                fManager.FrmDuctPumpEdit.SetDischargeDuctLineFree(dRec);

            }
            MyInstance.EditState = frmMain.EditMode.Pointer;
        }

        /// <summary>
        /// Same steps as SetAreaPointSelect: append a vertex, rebuild the feature, bind it to the
        /// hard-cast "RubberBand" layer and redraw.
        /// </summary>
        private void UnCalculateAreaCreating(Point worldRoundPos)
        {
            SharpMap.Forms.ExMapImage sharpMap = this.MyInstance.MapViewObj;
            var mapMng = this.MyInstance.MapLayerManager;
            var rbProvider = this.MyInstance.RubberBandProvider;

            rbProvider.AddPoint(worldRoundPos);

            // ラバーバンドの作成
            rbProvider.MakeFeature();

            var rubberBand = (RubberBandLayer)sharpMap.Map.GetLayerByName("RubberBand");
            rbProvider.SetDataSource(rubberBand);

            mapMng.ReDrawMap(false);
        }

        private void SetObnodorAnchorPoint(Point worldRoundPos)
        {
            var sharpMap = this.MyInstance.MapViewObj;
            var mapMng = this.MyInstance.MapLayerManager;
            FeatureDataRow fRow;

            var riverSLayer = (RiverChannelGridLayer)sharpMap.Map.GetLayerByName("RiverChannelGridLayer");

            // fRow receives the river-grid feature under the rounded point, or null when nothing
            // is there.
            Data.GeoTools.SearchPointGeometry(sharpMap.Map, riverSLayer.DataSource, worldRoundPos, out fRow);

            if (fRow != null)
            {
                //選択しているオブジェクトを選択解除
                if (MyInstance.SelectedFeatureDataRow != null)
                {
                    // Clears the "Selected" flag on the previous row so only one section stays
                    // highlighted.
                    MyInstance.SelectedFeatureDataRow["Selected"] = false;
                }

                MyInstance.SelectedFeatureDataRow = fRow;
                MyInstance.SelectedFeatureDataRow["Selected"] = true;

                mapMng.ReDrawMap(false);
            }
            else
            {
                //既にアンカーポイントを設置してる場合は移動する
                if (MyInstance.SelectedFeatureDataRow != null &&
                    MyInstance.SelectedFeatureDataRow["DataValue"].GetType() == typeof(RiverSection))
                {
                    var oRow = MyInstance.SelectedFeatureDataRow["DataValue"];

                    var selectedSec = MyInstance.SelectedFeatureDataRow["DataValue"] as RiverSection;
                    if (selectedSec != null)
                    {
                        selectedSec.Location = new RenvoZa.Drawing.Geo.Vector(worldRoundPos.X, worldRoundPos.Y);
                        selectedSec.IsAnchorPoint = true;
                        // The section becomes an anchor at the rounded press point, and the river
                        // layers are rebuilt from the data.
                        MyInstance.MakeRiverLayers();
                    }

                    //レイヤーレコード情報の座標位置を更新
                    MyInstance.SelectedFeatureDataRow = MyInstance.SearchFeatureRow(oRow);
                    //選択オブジェクトを設定
                    if (MyInstance.SelectedFeatureDataRow != null)
                    {
                        MyInstance.SelectedFeatureDataRow["Selected"] = true;
                    }

                    mapMng.ReDrawMap(false);
                }
            }
        }

        private void ConnectObnodorRivers(Point worldRoundPos)
        {
            var sharpMap = this.MyInstance.MapViewObj;
            var eManager = this.MyInstance.EditManager;
            var fManager = this.MyInstance.FormManager;
            // The section row chosen before entering this mode; this press supplies the section to
            // attach to its channel.
            var oldFr = MyInstance.ConnectingRiverSectionFeatureDataRow;
            FeatureDataRow fRow;

            var riverSLayer = (RiverChannelGridLayer)sharpMap.Map.GetLayerByName("RiverChannelGridLayer");
            Data.GeoTools.SearchPointGeometry(sharpMap.Map, riverSLayer.DataSource, worldRoundPos, out fRow);
            if (fRow != null)
            {
                var tSec = (RiverSection)fRow["DataValue"];
                var cSec = (RiverSection)oldFr["DataValue"];
                // Sections of the same channel index are ignored, and so is a press on empty map;
                // in both cases EditState stays unchanged.
                var isSelf = Convert.ToInt32(fRow["RiverChannelIndex"]) == Convert.ToInt32(oldFr["RiverChannelIndex"]);
                if (!isSelf)
                {
                    // If the earlier section is its channel's first, the clicked section goes in
                    // front; otherwise it is appended. For example, from [a0, a1, a2] with a0
                    // chosen the result is [t, a0, a1, a2], and with a1 or a2 chosen it is [a0,
                    // a1, a2, t].
                    if (cSec == cSec.Parent.Sections[0])
                    {
                        cSec.Parent.Sections.Insert(0, tSec);
                    }
                    else
                    {
                        cSec.Parent.Sections.Add(tSec);
                    }
                    cSec.Parent.ReBuildSectionIndex();

                    // 河道設定編集画面に反映させる
                    var fRcEdit = fManager.FrmRiverChEdit.FrmRiverChSectionEdit;
                    // The section edit form is refreshed only while it is open and visible.
                    if (fRcEdit != null && fRcEdit.Visible)
                    {
                        var f = fManager.FrmRiverChEdit.FrmRiverChSectionEdit;
                        f.DisplayData(eManager.RiverChannelTbl, cSec.Parent.Index);
                    }

                    tSec.IsAnchorPoint = true;
                    MyInstance.MakeRiverLayers();

                    MyInstance.EditState = frmMain.EditMode.SetAnchorPoint;
                }
            }
        }

        private void AddNewObnodorRiver(Point worldRoundPos)
        {
            var rbProvider = this.MyInstance.RubberBandProvider;
            var sharpMap = this.MyInstance.MapViewObj;
            var mapMng = this.MyInstance.MapLayerManager;
            var eMng = this.MyInstance.EditManager;

            var total = -1;
            eMng.RiverChannelTbl.GetRiverSecCount(out total);
            // Counts this press too: existing sections plus vertices already drawn plus one. With
            // 95 sections, 4 vertices and a limit of 100 the total is 100 and the vertex is added;
            // with 5 vertices it is 101 and the press is refused.
            total += rbProvider.Points.Count + 1;

            var config = this.MyInstance.AppConfig;

            if (total > config.MaxRiverSections)
            {
                string message = "設定できる河道断面は " + Convert.ToString(config.MaxRiverSections) + " 以下です。";
                MessageBox.Show(message, "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                rbProvider.AddPoint(worldRoundPos);
            }

            // ラバーバンドの作成
            rbProvider.MakeFeature();

            var rubberBand = (RubberBandLayer)sharpMap.Map.GetLayerByName("RubberBand");
            rbProvider.SetDataSource(rubberBand);

            mapMng.ReDrawMap(false);
        }

        private void ViewIxravioManHoleCatchAre(Point worldRoundPos)
        {
            var rbProvider = this.MyInstance.RubberBandProvider;
            var sharpMap = this.MyInstance.MapViewObj;
            var mapMng = this.MyInstance.MapLayerManager;

            rbProvider.AddPoint(worldRoundPos);

            // ラバーバンドの作成
            rbProvider.MakeFeature();

            // The vertex and feature are added before this check, so with no matching layer the
            // point is kept but neither bound nor redrawn.
            if (!(sharpMap.Map.GetLayerByName("RubberBand") is RubberBandLayer))
            {
                return;
            }

            var rubberBand = (RubberBandLayer)sharpMap.Map.GetLayerByName("RubberBand");
            rbProvider.SetDataSource(rubberBand);

            mapMng.ReDrawMap(false);
        }
        #endregion
    }
}
