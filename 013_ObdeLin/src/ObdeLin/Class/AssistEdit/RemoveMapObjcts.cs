/*
 * Static helpers that delete editing objects through one frmMain instance. SetParentInstance must
 * be called first, because every property reads through the stored form and would otherwise throw
 * NullReferenceException. RemoveClickLastPoint undoes the last vertex of the rubber band or the
 * polyline, depending on the edit mode. RemoveManhole removes the linked ducts through
 * RemoveDuctLine under Obnodor2, and renumbers the remaining manholes under XIxravio. Each removal
 * refreshes its edit form if that form is visible.
 */
using System.Collections.Generic;
using System.Linq;
using ObdeLin.Data;
using ObdeLin.SubForm;
using SharpMap.Layers;

namespace ObdeLin.Class.AssistEdit
{
    public static class RemoveMapObjcts
    {
        /// <summary>
        /// All helpers share this form. Each call to SetParentInstance replaces it.
        /// </summary>
        private static frmMain _myInstance = null;


        /// <summary>
        /// These properties read the form's managers on every access, so they never hold on to a
        /// manager captured earlier.
        /// </summary>
        private static LayerManager LayerManager { get { return _myInstance.MapLayerManager; } }
        private static DataManager DataManager { get { return _myInstance.EditManager; } }
        private static FormManagerTable FormManager { get { return _myInstance.FormManager; } }
        private static PolygonRubberBandProvider RubberBand { get { return _myInstance.RubberBandProvider; } }
        private static PolylineBandProvider PolyLine { get { return _myInstance.PolyLineProvider; } }

        public static void SetParentInstance(frmMain myInstance)
        {
            _myInstance = myInstance;
        }

        /// <summary>
        /// 最後に入力した頂点を削除
        /// </summary>
        public static void RemoveClickLastPoint()
        {
            // An edit mode that is not listed changes nothing, but the map is still redrawn.
            switch (_myInstance.EditState)
            {
                    #region フラグ立て
                case frmMain.EditMode.UnCalculateAreaCreating:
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
                    #endregion
                    // Order matters: the point is removed, the feature is rebuilt from the
                    // remaining points, and then the layer named RubberBand gets the new data. If
                    // that layer is missing, the method returns without redrawing.
                    RubberBand.RemoveLastPoint();
                    RubberBand.MakeFeature();
                    var lrb = LayerManager.GetLayerByName("RubberBand") as RubberBandLayer;
                    if (lrb == null) return;
                    RubberBand.SetDataSource(lrb);
                    break;
                    #region フラグ立て
                case frmMain.EditMode.BulkEmbankmentOnMap:
                case frmMain.EditMode.ObnodorWaterWayOnMap:
                case frmMain.EditMode.ObnodorBulkWaterWayOnMap:
                case frmMain.EditMode.IxravioWaterWayOnMap:
                case frmMain.EditMode.IxravioBulkWaterWayOnMap:
                case frmMain.EditMode.IxravioSewageOnMap:
                    #endregion
                    // This is the same sequence as the rubber band case, using the polyline
                    // provider and the layer named PolyLines.
                    PolyLine.RemoveLastPoint();
                    PolyLine.MakeFeature();
                    var lpl = LayerManager.GetLayerByName("PolyLines") as RubberBandLayer;
                    if (lpl == null) return;
                    PolyLine.SetDataSource(lpl);
                    break;
            }

            LayerManager.ReDrawMap(false);
        }

        /// <summary>
        /// クリックしたマンホールを削除
        /// </summary>
        /// <param name="removeRecord">削除するマンホールの図形レイヤー内のオブジェクトが入る</param>
        public static void RemoveManhole(SelectedItemInMap removeRecord)
        {
            // マンホールに関連付けられている管路も削除する。
            var ductTbl = DataManager.DuctLine;
            var mHoleTbl = DataManager.ManHoleData;
            // A selection that is not a ManHoleRecord, including a null MyInstance, returns with
            // nothing removed.
            var removeMHole = removeRecord.MyInstance as ManHoleRecord;
            if (removeMHole == null) return;
            var removeManHoleNum = removeMHole.ManHoleNumber;
            var removeDrainageWardNum = removeMHole.DrainageWardNumber;

            // Only Obnodor2 removes the duct lines linked to the manhole. A duct matches if it
            // has the same drainage ward number and the manhole at either end.
            if (DataManager.EngineClass == AnalyzeEngine.Obnodor2)
            {
                // Example: removing manhole 5 in ward 2 matches a duct from 5 to 7 in ward 2, but
                // not a duct from 5 to 7 in ward 3.
                var findDuct = from DuctLineRecord t in ductTbl.DuctLineRecords
                               where (t.UpManHoleNumber == removeManHoleNum ||
                                      t.BottomManHoleNumber == removeManHoleNum)
                                     && t.DrainageWardNumber == removeDrainageWardNum
                               select t;
                if (findDuct.Any())
                {
                    // The deferred query is copied to a list first, because RemoveDuctLine removes
                    // from the collection that the query reads.
                    var ctlist = findDuct.ToList();
                    var last = ctlist.Count - 1;
                    for (var i = last; i >= 0; i--)
                    {
                        // Each duct is wrapped as a selection so that the single-duct path,
                        // including its form refresh, is reused.
                        var rr = new SelectedItemInMap { MyInstance = ctlist[i] };
                        RemoveDuctLine(rr);
                    }
                }
            }
            // This removes the manhole by reference. For XIxravio, the surviving manholes are then
            // renumbered.
            mHoleTbl.ManHoleRecords.Remove(removeMHole);

            if (DataManager.EngineClass == AnalyzeEngine.XIxravio)
            {
                //岡部エンジンではマンホール情報は他のテーブルから参照されていないのでIDをつけなおしている
                ReBuildManholeNumber();
            }

            var owMhole = FormManager.FrmMHoleEdit;
            if (owMhole.Visible)
            {
                owMhole.DisplayData(DataManager);
            }

        }

        /// <summary>
        /// Numbers become consecutive from 1 in collection order: three surviving manholes numbered
        /// 1, 3 and 4 become 1, 2 and 3.
        /// </summary>
        private static void ReBuildManholeNumber()
        {
            var mHoleTbl = _myInstance.EditManager.ManHoleData;
            var index = 0;
            foreach (var mhole in mHoleTbl.ManHoleRecords)
            {
                index++;
                mhole.ManHoleNumber = index;
            }
        }

        /// <summary>
        /// 図形レイヤー内のオブジェクトの管路を削除
        /// </summary>
        /// <param name="removeRecord">削除する管路の図形レイヤー内のオブジェクトが入る</param>
        public static void RemoveDuctLine(SelectedItemInMap removeRecord)
        {
            var removeDuct = removeRecord.MyInstance as DuctLineRecord;
            if (removeDuct == null) return;
            DataManager.DuctLine.DuctLineRecords.Remove(removeDuct);
            var owDuct = FormManager.FrmDuctEdit;
            if (owDuct.Visible)
            {
                owDuct.DisplayData(DataManager);
            }
        }

        /// <summary>
        /// クリックした雨量観測所を削除
        /// </summary>
        /// <param name="removeRecord">削除する雨量観測の図形レイヤーのオブジェクトが入る</param>
        public static void RemoveWeatherStation(SelectedItemInMap removeRecord)
        {
            // This is a direct cast, unlike the other removals, so a selection of another type
            // throws InvalidCastException instead of returning.
            var removeRain = (RainDataRecord)removeRecord.MyInstance;
            DataManager.RainInfo.RainRecords.Remove(removeRain);
            if (FormManager.FrmRainEdit.Visible)
            {
                FormManager.FrmRainEdit.DisplayData(DataManager.RainInfo);
            }
            // The highlight is cleared whether or not the rain form is visible.
            FormManager.FrmRainEdit.ClearHighLightWeatherStation();
        }
    }
}
