/*
 * Builds the map layers that show waterway and sewage lines per mesh cell, and handles the clicks
 * that add lines, select them or trace their downstream links. The code follows one of two
 * engines. For Obnodor2, every line becomes an arrow polygon in a plain geometry collection, and a
 * separate layer shows pumps and sluices. For XIxravio, every line becomes a coloured feature row,
 * built in three steps: downstream edges are derived from the heights of neighbour cells, the
 * records of each group are sorted by position, and geometry is generated in parallel. A cell with
 * two lines of one kind is drawn as a cross, and its arms follow four neighbour-connection flags.
 * All data, layers and forms come from the managers passed to the base class, and several drawing
 * methods write results back into the records they draw.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

using RenvoZa.Drawing;
using RenvoZa.Drawing.Geo;
using RenvoZa.MathLib;

using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using ObdeLin.Layers;
using ObdeLin.SubForm;

using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Layers;

using Dorlevel.RouteCreater.Record;

using Point = SharpMap.Geometries.Point;
using Polygon = SharpMap.Geometries.Polygon;

namespace ObdeLin.Class.LayerMaker
{
    /// <summary>
    /// Holds no fields of its own. It works through the edit, layer and form managers passed to the
    /// base class. Many methods branch on _editMgr.EngineClass and read it afresh each time rather
    /// than caching it.
    /// </summary>
    public class WaterWayMaker : LayerMakerBase
    {
        public WaterWayMaker(frmMain myParent, DataManager editMgr, LayerManager layerMgr, FormManagerTable formMgr)
            : base(myParent, editMgr, layerMgr, formMgr) {}

        #region 水路レイヤー作成
        /// <summary>
        /// Appends one row holding the record's geometry to a table that the caller has prepared
        /// with a WaterWayType string column. For XIxravio the direction flags are computed from
        /// the record's own group, but isCross is passed as false, so the single-line branch is
        /// taken. isSelected is passed as true, so a sewage arrow is drawn at full width instead of
        /// 0.65.
        /// </summary>
        private void AddWaterWayFeature(WaterWayDataRecord record, string waterWayTypeName, FeatureDataTable table, bool isSwage)
        {

            Geometry newGeometry;
            switch (_editMgr.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    newGeometry = GetWaterWayGeometryObnodor(record);
                    break;
                case AnalyzeEngine.XIxravio:
                    var canMoveList = new List<bool>();
                    CreateDirectionInfo(record.ParentRefer, isSwage, canMoveList);
                    newGeometry = GetWaterWayGeometryIxravio(record, false, isSwage, true, canMoveList);
                    break;
                default:
                    // Any engine other than these two throws before a row is created, so the table
                    // is left unchanged.
                    throw new ArgumentOutOfRangeException();
            }
            FeatureDataRow row = table.NewRow();
            row["WaterWayType"] = waterWayTypeName;
            row.Geometry = newGeometry;
            table.AddRow(row);
        }

        /// <summary>
        /// Returns true when at least one record of the neighbour group lies on the given side and
        /// carries the requested kind of line. An empty record list gives false.
        /// CreateDirectionInfo calls this before it looks at cut sections.
        /// </summary>
        private bool WaterWayEnterCheck(WaterWayDataGroup sideGrpRef, bool isSewage, MeshBase.MeshDirection direction)
        {
            int count;
            if (isSewage)
            {
                count = sideGrpRef.WaterWayRecords.Count(t =>
                    t.HasIxravioSewage &&
                        t.WaterWayPosition == direction);
            }
            else
            {
                count = sideGrpRef.WaterWayRecords.Count(t =>
                    t.HasIxravioWaterWay &&
                        t.WaterWayPosition == direction);
            }
            return count != 0;
        }

        /// <summary>
        /// Fills canMoveList with four flags in the fixed order north, east, south, west.
        /// GetWaterWayGeometryIxravio reads them as top [0], right [1], bottom [2] and left [3]. A
        /// flag is true only when the neighbour cell has a line of the same kind (sewage or
        /// waterway) and neither cell has a cut section on the shared edge.
        /// </summary>
        private void CreateDirectionInfo(WaterWayDataGroup grpRef, bool isSewage, List<bool> canMoveList)
        {
            MeshDataTable mshTbl = _editMgr.MeshMapData;
            WaterWayDataTable wtrWayTbl = _editMgr.WaterWayData;

            MeshRecord selectedMesh;
            // (Ｘ,Ｙ)<->(経度,緯度)
            mshTbl.GetMeshRecord(grpRef.MeshNumber, out selectedMesh);

            // 検索用にＸ,Ｙをキャッシュ
            int currentMeshYIndex = selectedMesh.MeshRealYIndex;

            // The north neighbour is one row up in Y. A cell on row 0 has none, so northSideGrp
            // stays null and the north flag ends false.
            currentMeshYIndex--;
            WaterWayDataGroup northSideGrp = null;
            if (currentMeshYIndex >= 0)
            {
                MeshRecord northSideMesh;
                mshTbl.GetMeshRecord(selectedMesh.MeshRealXIndex, currentMeshYIndex, out northSideMesh);
                wtrWayTbl.SearchGroup(northSideMesh.MeshNumber, out northSideGrp);
            }

            // The Y index is reset from the selected mesh before stepping the other way, because
            // the variable was decremented for the north lookup.
            currentMeshYIndex = selectedMesh.MeshRealYIndex;

            currentMeshYIndex++;
            WaterWayDataGroup southSideGrp = null;
            // The upper bound is MeshYCount, so a cell on the last row has no south neighbour.
            if (currentMeshYIndex < mshTbl.MeshYCount)
            {
                MeshRecord southSideMesh;
                mshTbl.GetMeshRecord(selectedMesh.MeshRealXIndex, currentMeshYIndex, out southSideMesh);
                wtrWayTbl.SearchGroup(southSideMesh.MeshNumber, out southSideGrp);
            }

            int currentMeshXIndex = selectedMesh.MeshRealXIndex;

            currentMeshXIndex++;
            WaterWayDataGroup eastSideGrp = null;
            if (currentMeshXIndex < mshTbl.MeshXCount)
            {
                MeshRecord eastSideMesh;
                mshTbl.GetMeshRecord(currentMeshXIndex, selectedMesh.MeshRealYIndex, out eastSideMesh);
                wtrWayTbl.SearchGroup(eastSideMesh.MeshNumber, out eastSideGrp);
            }

            // The X index is reset for the same reason, after being incremented for the east
            // lookup.
            currentMeshXIndex = selectedMesh.MeshRealXIndex;

            currentMeshXIndex--;
            WaterWayDataGroup westSideGrp = null;
            if (currentMeshXIndex >= 0)
            {
                MeshRecord westSideMesh;
                mshTbl.GetMeshRecord(currentMeshXIndex, selectedMesh.MeshRealYIndex, out westSideMesh);
                wtrWayTbl.SearchGroup(westSideMesh.MeshNumber, out westSideGrp);
            }

            // Cut directions of the current cell for the same kind of line. The per-side tests
            // below compare against its Values only, so any entry naming a side blocks that side's
            // flag whatever its key.
            Dictionary<int,MeshBase.MeshDirection> currentGrpDirectionDict = Utils.GetIxravioCutDirectionDict(grpRef, isSewage);

            // The list is cleared first because callers reuse one list across calls.
            // DrawIxravioWaterWay fills the same list for sewage and then for waterway, and each
            // call must leave exactly four entries.
            canMoveList.Clear();

            Dictionary<int, MeshBase.MeshDirection> sideGrpDirectionDict;
            bool canMove;
            // 上側
            canMove = false;
            // North flag: the upper neighbour needs a record of this kind on its 北側 side. Then
            // this cell must have no cut on 北側 and the neighbour no cut on 南側.
            if (northSideGrp != null && WaterWayEnterCheck(northSideGrp, isSewage, MeshBase.MeshDirection.北側)) // 上側にセルの存在がある
            {
                sideGrpDirectionDict = Utils.GetIxravioCutDirectionDict(northSideGrp, isSewage);
                // 両グループに分断部分が無い
                if (!currentGrpDirectionDict.Values.Any(t=>t == MeshBase.MeshDirection.北側))
                {
                    if (!sideGrpDirectionDict.Values.Any(t => t == MeshBase.MeshDirection.南側))
                    {
                        canMove = true;
                    }
                }
            }
            canMoveList.Add(canMove);
            // 右側
            canMove = false;
            // East flag: the right neighbour needs a record on its 東側 side. Then this cell must
            // have no cut on 東側 and the neighbour no cut on 西側.
            if (eastSideGrp != null && WaterWayEnterCheck(eastSideGrp, isSewage, MeshBase.MeshDirection.東側)) // 右側にセルの存在がある
            {
                sideGrpDirectionDict = Utils.GetIxravioCutDirectionDict(eastSideGrp, isSewage);
                // 両グループに分断部分が無い
                if (!currentGrpDirectionDict.Values.Any(t => t == MeshBase.MeshDirection.東側))
                {
                    if (!sideGrpDirectionDict.Values.Any(t => t == MeshBase.MeshDirection.西側))
                    {
                        canMove = true;
                    }
                }
            }
            canMoveList.Add(canMove);
            // 下側
            canMove = false;
            // South flag: the lower neighbour is checked for a 北側 record, which is the edge it
            // shares with this cell. Then this cell must have no 南側 cut and the neighbour no 北側
            // cut.
            if (southSideGrp != null && WaterWayEnterCheck(southSideGrp, isSewage, MeshBase.MeshDirection.北側)) // 下側にセルの存在がある
            {
                sideGrpDirectionDict = Utils.GetIxravioCutDirectionDict(southSideGrp, isSewage);
                // 両グループに分断部分が無い
                if (!currentGrpDirectionDict.Values.Any(t => t == MeshBase.MeshDirection.南側))
                {
                    if (!sideGrpDirectionDict.Values.Any(t => t == MeshBase.MeshDirection.北側))
                    {
                        canMove = true;
                    }
                }
            }
            canMoveList.Add(canMove);
            // 左側
            canMove = false;
            // West flag: the left neighbour's 東側 record is the shared edge. Then this cell must
            // have no 西側 cut and the neighbour no 東側 cut.
            if (westSideGrp != null && WaterWayEnterCheck(westSideGrp, isSewage, MeshBase.MeshDirection.東側)) // 左側にセルの存在がある
            {
                sideGrpDirectionDict = Utils.GetIxravioCutDirectionDict(westSideGrp, isSewage);
                // 両グループに分断部分が無い
                if (!currentGrpDirectionDict.Values.Any(t => t == MeshBase.MeshDirection.西側))
                {
                    if (!sideGrpDirectionDict.Values.Any(t => t == MeshBase.MeshDirection.東側))
                    {
                        canMove = true;
                    }
                }
            }
            // The list now holds index 0 north, 1 east, 2 south and 3 west. DrawIxravioWaterWay
            // also indexes it by a direction's enum value minus one, so it relies on the enum
            // listing the sides in this same order.
            canMoveList.Add(canMove);
        }

        /// <summary>
        /// 水路表示
        /// </summary>
        public void CreateWaterWayView(bool isDraw = true)
        {
            // Rebuilds the whole waterway layer from the current data. Obnodor2 fills geoColl and
            // XIxravio fills fdt; for any other engine both stay empty and the second switch below
            // throws. Because that throw happens inside the try, the finally block still redraws
            // when isDraw is true.
            AnalyzeEngine engine = _editMgr.EngineClass;
            FeatureDataTable fdt = new FeatureDataTable();
            GeometryCollection geoColl = new GeometryCollection();

            switch (engine)
            {
                case AnalyzeEngine.Obnodor2:
                    geoColl = DrawObnodorWaterWay();
                    break;
                case AnalyzeEngine.XIxravio:
                    fdt = DrawIxravioWaterWay();
                    break;
            }

            // Only Obnodor has a pump and sluice layer, and it is refreshed before the main
            // layer.
            if (_editMgr.EngineClass == AnalyzeEngine.Obnodor2)
            {
                MakeWaterWayPumpLayer();
            }

            try
            {
                // If the WaterWay layer is missing, the built data is dropped. The early return
                // still passes through finally, so the map is redrawn when isDraw is true.
                var layer = _layerMgr.GetLayerByName("WaterWay") as VectorLayer;
                if (layer == null)
                {
                    return;
                }
                switch (_editMgr.EngineClass)
                {
                    case AnalyzeEngine.Obnodor2:
                        layer.DataSource = new GeometryProvider(geoColl.Collection);
                        break;
                    case AnalyzeEngine.XIxravio:
                        layer.DataSource = new GeometryFeatureProvider(fdt);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            finally
            {
                // 画面を再描画する
                if (isDraw) _layerMgr.ReDrawMap(false);
            }
      }

      /// <summary>
      /// Walks every group and record in table order and turns each record into one arrow polygon.
      /// The collection keeps that order, and no colour or other attribute is attached to the
      /// shapes.
      /// </summary>
      private GeometryCollection DrawObnodorWaterWay()
      {
          GeometryCollection geoColl = new GeometryCollection();

          int grpCount = _editMgr.WaterWayData.WaterWayGroup.Count;
          for (int grpIndx = 0; grpIndx < grpCount; grpIndx++)
          {
              WaterWayDataGroup grp = _editMgr.WaterWayData.WaterWayGroup[grpIndx];
              int cnt = grp.WaterWayRecords.Count;
              for (int rcdIndx = 0; rcdIndx < cnt; rcdIndx++)
              {
                  WaterWayDataRecord rcd = grp.WaterWayRecords[rcdIndx];
                  // An unset Obnodor edge is written back to the record as J端 while drawing.
                  // Redrawing therefore changes the data.
                  if (rcd.DownStreamEdge == MeshBase.WaterWatDirectioin.未設定)
                  {
                      rcd.DownStreamEdge = MeshBase.WaterWatDirectioin.J端;
                  }
                  Geometry path = GetWaterWayGeometryObnodor(rcd);
                  geoColl.Collection.Add(path);
              }
          }

          return geoColl;
      }

        /// <summary>
        /// Derives the downstream edge of every XIxravio line from heights alone, one group after
        /// another, and writes it into the records. DrawIxravioWaterWay repeats the same
        /// calculation in parallel before drawing. selectedSideGrp holds the four neighbour groups,
        /// which GetDirectionHeight reads by enum value minus one.
        /// </summary>
        public void CreateCurrentDirection()
        {
            MeshDataTable mshTbl = _editMgr.MeshMapData;
            WaterWayDataTable wtrWayTbl = _editMgr.WaterWayData;

            foreach (WaterWayDataGroup grp in _editMgr.WaterWayData.WaterWayGroup)
            {
                MeshRecord selectedMesh = Utils.GetMeshRecord(mshTbl, grp.MeshNumber);

                List<MeshRecord> selectedSideMesh = Utils.GetSideMeshWithMeshDirection(mshTbl, selectedMesh);

                List<WaterWayDataGroup> selectedSideGrp = Utils.GetSideWaterWayWithMeshDirection(wtrWayTbl, selectedSideMesh);

                foreach (WaterWayDataRecord rcd in grp.WaterWayRecords)
                {
                    if (rcd.HasIxravioWaterWay)
                    {
                        switch (rcd.WaterWayPosition)
                        {
                            // For a 北側 line, the heights of the south and north neighbours are
                            // compared with this line's height. GetLineDownStream receives the
                            // south value first and the north value second, and the second one
                            // decides whenever that neighbour exists.
                            case MeshBase.MeshDirection.北側:
                                // 流下方向（上側高低差とセル中央差 大きければ下側比較）
                                double northSideHeihgt = GetDirectionHeight(MeshBase.MeshDirection.北側, selectedSideGrp, false);
                                double southSideHeight = GetDirectionHeight(MeshBase.MeshDirection.南側, selectedSideGrp, false);
                                // Example: own height 5.0, south 4.0, and no north line
                                // (Double.MinValue). Only the first test runs, and 5.0 >= 4.0
                                // gives I端. If the north height is 4.5 as well, the second test
                                // sees 5.0 > 4.5 and replaces the result with J端.
                                rcd.IxravioDownStreamEdgeWaterWay = GetLineDownStream(southSideHeight, northSideHeihgt, rcd.IxravioWaterWayHeight);
                                break;
                            case MeshBase.MeshDirection.東側:
                                double eastSideHeihgt = GetDirectionHeight(MeshBase.MeshDirection.東側, selectedSideGrp, false);
                                double westSideHeight = GetDirectionHeight(MeshBase.MeshDirection.西側, selectedSideGrp, false);
                                rcd.IxravioDownStreamEdgeWaterWay = GetLineDownStream(westSideHeight, eastSideHeihgt, rcd.IxravioWaterWayHeight);
                                break;
                            // Only 北側 and 東側 are accepted, and a record on any other side throws.
                            // In XIxravio mode, MakeWaterWayLayer folds every click onto these two
                            // sides.
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                    if (rcd.HasIxravioSewage)
                    {
                        // A group with two sewage records is a sewage crossing. Its sewage edge is
                        // set to 未設定 instead of being derived from heights.
                        if (grp.IxravioIsSewageCross)
                        {
                            rcd.IxravioDownStreamEdgeSewage = MeshBase.WaterWatDirectioin.未設定;
                        }
                        else
                        {
                            switch (rcd.WaterWayPosition)
                            {
                                case MeshBase.MeshDirection.北側:
                                    // Sewage uses the same neighbour comparison. With isSewage
                                    // true, GetDirectionHeight reads IxravioSewageHeight from
                                    // records that carry sewage.
                                    double northSideHeihgt = GetDirectionHeight(MeshBase.MeshDirection.北側, selectedSideGrp, true);
                                    double southSideHeight = GetDirectionHeight(MeshBase.MeshDirection.南側, selectedSideGrp, true);
                                    rcd.IxravioDownStreamEdgeSewage = GetLineDownStream(southSideHeight, northSideHeihgt, rcd.IxravioSewageHeight);
                                    break;
                                case MeshBase.MeshDirection.東側:
                                    double eastSideHeihgt = GetDirectionHeight(MeshBase.MeshDirection.東側, selectedSideGrp, true);
                                    double westSideHeight = GetDirectionHeight(MeshBase.MeshDirection.西側, selectedSideGrp, true);
                                    rcd.IxravioDownStreamEdgeSewage = GetLineDownStream(westSideHeight, eastSideHeihgt, rcd.IxravioSewageHeight);
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        }
                    }
                }
            }
        }
        
        private FeatureDataTable DrawIxravioWaterWay()
        {
            // Rows are created from the shared table under a lock but collected in a
            // ConcurrentBag. They are added to the table only after both parallel loops finish. A
            // ConcurrentBag keeps no order, so the order of features in the result can differ from
            // one call to the next.
            var fdRowList = new ConcurrentBag<FeatureDataRow>();
            var fdt = new FeatureDataTable();
            // The colour column holds one ARGB integer per row, taken either from a fixed Color or
            // from GetPaintColor.
            fdt.Columns.Add("IxravioWtrWayDrawColor", typeof(int));

            int grpCount = _editMgr.WaterWayData.WaterWayGroup.Count;

            MeshDataTable meshTbl = _editMgr.MeshMapData;
            WaterWayDataTable wtrWayTbl = _editMgr.WaterWayData;

            // Downstream edges are refreshed first so the arrows drawn below follow the current
            // heights. Each iteration writes only the edge fields of its own group's records, and
            // reads neighbour heights that this pass never writes. CreateWaterWayView calls this
            // method only in the XIxravio case.
            if (_editMgr.EngineClass == AnalyzeEngine.XIxravio)
            {
                WaterWayDataTable wwTbl = _editMgr.WaterWayData;
                Parallel.ForEach(_editMgr.WaterWayData.WaterWayGroup, grp=>
                {
                    MeshRecord selectedMesh = Utils.GetMeshRecord(meshTbl, grp.MeshNumber);

                    List<MeshRecord> selectedSideMesh = Utils.GetSideMeshWithMeshDirection(meshTbl, selectedMesh);

                    List<WaterWayDataGroup> selectedSideGrp = Utils.GetSideWaterWayWithMeshDirection(wwTbl, selectedSideMesh);
                    
                    foreach (WaterWayDataRecord rcd in grp.WaterWayRecords)
                        {
                            if (rcd.HasIxravioWaterWay)
                            {
                                switch (rcd.WaterWayPosition)
                                {
                                    case MeshBase.MeshDirection.北側:
                                        // 流下方向（上側高低差とセル中央差 大きければ下側比較）
                                        double northSideHeihgt = GetDirectionHeight(MeshBase.MeshDirection.北側, selectedSideGrp, false);
                                        double southSideHeight = GetDirectionHeight(MeshBase.MeshDirection.南側, selectedSideGrp, false);
                                        rcd.IxravioDownStreamEdgeWaterWay = GetLineDownStream(southSideHeight, northSideHeihgt, rcd.IxravioWaterWayHeight);
                                        break;
                                    case MeshBase.MeshDirection.東側:
                                        double eastSideHeihgt = GetDirectionHeight(MeshBase.MeshDirection.東側, selectedSideGrp, false);
                                        double westSideHeight = GetDirectionHeight(MeshBase.MeshDirection.西側, selectedSideGrp, false);
                                        rcd.IxravioDownStreamEdgeWaterWay = GetLineDownStream(westSideHeight, eastSideHeihgt, rcd.IxravioWaterWayHeight);
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }
                            }
                            if (rcd.HasIxravioSewage)
                            {
                                if (grp.IxravioIsSewageCross)
                                {
                                    rcd.IxravioDownStreamEdgeSewage = MeshBase.WaterWatDirectioin.未設定;
                                }
                                else
                                {
                                    switch (rcd.WaterWayPosition)
                                    {
                                        case MeshBase.MeshDirection.北側:
                                            double northSideHeihgt = GetDirectionHeight(MeshBase.MeshDirection.北側, selectedSideGrp, true);
                                            double southSideHeight = GetDirectionHeight(MeshBase.MeshDirection.南側, selectedSideGrp, true);
                                            rcd.IxravioDownStreamEdgeSewage = GetLineDownStream(southSideHeight, northSideHeihgt, rcd.IxravioSewageHeight);
                                            break;
                                        case MeshBase.MeshDirection.東側:
                                            double eastSideHeihgt = GetDirectionHeight(MeshBase.MeshDirection.東側, selectedSideGrp, true);
                                            double westSideHeight = GetDirectionHeight(MeshBase.MeshDirection.西側, selectedSideGrp, true);
                                            rcd.IxravioDownStreamEdgeSewage = GetLineDownStream(westSideHeight, eastSideHeihgt, rcd.IxravioSewageHeight);
                                            break;
                                        default:
                                            throw new ArgumentOutOfRangeException();
                                    }
                                }
                            }
                        }
                });
            }

            // Sorting by position puts the lowest-valued record at index 0, and the cross geometry
            // below is drawn from that record. All groups are sorted here, before the parallel
            // loop, because each iteration also reads its neighbours' lists.
            foreach (WaterWayDataGroup sortGrp in wtrWayTbl.WaterWayGroup)
            {
                sortGrp.WaterWayRecords.Sort((src, desc) => (int)src.WaterWayPosition - (int)desc.WaterWayPosition);
            }

            // Second parallel pass, one iteration per group index, each adding rows for its own
            // cell only. Colours used: Coral for a sluice start cell, Crimson for each cut
            // section, and GetPaintColor for the lines themselves.
            Parallel.For(0, grpCount,
                         (i) =>
                         {
                             WaterWayDataGroup grp = wtrWayTbl.WaterWayGroup[i];
                             int cnt = grp.WaterWayRecords.Count;
                             FeatureDataRow row;
                             Geometry newGeometry;
                             Geometry newSewageGeometry = null;
                             // Starts empty for each group. Only the cross branch of
                             // GetWaterWayGeometryIxravio reads its entries; the stand-alone
                             // branch just counts them.
                             var canMoveList = new List<bool>();

                             var highWayRec = new List<WaterWayDataRecord>();
                             var sewageRec = new List<WaterWayDataRecord>();


                             int waterWayCnt = grp.WaterWayRecords.Count(t => t.HasIxravioWaterWay);
                             int sewageCnt = grp.WaterWayRecords.Count(t => t.HasIxravioSewage);
                             highWayRec.AddRange(grp.WaterWayRecords.Where(t => t.HasIxravioWaterWay));
                             sewageRec.AddRange(grp.WaterWayRecords.Where(t => t.HasIxravioSewage));

                             // 水路と下水の両方が接続している場合
                             if (sewageCnt == 2 || waterWayCnt == 2)
                             {
                                 // The counts fall back to 0 when a cut dictionary is null, so the
                                 // band loops below are skipped instead of enumerating null.
                                 int sewageOKDirection = grp.IxravioCutDirectionOfSewage == null
                                                              ? 0
                                                              : grp.IxravioCutDirectionOfSewage.Count;
                                 int waterWayOKDirection = grp.IxravioCutDirectionOfWaterWay == null
                                                               ? 0
                                                               : grp.IxravioCutDirectionOfWaterWay.Count;
                                 // A sluice start cell gets a Coral band along the edge given by
                                 // its sluice direction, 15 percent of the cell deep.
                                 if (grp.IxravioIsSulice)// 通水開始セル
                                 {
                                     Polygon suliceA = CreateSulicePolygon(grp, grp.IxravioSulice.SuliceDirection);
                                     lock (fdt)
                                     {
                                         row = fdt.NewRow();
                                     }
                                     row["IxravioWtrWayDrawColor"] = Color.Coral.ToArgb();
                                     row.Geometry = suliceA;
                                     fdRowList.Add(row);
                                 }
                                 if (waterWayOKDirection > 0)// 通水断面
                                 {
                                     // Each cut-section value is converted to the Ixravio
                                     // direction type and drawn as a Crimson band on that edge.
                                     foreach (MeshBase.MeshDirection southDirection in grp.IxravioCutDirectionOfWaterWay.Values)
                                     {
                                         Polygon suliceA = CreateSulicePolygon(grp, southDirection.ConvertToIxravioDirection());
                                         lock (fdt)
                                         {
                                             row = fdt.NewRow();
                                         }
                                         row["IxravioWtrWayDrawColor"] = Color.Crimson.ToArgb();
                                         row.Geometry = suliceA;
                                         fdRowList.Add(row);
                                     }
                                 }
                                 if (sewageOKDirection > 0)// 通水断面
                                 {
                                     foreach (MeshBase.MeshDirection southDirection in grp.IxravioCutDirectionOfSewage.Values)
                                     {
                                         Polygon suliceA = CreateSulicePolygon(grp, southDirection.ConvertToIxravioDirection());
                                         lock (fdt)
                                         {
                                             row = fdt.NewRow();
                                         }
                                         row["IxravioWtrWayDrawColor"] = Color.Crimson.ToArgb();
                                         row.Geometry = suliceA;
                                         fdRowList.Add(row);
                                     }
                                 }
                                 // Two sewage records make a sewage cross. The flags come from the
                                 // neighbours, then each side that holds a sewage cut is forced
                                 // false, using the direction's enum value minus one as the index.
                                 // Example: a cut mapping to index 1 clears the right flag, so the
                                 // right arm is drawn only if the left flag (index 3) is also
                                 // false.
                                 if (sewageCnt == 2)
                                 {
                                     lock (fdt)
                                     {
                                         row = fdt.NewRow();
                                     }
                                     CreateDirectionInfo(grp, true, canMoveList);

                                     if (grp.IxravioCutDirectionOfSewage.Count > 0)
                                     {
                                         grp.IxravioCutDirectionOfSewage.Values.ToList().ForEach(t => canMoveList[Convert.ToInt32(t) - 1] = false);
                                     }

                                     // The cross is drawn from the first record, which the earlier
                                     // sort made the lowest-valued position. GetPaintColor chooses
                                     // the entered or not-entered sewage colour.
                                     newGeometry = GetWaterWayGeometryIxravio(grp.WaterWayRecords[0], true, true, false, canMoveList);
                                     row["IxravioWtrWayDrawColor"] = GetPaintColor(grp, true);
                                     row.Geometry = newGeometry;
                                     fdRowList.Add(row);
                                 }
                                 if (waterWayCnt == 2)
                                 {
                                     lock (fdt)
                                     {
                                         row = fdt.NewRow();
                                     }
                                     // The same list is refilled for the waterway cross.
                                     // CreateDirectionInfo clears it first, so the sewage flags
                                     // from the step above do not carry over.
                                     CreateDirectionInfo(grp, false, canMoveList);

                                     if (grp.IxravioCutDirectionOfWaterWay.Count > 0)
                                     {
                                         grp.IxravioCutDirectionOfWaterWay.Values.ToList().ForEach(t => canMoveList[Convert.ToInt32(t) - 1] = false);
                                     }

                                     newGeometry = GetWaterWayGeometryIxravio(grp.WaterWayRecords[0], true, false, false, canMoveList);
                                     row["IxravioWtrWayDrawColor"] = Color.Blue.ToArgb();
                                     row["IxravioWtrWayDrawColor"] = GetPaintColor(grp, false);
                                     row.Geometry = newGeometry;
                                     fdRowList.Add(row);
                                 }
                                 // A kind with a single record, next to a cross of the other kind,
                                 // is drawn as a stand-alone arrow. With two records of each kind,
                                 // neither count is 1, so only the two crosses and their bands are
                                 // drawn.
                                 if (highWayRec.Count == 1)
                                 {
                                     lock (fdt)
                                     {
                                         row = fdt.NewRow();
                                     }
                                     newSewageGeometry = GetWaterWayGeometryIxravio(highWayRec[0], false, false, false, canMoveList);
                                     row["IxravioWtrWayDrawColor"] = GetPaintColor(grp, false);
                                     row.Geometry = newSewageGeometry;
                                     fdRowList.Add(row);
                                 }
                                 if (sewageRec.Count == 1)
                                 {
                                     lock (fdt)
                                     {
                                         row = fdt.NewRow();
                                     }
                                     newGeometry = GetWaterWayGeometryIxravio(sewageRec[0], false, true, false, canMoveList);
                                     row["IxravioWtrWayDrawColor"] = GetPaintColor(grp, true);
                                     row.Geometry = newGeometry;
                                     fdRowList.Add(row);
                                 }
                             }
                             else
                             {
                                 // No crossing: each record yields up to two shapes, one for each
                                 // kind of line it carries. The sluice and cut-section bands are
                                 // added inside this record loop, so a group with two records gets
                                 // each band once per record.
                                 for (int recIndex = 0; recIndex < cnt; recIndex++)
                                 {
                                     WaterWayDataRecord rec = grp.WaterWayRecords[recIndex];
                                     // 分割表示されているか確認
                                     int sewageOKDirection = 0;
                                     int waterWayOKDirection = 0;
                                     if (grp.IxravioCutDirectionOfSewage != null)
                                     {
                                         sewageOKDirection = grp.IxravioCutDirectionOfSewage.Count;
                                     }
                                     if (grp.IxravioCutDirectionOfWaterWay != null)
                                     {
                                         waterWayOKDirection = grp.IxravioCutDirectionOfWaterWay.Count;
                                     }

                                     switch (_editMgr.EngineClass)
                                     {
                                         case AnalyzeEngine.Obnodor2:
                                             newGeometry = GetWaterWayGeometryObnodor(rec);
                                             break;
                                         case AnalyzeEngine.XIxravio:
                                             if (grp.IxravioIsSulice)// 通水開始セル
                                             {
                                                 Polygon suliceA = CreateSulicePolygon(grp, grp.IxravioSulice.SuliceDirection);
                                                 lock (fdt)
                                                 {
                                                     row = fdt.NewRow();
                                                 }
                                                 row["IxravioWtrWayDrawColor"] = Color.Coral.ToArgb();
                                                 row.Geometry = suliceA;
                                                 fdRowList.Add(row);
                                             }
                                             if (sewageOKDirection > 0)// 通水断面
                                             {
                                                 foreach (MeshBase.MeshDirection southDirection in grp.IxravioCutDirectionOfSewage.Values)
                                                 {
                                                     Polygon suliceA = CreateSulicePolygon(grp, southDirection.ConvertToIxravioDirection());
                                                     lock (fdt)
                                                     {
                                                         row = fdt.NewRow();
                                                     }
                                                     row["IxravioWtrWayDrawColor"] = Color.Crimson.ToArgb();
                                                     row.Geometry = suliceA;
                                                     fdRowList.Add(row);
                                                 }
                                             }
                                             if (waterWayOKDirection > 0)// 通水断面
                                             {
                                                 foreach (MeshBase.MeshDirection southDirection in grp.IxravioCutDirectionOfWaterWay.Values)
                                                 {
                                                     Polygon suliceA = CreateSulicePolygon(grp, southDirection.ConvertToIxravioDirection());
                                                     lock (fdt)
                                                     {
                                                         row = fdt.NewRow();
                                                     }
                                                     row["IxravioWtrWayDrawColor"] = Color.Crimson.ToArgb();
                                                     row.Geometry = suliceA;
                                                     fdRowList.Add(row);
                                                 }
                                             }
                                             // A record can carry both kinds, and each kind gets
                                             // its own stand-alone arrow. With isSelected false,
                                             // the sewage arrow is 0.65 times allowWidth wide,
                                             // against 1.1 times for the waterway arrow.
                                             if (rec.HasIxravioSewage)
                                             {
                                                 newSewageGeometry = GetWaterWayGeometryIxravio(rec, false, true, false, canMoveList);
                                             }
                                             else
                                             {
                                                 newSewageGeometry = null;
                                             }
                                             if (rec.HasIxravioWaterWay)
                                             {
                                                 newGeometry = GetWaterWayGeometryIxravio(rec, false, false, false, canMoveList);
                                             }
                                             else
                                             {
                                                 newGeometry = null;
                                             }
                                             break;
                                         default:
                                             throw new ArgumentOutOfRangeException();
                                     }
                                     // A geometry is set above only when the record has that kind,
                                     // so these checks add one row per kind that was actually
                                     // drawn.
                                     if (rec.HasIxravioWaterWay && newGeometry != null)
                                     {
                                         lock (fdt)
                                         {
                                             row = fdt.NewRow();
                                         }
                                         row["IxravioWtrWayDrawColor"] = GetPaintColor(grp, false);
                                         row.Geometry = newGeometry;
                                         fdRowList.Add(row);
                                     }
                                     if (rec.HasIxravioSewage && newSewageGeometry != null)
                                     {
                                         lock (fdt)
                                         {
                                             row = fdt.NewRow();
                                         }
                                         row["IxravioWtrWayDrawColor"] = GetPaintColor(grp, true);
                                         row.Geometry = newSewageGeometry;
                                         fdRowList.Add(row);
                                     }
                                 }
                             }
                         }
                );

            // Rows are added on the calling thread after all parallel work is done, so AddRow
            // never runs concurrently.
            foreach (FeatureDataRow fdRow in fdRowList)
            {
                fdt.AddRow(fdRow);
            }
            return fdt;
        }

        /// <summary>
        /// 方向の絶対高さ取得
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="sideLine"></param>
        /// <param name="isSewage"></param>
        /// <returns></returns>
        private double GetDirectionHeight(MeshBase.MeshDirection direction, List<WaterWayDataGroup> sideLine, bool isSewage)
        {
            // Returns the height of the matching line in the neighbour on the given side. It
            // returns Double.MinValue when there is no neighbour group or no matching record, and
            // GetLineDownStream treats that value as no neighbour.
            MeshBase.MeshDirection compareDirectipon;
            double height = Double.MinValue;

            // sideLine is read by enum value minus one. The list must therefore hold one slot per
            // direction, in enum order, with null where there is no neighbour.
            int listIndex = (int)direction - 1;
            WaterWayDataGroup target = sideLine[listIndex];

            //方向
            switch (direction)
            {
                // North and south neighbours are compared through their 北側 line, and east and west
                // neighbours through their 東側 line. These are the only two sides an XIxravio line
                // can lie on.
                case MeshBase.MeshDirection.北側:
                case MeshBase.MeshDirection.南側:
                    compareDirectipon = MeshBase.MeshDirection.北側;
                    break;
                case MeshBase.MeshDirection.東側:
                case MeshBase.MeshDirection.西側:
                    compareDirectipon = MeshBase.MeshDirection.東側;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("direction");
            }

            if (target != null) // 実際に上下左右に水路がある場合
            {

                // A neighbour that is a sewage crossing is read from its 北側 line whatever the
                // direction asked for. For waterways, the same holds for a neighbour with two
                // waterway lines.
                if (target.IxravioIsSewageCross || (!isSewage && target.WaterWayRecords.Count(t => t.HasIxravioWaterWay) == 2))// 両方設定されている場合は南側の出力方向は必ず北側
                {
                    compareDirectipon = MeshBase.MeshDirection.北側;
                }

                // Only the first matching record is used, because the loop breaks after one pass.
                List<WaterWayDataRecord> waterWayRec = target.WaterWayRecords.Where(t => t.WaterWayPosition == compareDirectipon && (isSewage ? t.HasIxravioSewage : t.HasIxravioWaterWay)).ToList();

                foreach (WaterWayDataRecord recRef in waterWayRec)
                {
                    if (isSewage)
                    {
                        height = recRef.IxravioSewageHeight;
                        break;
                    }
                    height = recRef.IxravioWaterWayHeight;
                    break;
                }
            }
            return height;
        }
        /// <summary>
        /// compare1 and compare2 are neighbour heights, where Double.MinValue means the neighbour
        /// is absent, and both absent gives 未設定. Otherwise compare1 is tested first, and compare2
        /// overwrites the result if present. So when the second neighbour exists, it always
        /// decides.
        /// </summary>
        private MeshBase.WaterWatDirectioin GetLineDownStream(double compare1, double compare2, double height)
        {
            // 同じとき
            MeshBase.WaterWatDirectioin direction = MeshBase.WaterWatDirectioin.未設定;
            if (Math.Abs(compare1 - Double.MinValue) < Double.Epsilon && Math.Abs(compare2 - Double.MinValue) < Double.Epsilon)
            {
                direction = MeshBase.WaterWatDirectioin.未設定;
            }
            else
            {
                // 北方向か左側
                if (!(Math.Abs(compare1 - Double.MinValue) < Double.Epsilon))
                {
                    // Equality uses the height rounded to three decimals. Height 3.0004 rounds to
                    // 3.0, so against a neighbour of exactly 3.0 the edge becomes 未設定. Height
                    // 3.0006 rounds to 3.001, is not equal, and falls through to the >= test,
                    // giving I端.
                    if (Math.Abs(Math.Round(height, 3) - compare1) < Double.Epsilon)
                    {
                        direction = MeshBase.WaterWatDirectioin.未設定;
                    } 
                    else if (height >= compare1)
                    {
                        // An own height at or above the first neighbour gives I端, and a height
                        // below it gives J端.
                        direction = MeshBase.WaterWatDirectioin.I端;
                    }
                    else
                    {
                        direction = MeshBase.WaterWatDirectioin.J端;
                    }
                }
                // 南方向か右側
                if (!(Math.Abs(compare2 - Double.MinValue) < Double.Epsilon))
                {
                    if (Math.Abs(Math.Round(height, 3) - compare2) < Double.Epsilon)
                    {
                        direction = MeshBase.WaterWatDirectioin.未設定;
                    } 
                    else if (height > compare2)
                    {
                        // The second neighbour reverses the mapping: strictly above it gives J端,
                        // at or below it gives I端. Example: height 2.0, compare1 1.0, compare2
                        // 3.0. The first test gives I端, then 2.0 > 3.0 fails, so the result is
                        // still I端.
                        direction = MeshBase.WaterWatDirectioin.J端;
                    }
                    else
                    {
                        direction = MeshBase.WaterWatDirectioin.I端;
                    }
                }
            }
            return direction;
        }

        /// <summary>
        /// Returns null when the group's mesh is not found. Otherwise the band is built inside the
        /// mesh's world bounding box.
        /// </summary>
        private Polygon CreateSulicePolygon(WaterWayDataGroup grp, MeshBase.IxravioMeshDirection direction)
        {
            List<Point> sulice = new List<Point>();
            MeshRecord mesh;
            _editMgr.MeshMapData.GetMeshRecord(grp.MeshNumber, out mesh);
            if (mesh == null) return null;
            BoundingBox meshBB = new BoundingBox(mesh.MapWorldBottomLeft, mesh.MapWorldTopRight);
            sulice = CreateSulicePoints(direction, meshBB);
            // The four corners are passed to LinearRing as they are, without repeating the first
            // point at the end.
            var ring = new LinearRing(sulice);
            return new Polygon(ring);
        }
        /// <summary>
        /// Builds a band along one edge of the box, 15 percent of the height deep for north and
        /// south and 15 percent of the width for east and west. Example: a box from y 0 to y 100
        /// gives a north band between y 100 and y 85.
        /// </summary>
        private List<Point> CreateSulicePoints(MeshBase.IxravioMeshDirection direction, BoundingBox displayRect)
        {
            List<Point> suliceList = new List<Point>();
            switch (direction)
            {
                case MeshBase.IxravioMeshDirection.北側:
                    suliceList.Add(new Point(displayRect.TopLeft.X, displayRect.TopLeft.Y));
                    suliceList.Add(new Point(displayRect.TopRight.X, displayRect.TopRight.Y));
                    suliceList.Add(new Point(displayRect.TopRight.X, displayRect.TopRight.Y - displayRect.Height * 0.15));
                    suliceList.Add(new Point(displayRect.TopLeft.X, displayRect.TopLeft.Y - displayRect.Height * 0.15));
                    break;
                case MeshBase.IxravioMeshDirection.東側:
                    suliceList.Add(new Point(displayRect.TopRight.X, displayRect.TopRight.Y));
                    suliceList.Add(new Point(displayRect.BottomRight.X, displayRect.BottomRight.Y));
                    suliceList.Add(new Point(displayRect.BottomRight.X - displayRect.Width * 0.15, displayRect.BottomRight.Y));
                    suliceList.Add(new Point(displayRect.TopRight.X - displayRect.Width * 0.15, displayRect.TopRight.Y));
                    break;
                case MeshBase.IxravioMeshDirection.南側:
                    suliceList.Add(new Point(displayRect.BottomLeft.X, displayRect.BottomLeft.Y));
                    suliceList.Add(new Point(displayRect.BottomRight.X, displayRect.BottomRight.Y));
                    suliceList.Add(new Point(displayRect.BottomRight.X, displayRect.BottomRight.Y + displayRect.Height * 0.15));
                    suliceList.Add(new Point(displayRect.BottomLeft.X, displayRect.BottomLeft.Y + displayRect.Height * 0.15));
                    break;
                case MeshBase.IxravioMeshDirection.西側:
                    suliceList.Add(new Point(displayRect.TopLeft.X, displayRect.TopLeft.Y));
                    suliceList.Add(new Point(displayRect.BottomLeft.X, displayRect.BottomLeft.Y));
                    suliceList.Add(new Point(displayRect.BottomLeft.X + displayRect.Width * 0.15, displayRect.BottomLeft.Y));
                    suliceList.Add(new Point(displayRect.TopLeft.X + displayRect.Width * 0.15, displayRect.TopLeft.Y));
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return suliceList;
        }
        /// <summary>
        /// isCross chooses a closed cross outline around the cell; otherwise CreateStandAloneLine
        /// builds a single arrow or bar. moveCnt counts the true flags: 2 or 3 draws only the
        /// allowed arms, 0, 1 or 4 draws all four arms, and any other count throws
        /// ArgumentException.
        /// </summary>
        private Geometry GetWaterWayGeometryIxravio(WaterWayDataRecord waterWayRecord, bool isCross, bool isSewage, bool isSelected, List<bool> canMoveList)
        {
            PointD[] lineList = new PointD[0];
            MeshDivision div = _editMgr.MeshDivInfo;
            int moveCnt = canMoveList.Count(item=>item);

            if (isCross)
            {
                var crossLine = new List<PointD>();
                // Half the division size, used to size and offset the cross. Example with
                // DivisionWidth 10: hDistace is 5 and hOwari 4.35, with hStart 2.0 for sewage and
                // -2.0 for waterway. Sewage and waterway crosses in one cell are therefore shifted
                // in opposite directions.
                var hDistace = div.DivisionWidth / 2;
                var vDistace = div.DivisionHeight / 2;

                double vOwari;
                double hOwari;
                double vStart;
                double hStart;
                if (isSewage)// 下水
                {
                    vOwari = vDistace * 0.87;
                    hOwari = hDistace * 0.87;
                    vStart = -(vDistace * 0.4);
                    hStart =  hDistace * 0.4;
                }
                else//水路
                {
                    vOwari = vDistace * 0.87;
                    hOwari = hDistace * 0.87;
                    vStart =  vDistace * 0.4;
                    hStart = -(hDistace * 0.4);
                }

                MeshRecord mesh;
                // The outline is built from the mesh of the record's parent group, not from the
                // record's own draw rectangle.
                _editMgr.MeshMapData.GetMeshRecord(waterWayRecord.ParentRefer.MeshNumber, out mesh);
                switch (moveCnt)
                {
                    case 2:
                    case 3:  // 上側
                        // An arm is drawn when its flag is true, or when neither it nor the
                        // opposite side connects. Example: flags [true, false, false, true] give
                        // moveCnt 2. Top is drawn; right is not, because left is true; bottom is
                        // not, because top is true; left is drawn.
                        if (canMoveList[0] || (!canMoveList[0] && !canMoveList[2])) // 上側に進むことが出来る場合
                        {
                            crossLine.Add(new PointD(mesh.MapWorldTopLeft.X + hOwari + hStart, mesh.MapWorldTopLeft.Y));
                            crossLine.Add(new PointD(mesh.MapWorldTopRight.X - hOwari + hStart, mesh.MapWorldTopRight.Y));
                        }
                        // Corner points without a condition are always added, so a skipped arm
                        // leaves a straight inner edge between the neighbouring corners.
                        crossLine.Add(new PointD(mesh.MapWorldTopRight.X - hOwari + hStart, mesh.MapWorldTopRight.Y - vOwari + vStart));
                        // 右側
                        if (canMoveList[1] || (!canMoveList[1] && !canMoveList[3]))
                        {
                            crossLine.Add(new PointD(mesh.MapWorldTopRight.X, mesh.MapWorldTopRight.Y - vOwari + vStart));
                            crossLine.Add(new PointD(mesh.MapWorldTopRight.X, mesh.MapWorldBottomRight.Y + vOwari + vStart));
                        }
                        crossLine.Add(new PointD(mesh.MapWorldTopRight.X - hOwari + hStart, mesh.MapWorldBottomRight.Y + vOwari + vStart));
                        // 下側
                        if (canMoveList[2] || (!canMoveList[0] && !canMoveList[2]))
                        {
                            crossLine.Add(new PointD(mesh.MapWorldTopRight.X - hOwari + hStart, mesh.MapWorldBottomRight.Y));
                            crossLine.Add(new PointD(mesh.MapWorldBottomLeft.X + hOwari + hStart, mesh.MapWorldBottomLeft.Y));
                        }
                        crossLine.Add(new PointD(mesh.MapWorldBottomLeft.X + hOwari + hStart, mesh.MapWorldBottomLeft.Y + vOwari + vStart));
                        // 左側
                        if (canMoveList[3] || (!canMoveList[3] && !canMoveList[1]))
                        {
                            crossLine.Add(new PointD(mesh.MapWorldBottomLeft.X, mesh.MapWorldBottomLeft.Y + vOwari + vStart));
                            crossLine.Add(new PointD(mesh.MapWorldTopLeft.X, mesh.MapWorldTopLeft.Y - vOwari + vStart));
                        }
                        crossLine.Add(new PointD(mesh.MapWorldTopLeft.X + hOwari + hStart, mesh.MapWorldTopLeft.Y - vOwari + vStart));
                        lineList = crossLine.ToArray();
                        break;
                    // With 0, 1 or 4 connections, the full cross is drawn and the individual flags
                    // are not consulted.
                    case 0:
                    case 1:
                    case 4:
                        // 上側
                        crossLine.Add(new PointD(mesh.MapWorldTopLeft.X + hOwari + hStart, mesh.MapWorldTopLeft.Y));
                        crossLine.Add(new PointD(mesh.MapWorldTopRight.X - hOwari + hStart, mesh.MapWorldTopRight.Y));
                        crossLine.Add(new PointD(mesh.MapWorldTopRight.X - hOwari + hStart, mesh.MapWorldTopRight.Y - vOwari + vStart));
                        // 右側
                        crossLine.Add(new PointD(mesh.MapWorldTopRight.X, mesh.MapWorldTopRight.Y - vOwari + vStart));
                        crossLine.Add(new PointD(mesh.MapWorldTopRight.X, mesh.MapWorldBottomRight.Y + vOwari + vStart));
                        crossLine.Add(new PointD(mesh.MapWorldTopRight.X - hOwari + hStart, mesh.MapWorldBottomRight.Y + vOwari + vStart));
                        // 下側
                        crossLine.Add(new PointD(mesh.MapWorldTopRight.X - hOwari + hStart, mesh.MapWorldBottomRight.Y));
                        crossLine.Add(new PointD(mesh.MapWorldBottomLeft.X + hOwari + hStart, mesh.MapWorldBottomLeft.Y));
                        crossLine.Add(new PointD(mesh.MapWorldBottomLeft.X + hOwari + hStart, mesh.MapWorldBottomLeft.Y + vOwari + vStart));
                        // 左側
                        crossLine.Add(new PointD(mesh.MapWorldBottomLeft.X, mesh.MapWorldBottomLeft.Y + vOwari + vStart));
                        crossLine.Add(new PointD(mesh.MapWorldTopLeft.X, mesh.MapWorldTopLeft.Y - vOwari + vStart));
                        crossLine.Add(new PointD(mesh.MapWorldTopLeft.X + hOwari + hStart, mesh.MapWorldTopLeft.Y - vOwari + vStart));
                        lineList = crossLine.ToArray();
                        break;
                    default:
                        throw new ArgumentException("規定値以外");
                }
            }
            else //一方向分割
            {
                // The stand-alone path does not read canMoveList.
                lineList = CreateStandAloneLine(waterWayRecord, isSewage, isSelected);
            }

            // The points are copied into a ring without adding a closing point here, and the
            // result is a Polygon even for the bar shape.
            var ring = new LinearRing();
            foreach (var pd in lineList)
            {
                ring.Vertices.Add(new Point(pd.X, pd.Y));
            }
            return new Polygon(ring);
        }
        
        /// <summary>
        /// Builds the point list for one line. It gives an arrow pointing downstream when the
        /// stored edge for the chosen kind is I端 or J端. It gives a bar without a head, via
        /// GetPolyLineGraphicsPath, when the edge is 未設定.
        /// </summary>
        private PointD[] CreateStandAloneLine(WaterWayDataRecord waterWayRecord, bool isSewage, bool isSelected)
        {
            MeshDivision div = _editMgr.MeshDivInfo;
            PointD start = new PointD(), end = new PointD();
            double allowWidth = 0;
            double arrowAllowHeighit = 0;
            double arrowAllowWidth = 0;
            MeshBase.WaterWatDirectioin downStream;
            if (isSewage)
            {
                downStream = waterWayRecord.IxravioDownStreamEdgeSewage;
            }
            else
            {
                downStream = waterWayRecord.IxravioDownStreamEdgeWaterWay;
            }

            double drawArrowWidth;
            // Both operands are plain bools, so & gives the same result as &&. An unselected
            // sewage line is drawn at 0.65 of allowWidth; a selected one and every waterway use
            // the wider setting.
            if(!isSelected & isSewage)// 下水かつ、選択水路でないとき
            {
                drawArrowWidth = 0.65;
            }
            else
            {
                drawArrowWidth = 1;
            }

            // 点列の向きから中心位置座標を計算
            switch (waterWayRecord.WaterWayPosition)
            {

                case MeshBase.MeshDirection.北側:
                case MeshBase.MeshDirection.南側:
                    // Sizes come from the record's draw rectangle. Example: a rectangle 2 tall and
                    // 4.6 wide gives allowWidth 2.7, arrowAllowWidth 2.0 and arrowAllowHeighit
                    // 1.08.
                    allowWidth = (Math.Abs(waterWayRecord.WaterWayDrawRect.Top - waterWayRecord.WaterWayDrawRect.Bottom) * 1.35);
                    arrowAllowWidth = (Math.Abs(waterWayRecord.WaterWayDrawRect.Right - waterWayRecord.WaterWayDrawRect.Left) / 2.3);
                    arrowAllowHeighit = allowWidth / 2.5;
                    double drawX;
                    if (isSewage)
                    {
                        // Sewage and waterway on the same side become parallel vertical lines, at
                        // 0.7 and 0.3 of the division width from the rectangle's left edge.
                        drawX = waterWayRecord.WaterWayDrawRect.Left + div.DivisionWidth * 0.7;
                    }
                    else
                    {
                        drawX = waterWayRecord.WaterWayDrawRect.Left + div.DivisionWidth * 0.3;
                    }
                    double drawY = waterWayRecord.WaterWayDrawRect.Top - div.DivisionHeight * 0.05;

                    PointD lineEnd = new PointD(drawX, drawY);
                    // The line runs 0.9 division heights downward from a point 0.05 below the top.
                    // I端 or 未設定 runs from the lower point to the upper one, and J端 runs from the
                    // upper point to the lower one.
                    PointD lineStart = new PointD(drawX, drawY - div.DivisionHeight * 0.9);
                    if (downStream == MeshBase.WaterWatDirectioin.I端 || downStream == MeshBase.WaterWatDirectioin.未設定)
                    {
                        start = lineStart;
                        end = lineEnd;
                    }
                    else if (downStream == MeshBase.WaterWatDirectioin.J端)
                    {
                        start = lineEnd;
                        end = lineStart;
                    }
                    break;
                case MeshBase.MeshDirection.東側:
                case MeshBase.MeshDirection.西側:
                    allowWidth = (Math.Abs(waterWayRecord.WaterWayDrawRect.Right - waterWayRecord.WaterWayDrawRect.Left) * 1.35);
                    arrowAllowWidth = (Math.Abs(waterWayRecord.WaterWayDrawRect.Top - waterWayRecord.WaterWayDrawRect.Bottom) / 2.3);
                    arrowAllowHeighit = allowWidth / 2.5;
                    if (isSewage)
                    {
                        // East-west lines are horizontal and offset down from the top by 0.7 or
                        // 0.3 of DivisionWidth. They span from 0.7 widths left of the rectangle to
                        // 0.05 widths inside its right edge, and use the same start and end rule
                        // as above.
                        drawY = waterWayRecord.WaterWayDrawRect.Top - div.DivisionWidth * 0.7;
                    }
                    else
                    {
                        drawY = waterWayRecord.WaterWayDrawRect.Top - div.DivisionWidth * 0.3;
                    }
                    drawX = waterWayRecord.WaterWayDrawRect.Left - div.DivisionWidth * 0.7;
                    var  endX = waterWayRecord.WaterWayDrawRect.Right - div.DivisionWidth * 0.05;

                    lineEnd = new PointD(endX, drawY); //右側
                    lineStart = new PointD(drawX, drawY);
                    if (downStream == MeshBase.WaterWatDirectioin.I端 || downStream == MeshBase.WaterWatDirectioin.未設定)
                    {
                        start = lineStart;
                        end = lineEnd;
                    }
                    else if (downStream == MeshBase.WaterWatDirectioin.J端)
                    {
                        start = lineEnd;
                        end = lineStart;
                    }
                    break;
                // For なし, start and end stay at default PointD values and all three sizes stay 0.
                case MeshBase.MeshDirection.なし:
                    break;
            }

            // An unset edge produces a bar without an arrowhead. arrowAllowHeighit becomes the bar
            // width (1.08 in the example above), and arrowAllowWidth is the minimum length.
            if (downStream == MeshBase.WaterWatDirectioin.未設定)// 下水又は水路のダウンストリーム未設定場合
            {
                if (isSewage)// 下水の場合
                {
                    return GetPolyLineGraphicsPath(start, end, arrowAllowHeighit, allowWidth * drawArrowWidth, arrowAllowWidth);
                }
                return GetPolyLineGraphicsPath(start, end, arrowAllowHeighit, allowWidth * 1.1, arrowAllowWidth);
            }
            if (isSewage)// 下水の場合
            {
                return RenvoZa.Drawing.GraphicsPathTools.GetArrowGraphicsPath(start, end, arrowAllowHeighit, allowWidth * drawArrowWidth, arrowAllowWidth);
            }
            return RenvoZa.Drawing.GraphicsPathTools.GetArrowGraphicsPath(start, end, arrowAllowHeighit, allowWidth * 1.1, arrowAllowWidth);
        }
            /// <summary>
            /// PolyLine描画点列返還（横・下水単独用）
            /// </summary>
            /// <param name="sp">開始点地図座標</param>
            /// <param name="ep">終了点地図座標</param>
            /// <param name="lineWidth">引出し線Width</param>
            /// <param name="arrowWidth">矢印Width</param>
            /// <param name="arrowHeight">矢印Height</param>
            /// <returns>点列</returns> 
            private static PointD[] GetPolyLineGraphicsPath(PointD sp, PointD ep, double lineWidth, double arrowWidth, double arrowHeight)
            {
                // Turns a segment into a four-point rectangle, lineWidth wide, covering the
                // segment from the start point to the end point.
                PointD[] lineList = new PointD[8];   // 返還値
                Vector vectorDist = (Vector)ep - (Vector)sp;
                double line = vectorDist.Magnitude;                               // 辺の長さ
                Vector vectorUnit = Vector.Normalize(vectorDist);                //　単位

                // A segment shorter than arrowHeight is lengthened along the same angle. For
                // example, sp (0,0), ep (0,0.5) and arrowHeight 1.08 move ep to a distance of 1.08
                // from sp.
                if (line < arrowHeight)
                {
                    line = arrowHeight;
                    ep = sp + (PointD)Vector.PolarTo(line, vectorUnit.Angle);
                }

                // 左90度 始点よりBaseWidth
                vectorUnit.Rotate(MathTools.ToRad(-90));
                lineList[0] = ep + (PointD)Vector.PolarTo(lineWidth / 2, vectorUnit.Angle);
                lineList[6] = ep - (PointD)Vector.PolarTo(lineWidth / 2, vectorUnit.Angle);
                
                // 左90度 始点よりよりBaseHeht
                vectorUnit.Rotate(MathTools.ToRad(-90));
                lineList[1] = lineList[0] + (PointD)Vector.PolarTo(line - arrowHeight, vectorUnit.Angle);
                lineList[5] = lineList[6] + (PointD)Vector.PolarTo(line - arrowHeight, vectorUnit.Angle);

                // 右90度 A-D BaseHieghtよりArrowWidth
                vectorUnit.Rotate(MathTools.ToRad(90));
                lineList[2] = lineList[1] + (PointD)Vector.PolarTo((arrowWidth - lineWidth) / 2, vectorUnit.Angle);
                lineList[4] = lineList[5] - (PointD)Vector.PolarTo((arrowWidth - lineWidth) / 2, vectorUnit.Angle);
                lineList[3] = sp;
                lineList[7] = ep;
                var polyLine = new List<PointD>();
                // Equal Y on points 0 and 6 means the segment is vertical. The rectangle then
                // spans X between those two points and Y from the end point to the start point's
                // Y. Otherwise X runs to the start point's X. Example: sp (5,0), ep (5,10) and
                // lineWidth 1 give corners at x 4.5 and 5.5, from y 10 down to y 0.
                if (Math.Abs((lineList[6].Y - lineList[0].Y) - 0) < double.Epsilon)
                {
                    var o = new PointD(lineList[0].X, lineList[0].Y);
                    polyLine.Add(o);
                    var u = new PointD(lineList[6].X, lineList[6].Y);
                    polyLine.Add(u);
                    var d = new PointD(lineList[6].X, lineList[3].Y);
                    polyLine.Add(d);
                    var uo = new PointD(lineList[0].X, lineList[3].Y);
                    polyLine.Add(uo);
                }
                else 
                { 
                    polyLine.Add(lineList[0]);
                    polyLine.Add(lineList[6]);
                    var o = new PointD(lineList[3].X, lineList[6].Y);
                    polyLine.Add(o);
                    var u = new PointD(lineList[3].X, lineList[0].Y);
                    polyLine.Add(u); 
                }
                return polyLine.ToArray();
            }
        /// <summary>
        /// An Obnodor arrow runs through the centre of the draw rectangle: left to right for a 北側
        /// or 南側 record, bottom to top for 東側 or 西側. Each end is inset by allowWidth/2.3. I端 keeps
        /// that order, J端 reverses it, and any other edge leaves both points at default values.
        /// </summary>
        private Geometry GetWaterWayGeometryObnodor(WaterWayDataRecord waterWayRecord)
        {
            var drawRing = new LinearRing();
            PointD start = new PointD(), end = new PointD();
            double allowWidth = 0;
            double arrowAllowHeighit = 0;
            double arrowAllowWidth = 0;

            // ポリゴン作成点列取得
            switch (waterWayRecord.WaterWayPosition)
            {
                case MeshBase.MeshDirection.北側:
                case MeshBase.MeshDirection.南側:
                    allowWidth = (Math.Abs(waterWayRecord.WaterWayDrawRect.Top - waterWayRecord.WaterWayDrawRect.Bottom) * 1.35);
                    arrowAllowWidth = (Math.Abs(waterWayRecord.WaterWayDrawRect.Right - waterWayRecord.WaterWayDrawRect.Left) / 2.3);
                    arrowAllowHeighit = allowWidth / 2.5;

                    // Example: a rectangle from x 0 to x 10 and 2 tall gives allowWidth 2.7, so
                    // the two ends sit at about x 1.17 and x 8.83, half way up.
                    PointD firstPoint = new PointD(waterWayRecord.WaterWayDrawRect.Left + allowWidth / 2.3, (waterWayRecord.WaterWayDrawRect.Top + waterWayRecord.WaterWayDrawRect.Bottom) / 2);
                    PointD secondPoint = new PointD(waterWayRecord.WaterWayDrawRect.Right - allowWidth / 2.3, (waterWayRecord.WaterWayDrawRect.Top + waterWayRecord.WaterWayDrawRect.Bottom) / 2);
                    if (waterWayRecord.DownStreamEdge == MeshBase.WaterWatDirectioin.I端)
                    {
                        start = firstPoint;
                        end = secondPoint;
                    }
                    else if (waterWayRecord.DownStreamEdge == MeshBase.WaterWatDirectioin.J端)
                    {
                        start = secondPoint;
                        end = firstPoint;
                    }
                    break;
                case MeshBase.MeshDirection.東側:
                case MeshBase.MeshDirection.西側:
                    allowWidth = (Math.Abs(waterWayRecord.WaterWayDrawRect.Right - waterWayRecord.WaterWayDrawRect.Left) * 1.35);
                    arrowAllowWidth = (Math.Abs(waterWayRecord.WaterWayDrawRect.Top - waterWayRecord.WaterWayDrawRect.Bottom) / 2.3);
                    arrowAllowHeighit = allowWidth / 2.5;

                    firstPoint = new PointD((waterWayRecord.WaterWayDrawRect.Right + waterWayRecord.WaterWayDrawRect.Left) / 2, waterWayRecord.WaterWayDrawRect.Bottom + allowWidth / 2.3);
                    secondPoint = new PointD((waterWayRecord.WaterWayDrawRect.Right + waterWayRecord.WaterWayDrawRect.Left) / 2, waterWayRecord.WaterWayDrawRect.Top - allowWidth / 2.3);
                    if (waterWayRecord.DownStreamEdge == MeshBase.WaterWatDirectioin.I端)
                    {
                        start = firstPoint;
                        end = secondPoint;
                    }
                    else if (waterWayRecord.DownStreamEdge == MeshBase.WaterWatDirectioin.J端)
                    {
                        start = secondPoint;
                        end = firstPoint;
                    }
                    break;
                case MeshBase.MeshDirection.なし:
                    break;
            }

            // 方向シンボル作成
            PointD[] drawPoints = RenvoZa.Drawing.GraphicsPathTools.GetArrowGraphicsPath(start, end, arrowAllowHeighit, allowWidth, arrowAllowWidth);
            // The last returned point is overwritten with the first, which closes the ring without
            // adding a vertex.
            drawPoints[drawPoints.Length - 1] = drawPoints.First();
            foreach (PointD ps in drawPoints)
            {
                drawRing.Vertices.Add(new Point(ps.X, ps.Y));
            }
            return new Polygon(drawRing);
        }

        #endregion

        #region 詳細情報表示

        /// <summary>
        /// 水路レイヤー編集(全体)
        /// </summary>
        /// <param name="isDraw"></param>
        public void MakeWaterWayLayer(bool isDraw = true)
        {
            // Rebuilds the waterway layer in one sequential pass. Unlike CreateWaterWayView, it
            // does not recompute downstream edges or sort records. It uses fixed colours, Magenta
            // for sewage and Blue for waterway, instead of GetPaintColor. Obnodor2 shapes go into
            // geoColl and XIxravio rows into fdt.
            GeometryCollection geoColl = new GeometryCollection();

            FeatureDataTable fdt = new FeatureDataTable();
            fdt.Columns.Add("IxravioWtrWayDrawColor", typeof(int));

            int grpCount = _editMgr.WaterWayData.WaterWayGroup.Count;

            for (int grpIndx = 0; grpIndx < grpCount; grpIndx++)
            {
                WaterWayDataGroup grp = _editMgr.WaterWayData.WaterWayGroup[grpIndx];
                int cnt = grp.WaterWayRecords.Count;
                FeatureDataRow row;
                Geometry newGeometry;

                var canMoveList = new List<bool>();

                var sewageRec = new List<WaterWayDataRecord>();
                sewageRec.Clear();
                sewageRec.AddRange(grp.WaterWayRecords.Where(t => t.HasIxravioSewage));
                int sewageCnt = sewageRec.Count;
                var highWayRec = new List<WaterWayDataRecord>();
                highWayRec.Clear();
                highWayRec.AddRange(grp.WaterWayRecords.Where(t => t.HasIxravioWaterWay));
                int waterWayCnt = highWayRec.Count;

                // 水路と下水の両方が接続している場合
                if (sewageCnt == 2 || waterWayCnt == 2)
                {
                    if (grp.IxravioIsSulice)// 通水開始セル
                    {
                        Polygon suliceA = CreateSulicePolygon(grp, grp.IxravioSulice.SuliceDirection);
                        row = fdt.NewRow();
                        row["IxravioWtrWayDrawColor"] = Color.Coral.ToArgb();
                        row.Geometry = suliceA;
                        fdt.AddRow(row);
                    }
                    if (grp.IxravioCutDirectionOfWaterWay.Count > 0)// 通水断面
                    {
                        foreach (MeshBase.MeshDirection southDirection in grp.IxravioCutDirectionOfWaterWay.Values)
                        {
                            Polygon suliceA = CreateSulicePolygon(grp, southDirection.ConvertToIxravioDirection());
                            row = fdt.NewRow();
                            row["IxravioWtrWayDrawColor"] = Color.Crimson.ToArgb();
                            row.Geometry = suliceA;
                            fdt.AddRow(row);
                        }
                    }
                    if (grp.IxravioCutDirectionOfSewage.Count > 0)// 通水断面
                    {
                        foreach (MeshBase.MeshDirection southDirection in grp.IxravioCutDirectionOfSewage.Values)
                        {
                            Polygon suliceA = CreateSulicePolygon(grp, southDirection.ConvertToIxravioDirection());
                            row = fdt.NewRow();
                            row["IxravioWtrWayDrawColor"] = Color.Crimson.ToArgb();
                            row.Geometry = suliceA;
                            fdt.AddRow(row);
                        }
                    }

                    if (sewageCnt == 2)
                    {
                        row = fdt.NewRow();
                        // CreateDirectionInfo already returns false for any side with a cut in
                        // this cell, so the cross arms here follow its flags directly.
                        CreateDirectionInfo(grp, true, canMoveList);
                        // Drawn from WaterWayRecords[0] in the list's current order, which this
                        // method does not change.
                        newGeometry = GetWaterWayGeometryIxravio(grp.WaterWayRecords[0], true, true, false, canMoveList);
                        row["IxravioWtrWayDrawColor"] = Color.Magenta.ToArgb();
                        row.Geometry = newGeometry;
                        fdt.AddRow(row);
                    }
                    if (waterWayCnt == 2)
                    {
                        row = fdt.NewRow();
                        CreateDirectionInfo(grp, false, canMoveList);
                        newGeometry = GetWaterWayGeometryIxravio(grp.WaterWayRecords[0], true, false, false, canMoveList);
                        row["IxravioWtrWayDrawColor"] = Color.Blue.ToArgb();
                        row.Geometry = newGeometry;
                        fdt.AddRow(row);
                    }
                    // Only one stand-alone shape is added in this branch: the single sewage record
                    // if there is one, otherwise the single waterway record.
                    if (sewageRec.Count == 1)
                    {
                        row = fdt.NewRow();
                        newGeometry = GetWaterWayGeometryIxravio(sewageRec[0], false, true, false, canMoveList);
                        row["IxravioWtrWayDrawColor"] = Color.Magenta.ToArgb();
                        row.Geometry = newGeometry;
                        fdt.AddRow(row);
                    }
                    else if (highWayRec.Count == 1)
                    {
                        row = fdt.NewRow();
                        newGeometry = GetWaterWayGeometryIxravio(highWayRec[0], false, false, false, canMoveList);
                        row["IxravioWtrWayDrawColor"] = Color.Blue.ToArgb();
                        row.Geometry = newGeometry;
                        fdt.AddRow(row);
                    }
                }
                else
                {
                    // Without a crossing, each record gives one shape. A record that carries both
                    // kinds is drawn only as sewage here, in Magenta.
                    for (int recIndex = 0; recIndex < cnt; recIndex++)
                    {
                        WaterWayDataRecord rec = grp.WaterWayRecords[recIndex];
                        switch (_editMgr.EngineClass)
                        {
                            case AnalyzeEngine.Obnodor2:
                                newGeometry = GetWaterWayGeometryObnodor(rec);
                                geoColl.Collection.Add(newGeometry);
                                break;
                            case AnalyzeEngine.XIxravio:
                                // The sluice band is added once for each record of a sluice cell.
                                if (grp.IxravioIsSulice)// 通水開始セル
                                {
                                    Polygon suliceA = CreateSulicePolygon(grp, grp.IxravioSulice.SuliceDirection);
                                    row = fdt.NewRow();
                                    row["IxravioWtrWayDrawColor"] = Color.Coral.ToArgb();
                                    row.Geometry = suliceA;
                                    fdt.AddRow(row);
                                }
                                if (rec.HasIxravioSewage == true)
                                {
                                    newGeometry = GetWaterWayGeometryIxravio(rec, false, true, false, canMoveList);
                                }
                                else
                                {
                                    newGeometry = GetWaterWayGeometryIxravio(rec, false, false, false, canMoveList);
                                }
                                row = fdt.NewRow();
                                if (rec.HasIxravioSewage == true)
                                {
                                    row["IxravioWtrWayDrawColor"] = Color.Magenta.ToArgb();
                                    row.Geometry = newGeometry;
                                }
                                else
                                {
                                    row["IxravioWtrWayDrawColor"] = Color.Blue.ToArgb();
                                    row.Geometry = newGeometry;
                                }
                                fdt.AddRow(row);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                }
            }

            // As in CreateWaterWayView, the pump layer is refreshed before the main layer's source
            // is set. The redraw in finally happens even if setting the source throws.
            if (_editMgr.EngineClass == AnalyzeEngine.Obnodor2)
            {
                MakeWaterWayPumpLayer();
            }

            try
            {
                var layer = _layerMgr.GetLayerByName("WaterWay") as VectorLayer;

                if (layer != null)
                {
                    switch (_editMgr.EngineClass)
                    {
                        case AnalyzeEngine.Obnodor2:
                            layer.DataSource = new GeometryProvider(geoColl.Collection);
                            break;
                        case AnalyzeEngine.XIxravio:
                            layer.DataSource = new GeometryFeatureProvider(fdt);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();

                    }
                }
            }
            finally
            {
                // 画面を再描画する
                if (isDraw)
                    _layerMgr.ReDrawMap(false);
            }

        }

        /// <summary>
        /// Returns black when the group's mesh is not found. Otherwise it returns the entered or
        /// not-entered fill colour of the sewage or waterway classification, according to the
        /// validation result.
        /// </summary>
        private int GetPaintColor(WaterWayDataGroup grp, bool isSewage)
        {
            MeshRecord mesh;
            _editMgr.MeshMapData.GetMeshRecord(grp.MeshNumber, out mesh);
            if (mesh == null) return Color.Black.ToArgb();
            if (isSewage)
            {
                if (ValidateSewage(grp, mesh))//入力済み
                {
                    return IxravioSewageColorClassification.ToFillColorValue(IxravioSewageInputStateColor.AlreadyEntered).ToArgb();
                }
                return IxravioSewageColorClassification.ToFillColorValue(IxravioSewageInputStateColor.NotEntered).ToArgb();
            }
            if (ValidateWaterWayGrp(grp, mesh))//入力済み
            {
                return IxravioWaterWayColorClassification.ToFillColorValue(IxravioWaterWayInputStateColor.AlreadyEntered).ToArgb();
            }
            return IxravioWaterWayColorClassification.ToFillColorValue(IxravioWaterWayInputStateColor.NotEntered).ToArgb();
        }

        /// <summary>
        /// 入力状態チェック
        /// </summary>
        /// <param name="grpRef"></param>
        /// <param name="meshRec"></param>
        /// <returns>true:入力済み false:未入力</returns>
        private bool ValidateWaterWayGrp(WaterWayDataGroup grpRef, MeshRecord meshRec)
        {
            // Counts problems and reports "entered" only when none is found. With two waterway
            // lines, any record whose group has a zero X or Y width counts. With one line, the
            // first 北側 record is checked on WidthY and the first 東側 record on WidthX. Example: one
            // 北側 line, WidthY 0.5, height 1.0 against ground 2.0 gives no problems and true.
            int ixravioValidate = 0;
            int currentCnt = grpRef.WaterWayRecords.Count(t=>t.HasIxravioWaterWay);
            // 水路の断面幅が入力されているか確認している
            if (currentCnt == 2)
            {
                // Widths are read from each record's parent group, so with two records the same
                // group is tested twice. A match adds one problem in total, not one per record.
                if (grpRef.WaterWayRecords.Count(t => Math.Abs(t.ParentRefer.IxravioWaterWayWidthX - 0) < Double.Epsilon || Math.Abs(t.ParentRefer.IxravioWaterWayWidthY - 0) < Double.Epsilon) > 0)
                {
                    ixravioValidate++;
                }
            }
            else if (currentCnt == 1)
            {
                // Each loop breaks after its first record, so at most one record per side is
                // checked. Records are picked by position only, not by whether they carry a
                // waterway.
                IEnumerable<WaterWayDataRecord> northSide = grpRef.WaterWayRecords.Where(t => t.WaterWayPosition == MeshBase.MeshDirection.北側);
                foreach(WaterWayDataRecord rec in northSide)
                {
                    if (Math.Abs(rec.ParentRefer.IxravioWaterWayWidthY - 0) < Double.Epsilon)
                    {
                        ixravioValidate++;
                    }
                    break;
                }
                IEnumerable<WaterWayDataRecord> eastSide = grpRef.WaterWayRecords.Where(t => t.WaterWayPosition == MeshBase.MeshDirection.東側);
                foreach (WaterWayDataRecord rec in eastSide)
                {
                    if (Math.Abs(rec.ParentRefer.IxravioWaterWayWidthX - 0) < Double.Epsilon)
                    {
                        ixravioValidate++;
                    }
                    break;
                }
            }
            // 底面高さを満たしているか確認
            if (grpRef.WaterWayRecords.Count(t => t.IxravioWaterWayHeight >= meshRec.AverageGroundHigher) != 0)
            {
                ixravioValidate++;
            }
            return ixravioValidate == 0;
        }

        /// <summary>
        /// 入力状態チェック
        /// </summary>
        /// <param name="grpRef"></param>
        /// <param name="meshRec"></param>
        /// <returns>true:入力済み false:未入力</returns>
        private bool ValidateSewage(WaterWayDataGroup grpRef, MeshRecord meshRec)
        {
            // Runs the same checks as ValidateWaterWayGrp, using the sewage flags, sewage widths
            // and sewage heights instead.
            int ixravioValidate = 0;
            int currentCnt = grpRef.WaterWayRecords.Count(t=>t.HasIxravioSewage);
            // 下水の断面幅が入力されているか確認している
            if (currentCnt == 2)
            {
                if (grpRef.WaterWayRecords.Count(t => Math.Abs(t.ParentRefer.IxravioSewageWidthX - 0) < Double.Epsilon || Math.Abs(t.ParentRefer.IxravioSewageWidthY - 0) < Double.Epsilon) > 0)
                {
                    ixravioValidate++;
                }
            }
            else if (currentCnt == 1)
            {
                IEnumerable<WaterWayDataRecord> northSide = grpRef.WaterWayRecords.Where(t => t.WaterWayPosition == MeshBase.MeshDirection.北側);
                foreach(WaterWayDataRecord rec in northSide)
                {
                    if (Math.Abs(rec.ParentRefer.IxravioSewageWidthY - 0) < Double.Epsilon)
                    {
                        ixravioValidate++;
                    }
                    break;
                }
                IEnumerable<WaterWayDataRecord> eastSide = grpRef.WaterWayRecords.Where(t => t.WaterWayPosition == MeshBase.MeshDirection.東側);
                foreach (WaterWayDataRecord rec in eastSide)
                {
                    if (Math.Abs(rec.ParentRefer.IxravioSewageWidthX - 0) < Double.Epsilon)
                    {
                        ixravioValidate++;
                    }
                    break;
                }
            }
            // 底面高さを満たしているか確認
            if (grpRef.WaterWayRecords.Count(t => t.IxravioSewageHeight >= meshRec.AverageGroundHigher) != 0)
            {
                ixravioValidate++;
            }
            return ixravioValidate == 0;
        }

        /// <summary>
        /// 水路レイヤー編集
        /// </summary>
        /// <param name="setLocation"></param>
        /// <param name="addDataClassFlg"></param>
        public void MakeWaterWayLayer(Point setLocation, bool addDataClassFlg, Cell route = null, bool forceOverRideAndNotRemove = false)
        {
            // Adds or updates a line at the clicked point when addDataClassFlg is true. With
            // false, it only finds the mesh, initialises its centre if needed and resolves the
            // side. forceOverRideAndNotRemove is passed to UpdateRecord unchanged.
            BoundingBox mouseRect;
            MeshRecord meshRec;
            WaterWayDataTable wtrWayTbl = _editMgr.WaterWayData;
            // ロケーションから矩形区域を取得
            GlobalMethod.MakeSearchRectArea(setLocation, 0.1, out mouseRect);
            bool hit = _myParent.GetMeshRecord(mouseRect, out meshRec);
            // Returns when no mesh was hit.
            if (!hit) return;
            
            // The mesh centre is initialised on first use, before IntersectsWith resolves which
            // side of the mesh the point is on.
            if (!meshRec.IsInitMeshCenter)
            {
                // 初期化
                meshRec.InitMeshCenter();
            }
            MeshBase.MeshDirection setSideMeshDirection = meshRec.IntersectsWith(setLocation);
            switch (_editMgr.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    break;
                case AnalyzeEngine.XIxravio:
                    // In Ixravio mode a line lies only on 北側 or 東側. A route cell picks the side by
                    // its vertical or horizontal movement, and a click maps south to north and
                    // west to east.
                    if (route != null)
                    {
                        if (route.VerticalDirection != 0)
                        {
                            setSideMeshDirection = MeshBase.MeshDirection.北側;
                        }
                        else if (route.HorizontalDirection != 0)
                        {
                            setSideMeshDirection = MeshBase.MeshDirection.東側;
                        }
                        else
                        {
                            setSideMeshDirection = MeshBase.MeshDirection.なし;
                        }
                    }
                    else
                    {
                        switch (setSideMeshDirection)
                        {
                            case MeshBase.MeshDirection.北側:
                            case MeshBase.MeshDirection.南側:
                                setSideMeshDirection = MeshBase.MeshDirection.北側;
                                break;
                            case MeshBase.MeshDirection.東側:
                            case MeshBase.MeshDirection.西側:
                                setSideMeshDirection = MeshBase.MeshDirection.東側;
                                break;
                            default:
                                setSideMeshDirection = MeshBase.MeshDirection.なし;
                                break;
                        }
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

                
            // Uses non-short-circuit &. A click that resolves to no side is ignored only when data
            // would be added.
            if ((setSideMeshDirection == MeshBase.MeshDirection.なし) & addDataClassFlg) return;


            // データレコード作成
            if (addDataClassFlg)
            {
                WaterWayDataRecord rec;
                bool isSewage;
                // The edit state decides the kind: the two sewage map modes add sewage, and every
                // other mode adds a waterway.
                if (_myParent.EditState == frmMain.EditMode.IxravioBulkSewageOnMap ||
                    _myParent.EditState == frmMain.EditMode.IxravioSewageOnMap)
                {
                    isSewage = true;
                }
                else
                {
                    isSewage = false;
                }
                // rec may come back null, in which case the flag and edge settings further down
                // are skipped. The group dictionary is rebuilt right after, so the lookup that
                // follows runs against the rebuilt dictionary.
                wtrWayTbl.UpdateRecord(isSewage, meshRec.MeshNumber, setSideMeshDirection, ref meshRec, _editMgr.InputOrderCount.InputCount, out rec, forceOverRideAndNotRemove);
                // テーブル再構成
                wtrWayTbl.ReBuildWaterWayGrpDict();

                // 分割表示時は放流セル連動
                WaterWayDataGroup grpRef;
                if (_editMgr.EngineClass == AnalyzeEngine.XIxravio)
                {
                    if (_editMgr.WaterWayData.SearchGroup(meshRec.MeshNumber, out grpRef))
                    {
                        // 規定リスト追加
                        if (grpRef.IxravioSulice.IxravioSuliceOpeStatus == null && !isSewage)
                        {
                            // A sluice schedule is created only for waterway input, and only when
                            // the group has none yet, so later edits keep the existing entries.
                            IxravioTimeScale scale = _editMgr.IxravioDataInterval;
                            DateTime endTime = scale.StartDateTime.AddHours(scale.AnalyzePeriodHour);
                            int intervalMinute = IxravioPumpBaseIntervalClassification.ToIntValue(scale.IntervalPumpAndSluice);

                            // Starts one interval before StartDateTime, so the first loop step
                            // lands exactly on it. Example: start 00:00, a 1 hour period and a 30
                            // minute interval give entries at 00:00, 00:30 and 01:00. The loop
                            // stops once the added time reaches the end time.
                            DateTime settingTime = scale.StartDateTime.AddMinutes(-intervalMinute);
                            grpRef.IxravioSulice.IxravioSuliceOpeStatus = new List<IxravioSuliceState>();
                            do
                            {
                                settingTime = settingTime.AddMinutes(intervalMinute);
                                grpRef.IxravioSulice.IxravioSuliceOpeStatus.Add(new IxravioSuliceState()
                                {
                                    ObservationDateTime = settingTime
                                });

                            } while (settingTime < endTime);
                        }
                        // 分割
                        int sWwRecCnt = grpRef.WaterWayRecords.Count(ww => ww.HasIxravioSewage);
                        // IxravioIsSewageCross is recomputed after every edit from the current
                        // number of sewage records: exactly two marks a crossing, and any other
                        // count clears it.
                        if (sWwRecCnt == 2)
                        {
                            grpRef.IxravioIsSewageCross = true;
                        }
                        else
                        {
                            grpRef.IxravioIsSewageCross = false;
                        }
                    }
                }

                // Sewage modes set HasIxravioSewage, and the two waterway map modes set
                // HasIxravioWaterWay. Neither flag is cleared here, so a record can end up
                // carrying both.
                if (rec != null)
                {
                    if (isSewage)
                    {
                        rec.HasIxravioSewage = true;
                    }
                    if (_myParent.EditState == frmMain.EditMode.IxravioWaterWayOnMap || _myParent.EditState == frmMain.EditMode.IxravioBulkWaterWayOnMap)
                    {
                        rec.HasIxravioWaterWay = true;
                    }
                    // Grid position of the mesh, which the Obnodor selection logic below uses to
                    // place the new line.
                    var pos = new System.Drawing.Point(meshRec.MeshHorizontalIndex, meshRec.MeshVerticalIndex);
                    switch (_editMgr.EngineClass)
                    {
                        case AnalyzeEngine.Obnodor2:
                            frmWaterWay sForm = _myParent.FormManager.FrmWtrWayEdit;
                            // The very first Obnodor line gets I端 and becomes the selection.
                            // Every later line takes its edge from the currently selected
                            // location.
                            if (wtrWayTbl.WaterWayGroup.Count() == 1)
                            {
                                rec.DownStreamEdge = MeshBase.WaterWatDirectioin.I端;
                                sForm.SelectedWaterWay = new WaterWayLocation(meshRec.MeshNumber, new System.Drawing.Point(pos.X, pos.Y), setSideMeshDirection, MeshBase.WaterWatDirectioin.I端, false);
                            }
                            WaterWayLocation wl = sForm.SelectedWaterWay;
                            rec.DownStreamEdge = wl.GetAddWaterWayDirection(pos, setSideMeshDirection, false);

                            // After each add, the form's selection moves to the new line together
                            // with its edge, so the next add chains on from it.
                            if (wtrWayTbl.WaterWayGroup.Any())
                            {
                                sForm.SelectedWaterWay = new WaterWayLocation(meshRec.MeshNumber, new System.Drawing.Point(pos.X, pos.Y), setSideMeshDirection, rec.DownStreamEdge, true);
                            }
                            break;
                        case AnalyzeEngine.XIxravio:
                            // In Ixravio mode all edges start unset, and the downstream pass fills
                            // them from heights.
                            rec.DownStreamEdge = MeshBase.WaterWatDirectioin.未設定;
                            rec.IxravioDownStreamEdgeSewage = MeshBase.WaterWatDirectioin.未設定;
                            rec.IxravioDownStreamEdgeWaterWay = MeshBase.WaterWatDirectioin.未設定;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// 水路ポンプ施設設置表示
        /// </summary>
        private void MakeWaterWayPumpLayer()
        {
            // Collects one feature for each record that has a pump or a sluice, placed at the mesh
            // centre and sized to one mesh. A record that has both still gives one row, and
            // records whose mesh is not found are skipped.
            WaterWayPumpDataTable tbl = new WaterWayPumpDataTable();
            MeshDataTable mshTbl = _editMgr.MeshMapData;
            WaterWayDataTable wtrTbl = _editMgr.WaterWayData;
            // ポンプ施設矩形のサイズを指定
            RenvoZa.Drawing.SizeD sz = new RenvoZa.Drawing.SizeD(mshTbl.MeshWidth, mshTbl.MeshHeight);
            foreach (WaterWayDataGroup grp in wtrTbl.WaterWayGroup)
            {
                foreach (WaterWayDataRecord wwRec in grp.WaterWayRecords)
                {
                    if (wwRec.PumpData.InstitutionPresence == MeshBase.BasePresence.あり || wwRec.SluiceData.InstitutionPresence == MeshBase.BasePresence.あり)
                    {
                        MeshRecord mshCenterRec;
                        if (!mshTbl.GetMeshRecord(grp.MeshNumber, out mshCenterRec)) continue;
                        Point location = mshCenterRec.MapWorldCenterLocation;
                        FeatureDataRow row = tbl.NewWaterWayPumpDataRow(location, wwRec, mshCenterRec.MeshNumber, sz);
                        tbl.Rows.Add(row);
                    }
                }
            }

            // 再描画
            var layer = _layerMgr.GetLayerByName("WatarWayPump") as VectorLayer;
            // If the layer is absent, the collected rows are discarded. This method does not
            // redraw; CreateWaterWayView and MakeWaterWayLayer do.
            if (layer == null) return;
            layer.DataSource = new GeometryFeatureProvider(tbl);
        }

        /// <summary>
        /// 指定した水路の詳細情報を表示
        /// </summary>
        /// <param name="wwRec">水路データレコード</param>
        public void DisplayWaterWayDetails(WaterWayDataRecord wwRec)
        {
            // Clears the current selection first, even when the record has no group and the method
            // returns early. Which form reacts depends on EditState, and in any other edit mode
            // only the clearing happens.
            _myParent.ClearSelectedWaterWay(true);
            WaterWayDataGroup grp = wwRec.ParentRefer;
            if (grp == null) return;
            switch (_myParent.EditState)
            {
                case frmMain.EditMode.PointerObnodorWaterWay:
                case frmMain.EditMode.ConnectObnodorWaterWay:
                case frmMain.EditMode.ObnodorWaterWayOnMap:
                    // On first use, the form's edit buffer is set to the waterway table object
                    // from the edit manager.
                    if (_formMgr.FrmWtrWayEdit.EditBuffer == null)
                        _formMgr.FrmWtrWayEdit.EditBuffer = _myParent.EditManager.WaterWayData;
                    // In Obnodor pointer mode, sewage records are not selected.
                    if (!wwRec.HasIxravioSewage)
                    {
                        _formMgr.FrmWtrWayEdit.SelectWaterWay(grp.MeshNumber, wwRec.WaterWayPosition);
                        DisplaySelectedWaterWayFeature(wwRec);
                    }
                    break;
                case frmMain.EditMode.PointerIxravioWaterWay:
                case frmMain.EditMode.IxravioWaterWayOnMap:
                case frmMain.EditMode.IxravioSewageOnMap:
                    if (_formMgr.FrmWtrWayEdit.EditBuffer == null)
                        _formMgr.FrmWtrWayEdit.EditBuffer = _myParent.EditManager.WaterWayData;
                    // A record carrying both kinds goes through both blocks, so the selected
                    // feature is rebuilt twice. EventStopFlg stays true through DisplayData,
                    // SelectWaterWay and the feature redraw, and is set back to false only after
                    // them.
                    if (wwRec.HasIxravioWaterWay)
                    {
                        _formMgr.FrmWtrWayEdit.EventStopFlg = true;
                        _formMgr.FrmWtrWayEdit.DisplayData(_myParent.EditManager.WaterWayData);
                        _formMgr.FrmWtrWayEdit.SelectWaterWay(grp.MeshNumber, wwRec.WaterWayPosition);
                        _formMgr.FrmWtrWayEdit.EventStopFlg = true;
                        DisplaySelectedWaterWayFeature(wwRec);
                        _formMgr.FrmWtrWayEdit.EventStopFlg = false;
                    }
                    if (wwRec.HasIxravioSewage)
                    {
                        _formMgr.FrmSewageEdit.EventStopFlg = true;
                        _formMgr.FrmSewageEdit.DisplayData(_myParent.EditManager.WaterWayData);
                        _formMgr.FrmSewageEdit.SelectWaterWay(grp.MeshNumber, wwRec.WaterWayPosition);
                        _formMgr.FrmSewageEdit.EventStopFlg = true;
                        DisplaySelectedWaterWayFeature(wwRec);
                        _formMgr.FrmSewageEdit.EventStopFlg = false;
                    }
                    break;
                case frmMain.EditMode.PointerIxravioSewage:
                    if (_formMgr.FrmSewageEdit.EditBuffer == null)
                        _formMgr.FrmSewageEdit.EditBuffer = _myParent.EditManager.WaterWayData;
                    // In sewage pointer mode, only records that carry sewage are selected, and the
                    // form's data is not reloaded before SelectWaterWay.
                    if (wwRec.HasIxravioSewage)
                    {
                        _formMgr.FrmSewageEdit.EventStopFlg = true;
                        _formMgr.FrmSewageEdit.SelectWaterWay(grp.MeshNumber, wwRec.WaterWayPosition);
                        _formMgr.FrmSewageEdit.EventStopFlg = true;
                        DisplaySelectedWaterWayFeature(wwRec);
                        _formMgr.FrmSewageEdit.EventStopFlg = false;
                    }
                    break;
            }

        }

        /// <summary>
        /// 水路の詳細情報を表示
        /// </summary>
        /// <param name="clickWorldPos">地図座標</param>
        public void DisplayWaterWayDetails(Point clickWorldPos)
        {
            MeshRecord meshRec;
            MeshBase.MeshDirection sideDirection;
            WaterWayDataRecord wwRec;
            // On a miss, the waterway form is refreshed with the whole table and the selection is
            // left unchanged.
            bool hit = _myParent.GetWaterWayRecordFromWorldPoint(clickWorldPos, out meshRec, out sideDirection, out wwRec);
            if (hit)
            {
                DisplayWaterWayDetails(wwRec);
                return;
            }

            _formMgr.FrmWtrWayEdit.DisplayData(_editMgr.WaterWayData);
        }

        /// <summary>
        /// 指定した水路の詳細情報を表示
        /// </summary>
        /// <param name="record">水路情報のデータレコード</param>
        public void DisplaySelectedWaterWayFeature(WaterWayDataRecord record)
        {
            // 選択対象
            var selectedTable = new FeatureDataTable();
            // The selected layer is rebuilt from a fresh table. It holds the chosen line, labelled
            // Selected, and for Obnodor2 also its direct downstream lines, labelled DownConnect1,
            // DownConnect2 and so on.
            selectedTable.TableName = "WaterWays";
            selectedTable.Columns.Add("WaterWayType", typeof(string));
            // In the three waterway modes the record is drawn as its waterway line; in any other
            // mode it is drawn as its sewage line.
            if (_myParent.EditState == frmMain.EditMode.PointerIxravioWaterWay || _myParent.EditState == frmMain.EditMode.IxravioWaterWayOnMap || _myParent.EditState == frmMain.EditMode.IxravioWaterWayCutLineOnMap)
            {
                AddWaterWayFeature(record, "Selected", selectedTable, false);
            }
            else
            {
                AddWaterWayFeature(record, "Selected", selectedTable, true);
            }

            if (_editMgr.EngineClass == AnalyzeEngine.Obnodor2)
            {
                WaterWayDataTable wtrWayTbl = _editMgr.WaterWayData;
                // 下流に接続されている
                int cnt = 1;
                foreach (DownConnectWaterWayRecord downConWw in record.DownConnectWaterWay)
                {
                    WaterWayDataGroup grpRef;
                    WaterWayDataRecord recRef;
                    if (wtrWayTbl.SearchGroup(downConWw.WaterWayMeshNumber, out grpRef) && wtrWayTbl.SearchRecord(downConWw.WaterWayMeshDirection, ref grpRef, out recRef))
                    {
                        string recCnt = "DownConnect" + Convert.ToString(cnt);
                        AddWaterWayFeature(recRef, recCnt, selectedTable, false);
                    }
                    cnt++;
                }
            }

            if (_editMgr.EngineClass == AnalyzeEngine.XIxravio)
            {
                // Ixravio colours depend on the current input, so the main view is rebuilt without a
                // redraw. The single redraw below then shows both layers.
                CreateWaterWayView(false);
            }


            // The selected layer gets its source and a redraw only if it exists. With XIxravio,
            // the main view has already been rebuilt above either way.
            var layer = _layerMgr.GetLayerByName("SelectedWaterWay") as WaterWayLayer;

            if (layer != null)
            {
                layer.DataSource = new GeometryFeatureProvider(selectedTable);
                _layerMgr.ReDrawMap(false);
            }

        }

        /// <summary>
        /// 指定した地図座標系の点に接続している下流の水路を探索して表示する
        /// </summary>
        /// <param name="clickWorldPos"></param>
        public void SearchDownConnectWaterWay(Point clickWorldPos)
        {
            // Shows the whole downstream chain from the clicked line, including the clicked line
            // itself, and labels every member DownConnect1.
            MeshRecord meshRec;
            MeshBase.MeshDirection sideDirection;
            WaterWayDataRecord wwRec;

            if (!_myParent.GetWaterWayRecordFromWorldPoint(clickWorldPos, out meshRec, out sideDirection, out wwRec))
                return;

            Dictionary<string, WaterWayDataRecord> displayList = new Dictionary<string, WaterWayDataRecord>();
            // 連結している水路を所得
            SearchDownConnectWaterWay(displayList, meshRec.MeshNumber, sideDirection);
            // 表示水路を再構成
            FeatureDataTable selectedTable = new FeatureDataTable();
            selectedTable.TableName = "WaterWays";
            selectedTable.Columns.Add("WaterWayType", typeof(string));
            foreach (var KVPair in displayList)
            {
                AddWaterWayFeature(KVPair.Value, "DownConnect1", selectedTable, false);
            }

            // Goes through the parent's MapLayerManager for the layer lookup and redraw, not
            // through _layerMgr.
            var layer = _myParent.MapLayerManager.GetLayerByName("SelectedWaterWay") as WaterWayLayer;
            if (layer != null)
            {
                layer.DataSource = new GeometryFeatureProvider(selectedTable);
                _myParent.MapLayerManager.ReDrawMap(false);
            }
        }

        /// <summary>
        /// 指定した地図座標系の点に接続している下流の水路を探索して表示する（再帰関数）
        /// </summary>
        /// <param name="recordList">検索済の水路記録レコードのリスト</param>
        /// <param name="meshNumber">検索起点のメッシュ番号</param>
        /// <param name="meshDirection">検索起点のメッシュ方向</param>
        private void SearchDownConnectWaterWay(Dictionary<string, WaterWayDataRecord> recordList, int meshNumber, MeshBase.MeshDirection meshDirection)
        {
            // Depth-first walk over the DownConnectWaterWay links. The key joins the mesh number
            // and the direction name; for example, mesh 1203 on 北側 gives "1203北側". A key already
            // present stops the walk, so cycles end and each line is stored once. A link whose
            // group or record is not found is skipped.
            WaterWayDataTable wtrWayTbl = _editMgr.WaterWayData;
            WaterWayDataGroup grpRef;
            WaterWayDataRecord recRef;
            if (wtrWayTbl.SearchGroup(meshNumber, out grpRef) && wtrWayTbl.SearchRecord(meshDirection, ref grpRef, out recRef))
            {
                string key = Convert.ToString(meshNumber) + meshDirection.ToString();
                if (!recordList.ContainsKey(key))
                {
                    recordList.Add(key, recRef);

                    foreach (DownConnectWaterWayRecord downRef in recRef.DownConnectWaterWay)
                    {
                        SearchDownConnectWaterWay(recordList, downRef.WaterWayMeshNumber, downRef.WaterWayMeshDirection);
                    }
                }
            }
        }

        /// <summary>
        /// 指定した地図座標系の水路点に下流連結方向を設定する
        /// </summary>
        /// <param name="clickWorldPos"></param>
        public void SetWaterWayDownConnect(Point clickWorldPos)
        {
            // Picks the line nearest the click and hands it to the waterway form. If
            // SelectDownStream returns false, nothing else happens. Otherwise the form selects the
            // record with its current DownStreamEdge, and the form's selected record is shown
            // through the parent's WaterWayMaker.
            MeshRecord meshRec;
            MeshBase.MeshDirection sideDirection;
            WaterWayDataRecord wwRec;

            // 選択ポイントに一番近い水路位置
            if (!_myParent.GetWaterWayRecordFromWorldPoint(clickWorldPos, out meshRec, out sideDirection, out wwRec))
                return;

            // 下流方向入力時への応用を考慮して下流ノードを選択（非表示）
            frmWaterWay sForm;
            sForm = _myParent.FormManager.FrmWtrWayEdit;
            if (!sForm.SelectDownStream(meshRec.MeshNumber, sideDirection)) return;

            // アナライザ用水路構造物情報編集画面
            sForm.SelectWaterWayDataRecord(meshRec.MeshNumber, sideDirection, wwRec.DownStreamEdge);

            // 選択を表示
            WaterWayDataGroup grpRef;
            WaterWayDataRecord recRef;
            // recRef can come back null, in which case no selection is drawn.
            sForm.GetSelectedWaterWayDataRecord(out grpRef, out recRef);
            if (recRef != null)
                _myParent.WaterWayMaker.DisplaySelectedWaterWayFeature(recRef);
        }
        #endregion
    }
}
