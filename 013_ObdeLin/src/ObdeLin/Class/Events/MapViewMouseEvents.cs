/*
 * Routes mouse clicks on the map view to per-button handlers that act on the shared main form's
 * state. Each handler derives from a base that holds the form reference and implements Execute
 * with the raw mouse arguments, and MapViewEvents builds one instance of each handler against the
 * same form. The right-button handler converts the click to world coordinates and then branches on
 * the form's current EditState. In anchor-point mode it selects the river section under the cursor
 * and fits a context menu to it. In drawing and region modes it removes or commits the last
 * clicked point, and in water-way pointer mode it opens the downstream menu.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObdeLin.Class.AssistEdit;
using ObdeLin.Data;
using SharpMap.Geometries;
using Point = SharpMap.Geometries.Point;

namespace ObdeLin.Class.Events
{
    /// <summary>
    /// Subclasses keep no fields of their own and read edit state, managers and menus through
    /// MyInstance.
    /// </summary>
    public abstract class MapViewMouseEventsBase
    {
        protected readonly frmMain MyInstance;
        public abstract void Execute(MouseEventArgs imagePos);
        protected MapViewMouseEventsBase(frmMain myInstance)
        {
            MyInstance = myInstance;
        }
    }
    public class MapViewMouseRightDownEvents : MapViewMouseEventsBase
    {
        public MapViewMouseRightDownEvents(frmMain myInstance) : base(myInstance)
        {
        }
        /// <summary>
        /// Handles a right-button press; modes that no case lists fall out of the switch without
        /// any effect, the same as the final group of cases.
        /// </summary>
        public override void Execute(MouseEventArgs imagePos)
        {
            var map = MyInstance.MapViewObj;
            var dm = MyInstance.EditManager;
            var lm = MyInstance.MapLayerManager;
            // World position of the click, used when committing a line or looking up a water way;
            // the anchor-point branch converts the same pixel again through the Point overload.
            var worldPos = map.Map.ImageToWorld(new PointF(System.Convert.ToSingle(imagePos.X), System.Convert.ToSingle(imagePos.Y)));
            switch (MyInstance.EditState)
            {
                case frmMain.EditMode.SetAnchorPoint:
                    var mapPoint = map.Map.ImageToWorld(imagePos.Location);
                    // Looks up a feature row of the river channel grid layer at the click; when
                    // nothing is hit sRow stays null, so the selection is unchanged and no menu is
                    // shown.
                    Data.GeoTools.SearchPointGeometry(map.Map, ((SharpMap.Layers.RiverChannelGridLayer)map.Map.GetLayerByName("RiverChannelGridLayer")).DataSource, mapPoint, out var sRow);
                    if (sRow != null)
                    {
                        // Clears the flag on the previously selected row first, so only one row
                        // carries Selected = true at a time.
                        if (MyInstance.SelectedFeatureDataRow != null)
                        {
                            MyInstance.SelectedFeatureDataRow["Selected"] = false;
                        }
                        MyInstance.SelectedFeatureDataRow = sRow;
                        MyInstance.SelectedFeatureDataRow["Selected"] = true;
                        // Redraws the map so the changed Selected flags take effect before the
                        // menu is built.
                        lm.ReDrawMap(false);
                        var section = (RiverSection)MyInstance.SelectedFeatureDataRow["DataValue"];
                        // End-point items apply only to interior sections: the first and last
                        // sections of the parent river never offer set or release. Example: with
                        // sections [A, B, C], only B can get these items.
                        if (section != section.Parent.Sections[0] &&
                            section != section.Parent.Sections.Last())
                        {
                            if (section.IsAnchorPoint)
                            {
                                MyInstance.SetEndPointToolStripMenuItem.Visible = false;
                                // An interior anchor point can be released only when it is not
                                // connected to another river and has neither a left nor a right
                                // broken point.
                                MyInstance.ReleaseEndPointToolStripMenuItem.Visible = !dm.RiverChannelTbl.HasBeenConnected(section) && section.LeftBrokenPoint.IsEmpty && section.RightBrokenPoint.IsEmpty;
                            }
                            else
                            {
                                MyInstance.SetEndPointToolStripMenuItem.Visible = true;
                                MyInstance.ReleaseEndPointToolStripMenuItem.Visible = false;
                            }
                        }
                        else
                        {
                            MyInstance.SetEndPointToolStripMenuItem.Visible = false;
                            MyInstance.ReleaseEndPointToolStripMenuItem.Visible = false;
                        }
                        // Each add item is offered only while the matching point on the section is
                        // still empty.
                        MyInstance.AddLeftBrakenPointToolStripMenuItem.Visible = section.LeftBrokenPoint.IsEmpty;
                        MyInstance.AddRightBrakenPointToolStripMenuItem.Visible = section.RightBrokenPoint.IsEmpty;
                        MyInstance.AddRegulatingReservoirPointToolStripMenuItem.Visible = section.LinkedRegulatingReservoir.IsEmpty;
                        // Connection state wins over position: a connected section offers only
                        // disconnect, an unconnected first or last section offers only connect,
                        // and an unconnected interior section offers neither.
                        if (dm.RiverChannelTbl.HasBeenConnected(section))
                        {
                            MyInstance.ConnectRiversToolStripMenuItem.Visible = false;
                            MyInstance.UnconnectRiverToolStripMenuItem.Visible = true;
                        }
                        else if (section.IsFirst || section.IsLast)
                        {
                            MyInstance.ConnectRiversToolStripMenuItem.Visible = true;
                            MyInstance.UnconnectRiverToolStripMenuItem.Visible = false;
                        }
                        else
                        {
                            MyInstance.ConnectRiversToolStripMenuItem.Visible = false;
                            MyInstance.UnconnectRiverToolStripMenuItem.Visible = false;
                        }
                        // PointToScreen turns the control-relative click into screen coordinates,
                        // which the context menu needs in order to open at the cursor.
                        MyInstance.EditRiverPointContextMenuStrip.Show(map.PointToScreen(imagePos.Location));
                    }
                    break;
                case frmMain.EditMode.UnCalculateAreaCreating:
                case frmMain.EditMode.BulkEmbankmentOnMap:
                case frmMain.EditMode.ObnodorWaterWayOnMap:
                case frmMain.EditMode.IxravioWaterWayOnMap:
                case frmMain.EditMode.IxravioBulkWaterWayOnMap:
                case frmMain.EditMode.IxravioSewageOnMap:
                case frmMain.EditMode.IxravioCreateManHoleCatchAre:
                case frmMain.EditMode.AddNewRiver:
                case frmMain.EditMode.DeleteManHoleOfRegion:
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
                    // The five line-drawing modes are handled apart from the region and new-river
                    // modes that share this case group.
                    if (MyInstance.EditState == frmMain.EditMode.ObnodorWaterWayOnMap ||
                        MyInstance.EditState == frmMain.EditMode.IxravioWaterWayOnMap ||
                        MyInstance.EditState == frmMain.EditMode.IxravioSewageOnMap ||
                        MyInstance.EditState == frmMain.EditMode.BulkEmbankmentOnMap ||
                        MyInstance.EditState == frmMain.EditMode.IxravioBulkWaterWayOnMap)
                    {
                        // The comparison is exact, so Ctrl held together with Shift or Alt counts
                        // as no Ctrl and also removes the last point.
                        if (MyInstance.ModKeys != Keys.Control)
                        {
                            //ctrlキーが押されていない状態(区画端点を削除しようとしている状態)であれば
                            RemoveMapObjcts.RemoveClickLastPoint();
                            return;
                        }
                        //Ctrlキーで確定した線（分割する位置）を生成する
                        switch (MyInstance.EditState)
                        {
                            // In these three modes Ctrl plus right click adds the final point at
                            // worldPos and builds the water way view at once; the bulk embankment
                            // and bulk water way modes reach the return below and do nothing.
                            case frmMain.EditMode.ObnodorWaterWayOnMap:
                            case frmMain.EditMode.IxravioWaterWayOnMap:
                            case frmMain.EditMode.IxravioSewageOnMap:
                                //控えるで水路線を引いてそのまま確定する
                                MyInstance.SetWaterWayOnMap(worldPos, false);//区画線確定
                                MyInstance.WaterWayMaker.CreateWaterWayView(true);                                
                                return;
                        }
                        return;
                    }
                    // Region and new-river modes treat every right click as undoing the last
                    // clicked point, with or without Ctrl.
                    RemoveMapObjcts.RemoveClickLastPoint();
                    break;
                case frmMain.EditMode.PointerIxravioWaterWay:
                    // 右クリックした排水路を選び、下流端の処理のメニューを出す
                    MyInstance.WaterWayMaker.DisplayWaterWayDetails(worldPos);
                    // The menu opens only when the water way edit form reports a selected record
                    // after the lookup; the record values themselves are discarded here.
                    if (MyInstance.FormManager.FrmWtrWayEdit.GetSelectedWaterWayDataRecord(out _, out _))
                    {
                        MyInstance.WaterWayDownStreamMenu.Show(map.PointToScreen(imagePos.Location));
                    }
                    break;
                // Right clicks in these modes do nothing, the same as in modes the switch does not
                // list.
                case frmMain.EditMode.ObnodorPumpOnMap:
                case frmMain.EditMode.IxravioPumpOfWaterWayOnMap:
                case frmMain.EditMode.IxravioPumpOfSewageOnMap:
                case frmMain.EditMode.ObnodorBulkWaterWayOnMap:
                case frmMain.EditMode.IxravioWaterWayCutLineOnMap:
                case frmMain.EditMode.IxravioSewageCutLineOnMap:
                case frmMain.EditMode.IxravioBulkInputWaterWay:
                case frmMain.EditMode.IxravioBulkInputSewage:
                case frmMain.EditMode.IxravioBulkSewageOnMap:
                case frmMain.EditMode.DuctLineChoiceStart:
                case frmMain.EditMode.DuctLineChoiceMove:
                case frmMain.EditMode.DuctLineChoiceEnd:
                case frmMain.EditMode.DuctPumpDischargeRainSelect:
                case frmMain.EditMode.DuctPumpDischargeFilthySelect:
                case frmMain.EditMode.DuctPumpDischargeFreeSelect:
                case frmMain.EditMode.ConnectRivers:
                    break;
            }
        }
    }
    public class EditMeshAttrEvents
    {
        private readonly frmMain _parentForm;
        public EditMeshAttrEvents(frmMain parentForm)
        {
            _parentForm = parentForm;
        }
        public void SetMeshAttr(frmMain.EditMode em)
        {
            var map = _parentForm.MapViewObj;
        }
    }
    /// <summary>
    /// The constructor builds one handler per mouse action, each bound to the same form instance,
    /// so all of them read and change the same edit state.
    /// </summary>
    public class MapViewEvents
    {
        private readonly frmMain _myInstance;
        public MapViewMouseLeftDownEvents MouseLeftDownMgr;
        public MapViewMouseRightDownEvents MouseRightDownMgr;
        public MapViewMouseLeftMoveEvents MouseLeftMoveMgr;
        public MapViewMouseLeftUpEvents MouseLeftUpMgr;
        public MapViewEvents(frmMain myInstance)
        {
            _myInstance = myInstance;
            MouseLeftDownMgr = new MapViewMouseLeftDownEvents(myInstance);
            MouseRightDownMgr = new MapViewMouseRightDownEvents(myInstance);
            MouseLeftMoveMgr = new MapViewMouseLeftMoveEvents(myInstance);
            MouseLeftUpMgr = new MapViewMouseLeftUpEvents(myInstance);
        }
    }
}
