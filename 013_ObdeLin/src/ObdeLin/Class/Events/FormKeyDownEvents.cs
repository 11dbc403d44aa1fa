/*
 * Turns Return and Escape presses on the map view into editing actions, chosen by the main form's
 * current edit mode. Return usually finishes the shape or route being drawn and applies it, and
 * Escape abandons it, in most modes returning to the pointer mode. All work goes through the main
 * form given to the constructor, which holds the rubber band provider, map layers, edit state and
 * data, so this class keeps no drawing state of its own. For region modes the drawn polygon is
 * closed and turned into a feature, then intersected with the mesh grid. The chosen delete or bulk
 * edit runs after a confirmation or a dialog. Route modes ask the form for a route and lay a
 * waterway, sewer or embankment segment on each route cell.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.RouteCreater;
using ObdeLin.Class.AssistEdit;
using ObdeLin.Class.LayerMaker;
using ObdeLin.Data;
using ObdeLin.SubForm;
using SharpMap.Forms;
using SharpMap.Geometries;
using SharpMap.Layers;

namespace ObdeLin.Class.Events
{
    /// <summary>
    /// マップビューのキーダウンイベント処理を行うクラス。
    /// </summary>
    public class FormKeyDownEvents
    {
        /// <summary>
        /// Main form that supplies the map view, rubber band, edit state and data for every
        /// handler; it is also the owner passed to the modal edit dialogs.
        /// </summary>
        private readonly frmMain _myInstance;
        /// <summary>
        /// Bulk mesh editor bound to the same form, created once here and reused by each mesh edit
        /// in AreaSelectExecute.
        /// </summary>
        private readonly MeshBulkEditor _mbEditor;

        #region イニシャライザ

        /// <summary>
        /// The form is stored and also handed to a new MeshBulkEditor, so both work against the
        /// same form.
        /// </summary>
        public FormKeyDownEvents(frmMain myInstance)
        {
            this._myInstance = myInstance;
            this._mbEditor = new MeshBulkEditor(myInstance);
        }
        #endregion

        #region public関数

        /// <summary>
        /// Only Return and Escape have an effect, and every other key is ignored in every branch.
        /// Which action runs depends on the edit mode read at the moment of the call.
        /// </summary>
        public void Execute(KeyEventArgs e)
        {
            // These are fetched once for the cases below; the waterway maker is used only by the
            // bulk waterway and sewer route cases.
            ExMapImage mapView = _myInstance.MapViewObj;
            PolygonRubberBandProvider polyBandProv = _myInstance.RubberBandProvider;
            WaterWayMaker wwMaker = _myInstance.WaterWayMaker;

            switch (_myInstance.EditState)
            {
                case frmMain.EditMode.SetAnchorPoint:
                    // キー操作モードの解除
                    if (e.KeyCode == Keys.Escape)
                    {
                        // In this mode Escape only unmarks the selected feature, clears the
                        // selected layer and redraws; the edit mode itself is not switched back to
                        // the pointer.
                        if (_myInstance.SelectedFeatureDataRow != null)
                        {
                            _myInstance.SelectedFeatureDataRow["Selected"] = false;
                            _myInstance.ClearSelectedLayer(false);
                        }
                        _myInstance.ReDrawMap();
                    }
                    break;

                case frmMain.EditMode.UnCalculationMeshEdit:
                    // Only Escape is handled in this mode: the band is wiped, the map redrawn and
                    // the mode returned to the pointer.
                    if (e.KeyCode == Keys.Escape)
                    {
                        _myInstance.ClearRubberBand(); //ラバーバンドを全て消去する
                        _myInstance.ReDrawMap();
                        _myInstance.EditState = frmMain.EditMode.Pointer;
                    }
                    break;

                case frmMain.EditMode.UnCalculateAreaCreating:
                    // The rubber band layer is looked up by name so the closed polygon can be
                    // shown on it before the user confirms.
                    var rubberLayer = (RubberBandLayer) (mapView.Map.GetLayerByName("RubberBand"));
                    if (e.KeyCode == Keys.Return)
                    {
                        // A false result from ClosePolygon leaves the band and the mode untouched,
                        // so the user can keep drawing.
                        if (!polyBandProv.ClosePolygon())
                        {
                            return;
                        }
                        polyBandProv.MakeFeature(); //ポリラインを生成する
                        polyBandProv.SetDataSource(rubberLayer);
                        _myInstance.ReDrawMap();

                        // Answering No keeps the closed polygon on screen and stays in this mode;
                        // Escape is then needed to discard it.
                        if (MessageBox.Show("指定した範囲で計算対象を再設定してもよろしいですか？", "実行確認", MessageBoxButtons.YesNo) ==
                            DialogResult.Yes)
                        {
                            // SetUnCalc is called while the polygon still exists and clearing
                            // comes after it. The valid mesh count is refreshed before
                            // CheckOverMeshCount, so the check sees the updated count.
                            _myInstance.SetUnCalc();
                            _myInstance.ClearRubberBand();
                            _myInstance.ReDrawMap();
                            _myInstance.EditState = frmMain.EditMode.Pointer;
                            _myInstance.EditManager.MeshMapData.CountValidMesh();
                            _myInstance.CheckOverMeshCount();
                        }
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        _myInstance.ClearRubberBand(); //ラバーバンドを全て消去する
                        _myInstance.ReDrawMap();
                        _myInstance.EditState = frmMain.EditMode.Pointer;
                    }
                    break;

                case frmMain.EditMode.AddNewRiver:
                    if (e.KeyCode == Keys.Return)
                    {
                        // A river line needs at least two points; with fewer, Return does nothing
                        // and drawing continues.
                        if (polyBandProv.Points.Count < 2)
                        {
                            return;
                        }
                        _myInstance.AddingNewRiverEventTriger(); //河川を追加する
                        _myInstance.ClearRubberBand(); //ラバーバンドを全て消去する
                        _myInstance.EditState = frmMain.EditMode.Pointer;
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        // Escape cancels through the form first, then clears the band, mirroring
                        // the order of the add path.
                        _myInstance.CancelNewRiverEventTriger();
                        _myInstance.ClearRubberBand(); //ラバーバンドを全て消去する
                        _myInstance.EditState = frmMain.EditMode.Pointer;
                    }
                    break;
                // In these modes Escape clears the selection and redraws but keeps the current
                // mode.
                case frmMain.EditMode.Pointer:
                case frmMain.EditMode.WeatherStationOnMap:
                case frmMain.EditMode.DuctLineChoiceStart:
                    if (e.KeyCode == Keys.Escape)
                    {
                        this.ClearSelectedItems();
                    }
                    break;

                case frmMain.EditMode.IxravioCreateManHoleCatchAre: //集水範囲の新規作成を行う
                    // Same flow as the uncalculated area case, but a confirmed polygon becomes the
                    // catch area of the manhole number held by the form.
                    var rubberLayerArea = (RubberBandLayer)(mapView.Map.GetLayerByName("RubberBand"));
                    if (e.KeyCode == Keys.Return)
                    {
                        if (!polyBandProv.ClosePolygon())
                        {
                            return;
                        }
                        polyBandProv.MakeFeature(); //ポリラインを生成する
                        polyBandProv.SetDataSource(rubberLayerArea);
                        _myInstance.ReDrawMap();

                        if (MessageBox.Show("指定した範囲を集水範囲に再設定してもよろしいですか？", "実行確認", MessageBoxButtons.YesNo) ==
                            DialogResult.Yes)
                        {
                            // The catch area is stored before MakeIxravioCatchAreaLayer(true)
                            // rebuilds the layer, and the band is cleared only after both steps.
                            _myInstance.SetIxravioManHoleCatchArea(_myInstance.IxravioCatchAreaManHoleNumber);
                            _myInstance.MakeIxravioCatchAreaLayer(true);
                            _myInstance.ClearRubberBand();
                            _myInstance.ReDrawMap();
                            _myInstance.EditState = frmMain.EditMode.Pointer;
                        }
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        _myInstance.ClearRubberBand(); //ラバーバンドを全て消去する
                        _myInstance.ReDrawMap();
                        _myInstance.EditState = frmMain.EditMode.Pointer;
                    }
                    break;

                case frmMain.EditMode.IxravioBulkWaterWayOnMap:
                case frmMain.EditMode.IxravioBulkSewageOnMap:
                    if (e.KeyCode == Keys.Return)
                    {
                        // A null route makes Return do nothing, leaving the drawn line in place.
                        var route = this._myInstance.GetRoute();
                        if (route == null)
                        {
                            return;
                        }
                        // The guide polyline is removed before segments are laid; the edit mode
                        // stays as it is after placement.
                        this._myInstance.ClearPolyLine();
                        foreach (var r in route.Route)
                        {
                            // Example: a cell with both a vertical and a horizontal direction set
                            // becomes two clones, one keeping only the horizontal move and one
                            // keeping only the vertical move, both placed at the same relay point.
                            // This gives two straight pieces instead of one diagonal.
                            if (r.VerticalDirection != Dorlevel.RouteCreater.Attr.MoveDirectionAttr.None
                                && r.HorizontalDirection != Dorlevel.RouteCreater.Attr.MoveDirectionAttr.None)
                            {
                                //斜めに移動している時は斜め方向に移動している情報を削除したクローンを作成し、排水路を配置してから
                                //斜め方向にも排水路を配置している
                                Dorlevel.RouteCreater.Record.Cell noVerticalDirec =
                                    GlobalMethod.DeepClone(r) as Dorlevel.RouteCreater.Record.Cell;
                                noVerticalDirec.VerticalDirection = Dorlevel.RouteCreater.Attr.MoveDirectionAttr.None;
                                Dorlevel.RouteCreater.Record.Cell noHorizontalDirec =
                                    GlobalMethod.DeepClone(r) as Dorlevel.RouteCreater.Record.Cell;
                                noHorizontalDirec.HorizontalDirection = Dorlevel.RouteCreater.Attr.MoveDirectionAttr.None;

                                wwMaker.MakeWaterWayLayer(new Point(r.RelayPoint.X, r.RelayPoint.Y), true, noVerticalDirec,
                                    true);

                                wwMaker.MakeWaterWayLayer(new Point(r.RelayPoint.X, r.RelayPoint.Y), true,
                                    noHorizontalDirec, true);
                            }
                            else
                            {
                                wwMaker.MakeWaterWayLayer(new Point(r.RelayPoint.X, r.RelayPoint.Y), true, r, true);
                            }
                        }
                        // The view is built once, after every route cell has been handled.
                        wwMaker.CreateWaterWayView(true);
                    }
                    break;

                case frmMain.EditMode.BulkEmbankmentOnMap: //盛土配置
                    if (e.KeyCode == Keys.Return)
                    {
                        // Embankment routes follow mesh edges and are handled in SetEmBank.
                        this.SetEmBank();
                    }
                    break;

                // All region modes share one Return path; AreaSelectExecute branches on the mode
                // again to pick the action.
                case frmMain.EditMode.DeleteManHoleOfRegion: //人孔の一括削除処理(範囲指定)
                case frmMain.EditMode.DeleteWaterWayOfRegion: //排水路の一括削除処理(範囲指定)
                case frmMain.EditMode.DeleteSewageOfRegion: //下水路の一括削除処理(範囲指定)
                case frmMain.EditMode.DeleteEmBankOfRegion: //盛土の一括削除処理(範囲指定)
                case frmMain.EditMode.DeleteWaterWayPumpBaseOfRegion: //排水機場(排水路)の一括削除処理(範囲指定)
                case frmMain.EditMode.DeleteSewagePumpBaseOfRegion: //排水機場(下水路)の一括削除処理(範囲指定)
                case frmMain.EditMode.ChangeMeshAltitudeOfRegion: //メッシュ標高の一括編集処理(範囲指定)
                case frmMain.EditMode.ChangeMeshLandCategoryOfRegion: //地目種別の一括編集処理(範囲指定)
                case frmMain.EditMode.ChangeMeshBuildingRateOfRegion: //建坪率の一括編集処理(範囲指定)
                case frmMain.EditMode.ChangeMeshAttributeOfRegion: //メッシュ属性の一括編集処理(範囲指定) 
                case frmMain.EditMode.ChangeMeshAttributeOfRegionWithOutOutFlowBorder: //メッシュ属性の一括編集処理(出力境界線を除く)
                    if (e.KeyCode == Keys.Return)
                    {
                        this.AreaSelectExecute(_myInstance.EditState);
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        switch (_myInstance.EditState)
                        {
                                //上記処理を実行中の場合、メッシュガイド非表示処理を行う
                            case frmMain.EditMode.ChangeMeshAltitudeOfRegion:
                            case frmMain.EditMode.ChangeMeshLandCategoryOfRegion:
                            case frmMain.EditMode.ChangeMeshBuildingRateOfRegion:
                            case frmMain.EditMode.ChangeMeshAttributeOfRegion:
                            case frmMain.EditMode.ChangeMeshAttributeOfRegionWithOutOutFlowBorder:
                                _myInstance.MapLayerManager.SetMeshGuideLayersViewState(false);
                                break;
                        }
                        // Escape resets the selection, the toolbar check state, the band points
                        // and shape, and the guide polyline, then redraws before returning to the
                        // pointer mode.
                        this.ClearSelectedItems();
                        _myInstance.ClearAllToolBarCheck();
                        _myInstance.RubberBandProvider.ClearPoints();
                        _myInstance.RubberBandProvider.Clear();
                        _myInstance.ClearPolyLine();
                        _myInstance.ReDrawMap();
                        _myInstance.EditState = frmMain.EditMode.Pointer;
                    }
                    break;

                default:
                    // For any other mode Escape clears selection and toolbar state, and the form
                    // sets the pointer mode through SetPointerEditMode instead of an EditState
                    // assignment here.
                    if (e.KeyCode == Keys.Escape)
                    {
                        this.ClearSelectedItems();
                        _myInstance.ClearAllToolBarCheck();
                        _myInstance.SetPointerEditMode();
                    }
                    break;
            }
        }
        #endregion

        #region private関数

        /// <summary>
        /// 盛土をメッシュエッジに沿って配置する。
        /// </summary>
        private void SetEmBank()
        {
            // The route is taken along mesh edges; on null a failure message is shown and nothing
            // is placed.
            Creater route = this._myInstance.GetRouteAlongEdges();
            if (route == null)
            {
                MessageBox.Show("配置ルート検索失敗");
                return;
            }
            var embankMaker = _myInstance.EmbankMaker;
            _myInstance.ClearPolyLine();
            foreach (var r in route.Route)
            {
                // Diagonal cells are split as in the bulk waterway case in Execute: two clones,
                // one per axis, both placed at the cell's relay point.
                if (r.VerticalDirection != Dorlevel.RouteCreater.Attr.MoveDirectionAttr.None
                    && r.HorizontalDirection != Dorlevel.RouteCreater.Attr.MoveDirectionAttr.None)
                {
                    //斜めに移動している時は斜め方向に移動している情報を削除したクローンを作成し、盛土を配置してから
                    //斜め方向にも盛土を配置している
                    Dorlevel.RouteCreater.Record.Cell noVerticalDirec =
                        GlobalMethod.DeepClone(r) as Dorlevel.RouteCreater.Record.Cell;
                    noVerticalDirec.VerticalDirection = Dorlevel.RouteCreater.Attr.MoveDirectionAttr.None;
                    Dorlevel.RouteCreater.Record.Cell noHorizontalDirec =
                        GlobalMethod.DeepClone(r) as Dorlevel.RouteCreater.Record.Cell;
                    noHorizontalDirec.HorizontalDirection = Dorlevel.RouteCreater.Attr.MoveDirectionAttr.None;

                    embankMaker.MakeEmbankmentLayer(new Point(r.RelayPoint.X, r.RelayPoint.Y), true, noVerticalDirec,
                        true);

                    embankMaker.MakeEmbankmentLayer(new Point(r.RelayPoint.X, r.RelayPoint.Y), true, noHorizontalDirec,
                        true);
                }
                else
                {
                    embankMaker.MakeEmbankmentLayer(new Point(r.RelayPoint.X, r.RelayPoint.Y), true, r, true);
                }
            }
            // The embankment view is created once, after every route cell has been placed.
            embankMaker.CreateEmbankView(false);
        }

        /// <summary>
        /// 選択項目(Rubberbandなども)を初期化する
        /// </summary>
        private void ClearSelectedItems()
        {
            // The selected row is unmarked first. The selection list and selected layer are
            // cleared only when the list holds items, and the map is redrawn either way.
            if (_myInstance.SelectedFeatureDataRow != null)
            {
                _myInstance.SelectedFeatureDataRow["Selected"] = false;
            }
            if (_myInstance.SelectedItemsArray.Count > 0)
            {
                _myInstance.SelectedItemsArray.Clear();
                _myInstance.ClearSelectedLayer();
            }
            _myInstance.ReDrawMap();
        }

        /// <summary>
        /// Runs the Return action of a region mode: closes the drawn polygon, finds the meshes it
        /// intersects, then confirms a delete or opens an edit dialog depending on editState. A
        /// failed close, a No answer or an unlisted mode returns early and skips the final cleanup,
        /// so the band stays on screen. A cancelled edit dialog still reaches the cleanup.
        /// </summary>
        private void AreaSelectExecute(frmMain.EditMode editState, bool isClearRubberBand = false)
        {
            ExMapImage mapView = _myInstance.MapViewObj;
            PolygonRubberBandProvider polyBandProv = _myInstance.RubberBandProvider;

            var rubberLayer = (RubberBandLayer) (mapView.Map.GetLayerByName("RubberBand"));

            //選択範囲のメッシュ群を取得する
            if (!polyBandProv.ClosePolygon())
            {
                return;
            }
            // The polygon is shown on the rubber band layer and the map redrawn before the mesh
            // search, so the user sees the area while the confirmation is pending.
            polyBandProv.MakeFeature(); //ポリラインを生成する
            polyBandProv.SetDataSource(rubberLayer);
            _myInstance.ReDrawMap();
            // The wait cursor covers only the intersection search and is restored before any
            // message box or dialog appears.
            var currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            //選択範囲のメッシュインデックスを取得する
            var targetArea = (Polygon) polyBandProv.Geometries[0];
            var selectedMeshRecords = Utils.GetMeshRecordsWithIntersects(_myInstance.EditManager.MeshMapData, targetArea);
            Cursor.Current = currentCursor;
            switch (editState)
            {
                // Each delete case calls the form's matching DeleteArea method, which takes no
                // mesh list here. It then clears the band shape and guide polyline before the
                // shared cleanup below.
                case frmMain.EditMode.DeleteEmBankOfRegion: //盛土の一括削除処理(範囲指定)
                    if (MessageBox.Show("指定した範囲の盛土を削除してもよろしいですか？", "実行確認", MessageBoxButtons.YesNo) ==
                        DialogResult.Yes)
                    {
                        _myInstance.SetIxravioEmBankDeleteArea();

                        polyBandProv.Clear();
                        _myInstance.ClearPolyLine();
                    }
                    else
                    {
                        return;
                    }
                    break;
                case frmMain.EditMode.DeleteManHoleOfRegion: //人孔の一括削除処理(範囲指定)
                    if (MessageBox.Show("指定した範囲の人孔を削除してもよろしいですか？", "実行確認", MessageBoxButtons.YesNo) ==
                        DialogResult.Yes)
                    {
                        _myInstance.SetIxravioManholeDeleteArea();

                        polyBandProv.Clear();
                        _myInstance.ClearPolyLine();
                    }
                    else
                    {
                        return;
                    }
                    break;

                case frmMain.EditMode.DeleteSewageOfRegion: //下水路の一括削除処理(範囲指定)
                    if (MessageBox.Show("指定した範囲の下水路を削除してもよろしいですか？", "実行確認", MessageBoxButtons.YesNo) ==
                        DialogResult.Yes)
                    {
                        _myInstance.SetIxravioSewageDeleteArea();

                        polyBandProv.Clear();
                        _myInstance.ClearPolyLine();
                    }
                    else
                    {
                        return;
                    }
                    break;

                case frmMain.EditMode.DeleteSewagePumpBaseOfRegion: //排水機場(下水路)の一括削除処理(範囲指定)
                    if (
                        MessageBox.Show("指定した範囲の排水機場(下水路)を削除してもよろしいですか？", "実行確認",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        _myInstance.SetIxravioSewagePumpBaseDeleteArea();

                        polyBandProv.Clear();
                        _myInstance.ClearPolyLine();
                    }
                    else
                    {
                        return;
                    }
                    break;

                case frmMain.EditMode.DeleteWaterWayOfRegion: //排水路の一括削除処理(範囲指定)
                    if (MessageBox.Show("指定した範囲の排水路を削除してもよろしいですか？", "実行確認", MessageBoxButtons.YesNo) ==
                        DialogResult.Yes)
                    {
                        _myInstance.SetIxravioWaterWayDeleteArea();
                        polyBandProv.Clear();
                        _myInstance.ClearPolyLine();
                    }
                    else
                    {
                        return;
                    }
                    break;

                case frmMain.EditMode.DeleteWaterWayPumpBaseOfRegion: //排水機場(排水路)の一括削除処理(範囲指定)
                    if (
                        MessageBox.Show("指定した範囲の排水機場(排水路)を削除してもよろしいですか？", "実行確認",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        _myInstance.SetIxravioWaterWayPumpBaseDeleteArea();
                        polyBandProv.Clear();
                        _myInstance.ClearPolyLine();
                    }
                    else
                    {
                        return;
                    }
                    break;

                // Only OK applies the change. The chosen land category and the IsUpdateMain flag
                // come from the dialog, and the land category layer is rebuilt afterwards.
                case frmMain.EditMode.ChangeMeshLandCategoryOfRegion: //地目種別の一括編集処理(範囲指定)
                    //地目種別編集フォームのインスタンスを生成する
                    using (var elCate = new EditMeshLandCategory())
                    {
                        elCate.ShowDialog(_myInstance);
                        if (elCate.DialogResult == DialogResult.OK)
                        {
                            //OKボタンを押下されたら選択したメッシュの情報を一括編集し地目種別レイヤーを作りなおす
                            _mbEditor.OverWriteMeshLandCategory(selectedMeshRecords, elCate.SelectedLandCategory,
                                elCate.IsUpdateMain);

                            _myInstance.RubberBandProvider.Clear();
                            _myInstance.ClearPolyLine();

                            _myInstance.MapLayerManager.DisplayLandCategoryLayer(_myInstance.EditManager);
                        }
                    }
                    break;

                // Same pattern as the land category case: the building rate from the dialog is
                // written to every selected mesh, then the building rate layer is rebuilt.
                case frmMain.EditMode.ChangeMeshBuildingRateOfRegion: //建坪率の一括編集処理(範囲指定)
                    //建坪率編集フォームのインスタンスを生成する
                    using (var elCate = new EditMeshBuildingRate())
                    {
                        elCate.ShowDialog(_myInstance);
                        if (elCate.DialogResult == DialogResult.OK)
                        {
                            //OKボタンを押下されたら選択したメッシュの情報を一括編集し建坪率レイヤーを作りなおす
                            _mbEditor.OverWriteMeshBuildingRate(selectedMeshRecords, elCate.NewBuildingRate);

                            _myInstance.RubberBandProvider.Clear();
                            _myInstance.ClearPolyLine();

                            _myInstance.MapLayerManager.DisplayBuildingRateLayer(_myInstance.EditManager);
                        }
                    }
                    break;

                case frmMain.EditMode.ChangeMeshAttributeOfRegion: //メッシュ属性の一括編集処理(範囲指定) 
                case frmMain.EditMode.ChangeMeshAttributeOfRegionWithOutOutFlowBorder: //メッシュ属性の一括編集処理(出力境界線を除く)
                    // The plain attribute mode creates the dialog with true and the
                    // WithOutOutFlowBorder mode with false, so that is the only difference between
                    // the two.
                    var isReplaceOutFlowBorder = editState == frmMain.EditMode.ChangeMeshAttributeOfRegion;
                    using (var emAttr = new EditMeshAttibute(isReplaceOutFlowBorder))
                    {
                        emAttr.ShowDialog(_myInstance);
                        if (emAttr.DialogResult == DialogResult.OK)
                        {
                            _mbEditor.OverWriteMeshAttr(selectedMeshRecords, emAttr.SelectedMeshAttr);

                            _myInstance.RubberBandProvider.Clear();
                            _myInstance.ClearPolyLine();

                            _myInstance.ReDrawMeshLayer();
                        }
                    }
                    break;

                case frmMain.EditMode.ChangeMeshAltitudeOfRegion: //メッシュ標高の一括編集処理(範囲指定)
                    using (EditMeshAltitude emAttr = new EditMeshAltitude())
                    {
                        emAttr.ShowDialog(_myInstance);

                        if (emAttr.DialogResult == DialogResult.OK)
                        {
                            // Here the mesh layer is redrawn before the band is cleared, and the
                            // altitude layer is rebuilt last.
                            _mbEditor.OverWriteMeshHeight(selectedMeshRecords, emAttr.AltitudeValue);

                            _myInstance.ReDrawMeshLayer();
                            _myInstance.RubberBandProvider.Clear();
                            _myInstance.ClearPolyLine();
                            // The altitude layer is coloured in the range set on the mesh grid
                            // editor form when the user has chosen one.
                            var gridEditer = _myInstance.FormManager.FrmMeshGridEditer;
                            _myInstance.MapLayerManager.DisplayAltitudeLayer(_myInstance.EditManager,
                                gridEditer.UserUserAlti, gridEditer.UserMaxAlti, gridEditer.UserMinAlti);
                        }
                    }
                    break;

                default:
                    // A mode that is not a region action returns without touching the band.
                    return;
            }

            // Shared cleanup after a confirmed delete or a closed edit dialog: both the band's
            // shape and its points are cleared, so the next region starts with no points.
            _myInstance.RubberBandProvider.Clear(); //ラバーバンドを全て消去する
            _myInstance.RubberBandProvider.ClearPoints();
            _myInstance.ClearPolyLine();
            _myInstance.ReDrawMap();
        }
        #endregion
    }
}
