/*
 * Places or removes embankments on the mesh cell under a map point and rebuilds the embankment
 * layer from the whole embankment table. MakeEmbankmentLayer finds the cell and the side of it
 * that was hit, and chooses the side by analysis engine: in XIxravio mode it comes from a route
 * cell or the XIxravio side test, followed by a per-mesh count check. It then updates the table
 * and calls CreateEmbankView. CreateEmbankView walks every embankment group and record to build
 * rectangles, adds cell backgrounds and outflow break markers, and gives them to the current
 * engine's layer before redrawing. CreateBreakLinearRing draws the zigzag break shape on one side
 * of a cell.
 */
using System;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Layers;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using ObdeLin.SubForm;

namespace ObdeLin.Class.LayerMaker
{
    /// <summary>
    /// Builds the embankment layer: places or removes embankments on grid cells and redraws them,
    /// with cell backgrounds and outflow break markers in XIxravio mode.
    /// </summary>
    public class EmbankmentMaker : LayerMakerBase
    {
        public EmbankmentMaker(frmMain myParent, DataManager editMgr, LayerManager layerMgr, FormManagerTable formMgr)
            : base(myParent, editMgr, layerMgr, formMgr)
        {
        }

        /// <summary>
        /// Hit test, side selection, table update and redraw, in that order. setLocation is a world
        /// point. When addDataClassFlg is false the table update is skipped but the view is still
        /// rebuilt, and a miss on the mesh or side returns early only when adding. In XIxravio mode
        /// a given route decides the side instead of the click position. forceOverRideAndNotRemove
        /// is passed to UpdateRecord unchanged.
        /// </summary>
        public void MakeEmbankmentLayer(Point setLocation, bool addDataClassFlg, Dorlevel.RouteCreater.Record.Cell route = null, bool forceOverRideAndNotRemove = false)
        {
            var meshDatas = _editMgr.MeshMapData;
            var enbankTable = _editMgr.Enbankment;

            BoundingBox bbox;
            // Turns the click point into a bounding box, with 0.1 passed to MakeSearchRectArea,
            // for the parent's mesh lookup.
            GlobalMethod.MakeSearchRectArea(setLocation, 0.1, out bbox);
            MeshRecord targetMeshRecord;
            var checkRet = _myParent.GetMeshRecord(bbox, out targetMeshRecord);
            if (checkRet == false && addDataClassFlg == true) return;

            // Sets up the mesh center on first use, before the side tests below need it.
            if (targetMeshRecord.IsInitMeshCenter == false) targetMeshRecord.InitMeshCenter();

            // 置く領域のセレクトを行う
            var loc = targetMeshRecord.IntersectsWith(setLocation);
            // The XIxravio mode uses its own side test; its result replaces loc in that branch.
            var ixravioLoc = targetMeshRecord.IxravioIntersectsWith(setLocation);

            switch (_editMgr.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    // A click on no side of the cell adds nothing. A redraw-only call carries the
                    // なし side on.
                    if (loc == MeshBase.MeshDirection.なし && addDataClassFlg == true) return;
                    break;

                case AnalyzeEngine.XIxravio:
                    // Same early return as Obnodor2, tested on the general side value before any
                    // route or XIxravio override. A route can still turn loc into なし below.
                    if (loc == MeshBase.MeshDirection.なし && addDataClassFlg == true) return;
                    // オカベモードの追加
                    if (route != null)
                    {
                        // A route cell with a vertical direction puts the bank on the east or west
                        // side: Right gives 東側 and anything else 西側. Only a cell with no vertical
                        // direction uses a horizontal one, where Top gives 北側 and anything else
                        // 南側.
                        if (route.VerticalDirection != 0)
                        {
                            loc = route.VerticalPosition == Dorlevel.RouteCreater.Attr.VerticalPositionAttr.Right ? MeshBase.MeshDirection.東側 : MeshBase.MeshDirection.西側;
                        }
                        else if (route.HorizontalDirection != 0)
                        {
                            loc = route.HorizontalPosition == Dorlevel.RouteCreater.Attr.HorizontalPositionAttr.Top ? MeshBase.MeshDirection.北側 : MeshBase.MeshDirection.南側;
                        }
                        else
                        {
                            // A route cell with neither direction set passes なし on to the count
                            // check and to UpdateRecord.
                            loc = MeshBase.MeshDirection.なし;
                        }
                    }
                    else
                    {
                        // Maps the XIxravio side value one to one onto the general side value; any
                        // other value becomes no side.
                        switch (ixravioLoc)
                        {
                            case MeshBase.IxravioMeshDirection.北側: loc = MeshBase.MeshDirection.北側; break;
                            case MeshBase.IxravioMeshDirection.南側: loc = MeshBase.MeshDirection.南側; break;
                            case MeshBase.IxravioMeshDirection.東側: loc = MeshBase.MeshDirection.東側; break;
                            case MeshBase.IxravioMeshDirection.西側: loc = MeshBase.MeshDirection.西側; break;
                            default: loc = MeshBase.MeshDirection.なし; break;
                        }
                    }
                    MeshRecord meshRec;
                    // The per-mesh limit is checked on a second lookup at the same point. If no
                    // mesh is found there, the check is skipped and the update goes ahead.
                    if (meshDatas.GetMeshRecord(setLocation.X, setLocation.Y, out meshRec))
                    {
                        // On false the user sees IxravioMaxBankOnMesh in a warning box, and the
                        // method returns with no table update and no redraw. This check runs even
                        // when addDataClassFlg is false.
                        if (!enbankTable.UpdateValidateOfIxravio(meshRec.MeshNumber, loc))
                        {
                            var message = "盛土は １メッシュに " + enbankTable.IxravioMaxBankOnMesh.ToString("###0") + " 個以上配置できません。";
                            System.Windows.Forms.MessageBox.Show(message, "入力チェック", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    break;

                default:
                    // Only the two engines above are handled. Any other EngineClass value throws
                    // before the table is touched.
                    throw new ArgumentOutOfRangeException();
            }

            var removedEmbankGroup = false;
            if (addDataClassFlg)
            {
                // UpdateRecord receives the mesh record by ref and reports through
                // removedEmbankGroup whether a whole group went away. CreateEmbankView then uses
                // that flag to drop the mesh selection.
                enbankTable.UpdateRecord(targetMeshRecord.MeshNumber, loc, ref targetMeshRecord, out removedEmbankGroup, forceOverRideAndNotRemove);
            }

            // Every path that gets past the engine switch ends here with a full rebuild of the
            // view.
            CreateEmbankView(removedEmbankGroup);
        }

        /// <summary>
        /// Rebuilds the whole layer from the table on each call instead of patching it. Shapes are
        /// collected twice: plain polygons in geomCollection for Obnodor2, and named rows in
        /// ixravioFeatureTable for XIxravio. Only the one matching EngineClass is given to a layer.
        /// </summary>
        public void CreateEmbankView(bool removedEmbankGroup = false)
        {
            var meshDatas = _editMgr.MeshMapData;
            var enbankTable = _editMgr.Enbankment;

            var geomCollection = new GeometryCollection();
            var ixravioFeatureTable = new FeatureDataTable();
            //Tableの初期化
            ixravioFeatureTable.TableName = "IxravioBank";
            // The IxravioBank column holds the draw-type name and MeshCenterPos holds a point.
            // These column names must match what AddIxravioBankFeature writes.
            ixravioFeatureTable.Columns.Add("IxravioBank", typeof(string));
            ixravioFeatureTable.Columns.Add("MeshCenterPos", typeof(Point));

            // Default point stored as MeshCenterPos on every row that is not a break marker.
            var discard = new Point();

            // Division width and height give the cell size that break markers are scaled from.
            var divWidth = _editMgr.MeshDivInfo.DivisionWidth;
            var divHeight = _editMgr.MeshDivInfo.DivisionHeight;

            for (var eGrIndex = 0; eGrIndex < enbankTable.EnbankmentGroupRecords.Count; eGrIndex++)
            {
                var enbankGroup = enbankTable.EnbankmentGroupRecords[eGrIndex];
                // The group's mesh number gives the mesh record whose corners and center place all
                // shapes for this group.
                var meshRecord = Utils.GetMeshRecord(meshDatas, enbankGroup.MeshNumber);

                if (_editMgr.EngineClass == AnalyzeEngine.XIxravio)
                {
                    //まずは背景
                    var ixravioBGGeom = new LinearRing();
                    // The background is the whole cell, with corners in the order top-left,
                    // top-right, bottom-right, bottom-left. It is added before the cell's bank
                    // rows, so it comes first in the table.
                    ixravioBGGeom.Vertices.Add(new Point(meshRecord.MapWorldTopLeft.X, meshRecord.MapWorldTopLeft.Y));
                    ixravioBGGeom.Vertices.Add(new Point(meshRecord.MapWorldTopRight.X, meshRecord.MapWorldTopRight.Y));
                    ixravioBGGeom.Vertices.Add(new Point(meshRecord.MapWorldBottomRight.X, meshRecord.MapWorldBottomRight.Y));
                    ixravioBGGeom.Vertices.Add(new Point(meshRecord.MapWorldBottomLeft.X, meshRecord.MapWorldBottomLeft.Y));
                    var ixravioBGPolygon = new Polygon(ixravioBGGeom);
                    AddIxravioBankFeature("IxravioBankBG", ixravioFeatureTable, discard, ixravioBGPolygon);
                }

                // 盛土描画用
                foreach (var enbankRecord in enbankGroup.EmbankmentRecords)
                {
                    // EnbankmentRect is read right after this call for the record's side, so the
                    // call must stay before the loop.
                    enbankGroup.GetDrawRect(meshRecord, enbankRecord.MeshPosition, MeshBase.DrawType.盛土);
                    var vIndex = 0;
                    var geom = new LinearRing();
                    foreach (var p in enbankGroup.EnbankmentRect)
                    {
                        geom.Vertices.Add(new Point(p.X, p.Y));
                        vIndex++;
                        // Points are taken four at a time, and each group of four makes one
                        // rectangle. A trailing group of fewer than four points adds nothing.
                        if (vIndex == 4)
                        {
                            var polygon = new Polygon(geom);
                            // A group with no outflow record is given IxravioOutFloodRecord.Empty,
                            // so the checks below never meet null.
                            if (enbankGroup.IxravioOutFlood == null)
                            {
                                enbankGroup.IxravioOutFlood = new IxravioOutFloodRecord();
                                enbankGroup.IxravioOutFlood = IxravioOutFloodRecord.Empty;
                            }
                            var drawBreakPoly = false;
                            // A break marker is drawn only for an outflow record that is both
                            // non-empty and valid.
                            if (!enbankGroup.IxravioOutFlood.IsEmpty && enbankGroup.IxravioOutFlood.IsValid)
                            {
                                drawBreakPoly = true;
                            }
                            AddIxravioBankFeature("IxravioBank", ixravioFeatureTable, discard, polygon);
                            geomCollection.Collection.Add(polygon);

                            if (drawBreakPoly == true)
                            {
                                // The marker sits on the side given by the record's
                                // IxravioDirection and is scaled from the division size. A
                                // direction with no case gives null and no marker.
                                var breakGeom = CreateBreakLinearRing(meshRecord.MapWorldCenterLocation, divHeight, divWidth, enbankRecord.IxravioDirection);
                                if (breakGeom != null)
                                {
                                    var breakPolygon = new Polygon(breakGeom);
                                    // Break rows carry the cell center in MeshCenterPos. Other
                                    // rows carry the default point.
                                    AddIxravioBankFeature("IxravioBankWithOutFlow", ixravioFeatureTable, meshRecord.MapWorldCenterLocation, breakPolygon);
                                    geomCollection.Collection.Add(breakPolygon);
                                }
                            }

                            // Resets the count and the ring for the next four points.
                            vIndex = 0;
                            geom = new LinearRing();
                        }
                    }
                }
            }

            // The Obnodor2 layer takes plain geometries, while the XIxravio layer takes the feature
            // table so its style can tell the row types apart by name.
            try
            {
                // VectorLayerを取得
                switch (_editMgr.EngineClass)
                {
                    case AnalyzeEngine.Obnodor2:
                        var vectorLayer = _layerMgr.GetLayerByName("Soil") as VectorLayer;
                        // A missing layer returns here, but the finally block still runs.
                        if (vectorLayer == null) return;
                        vectorLayer.DataSource = new GeometryProvider(geomCollection.Collection);
                        break;
                    case AnalyzeEngine.XIxravio:
                        var vectorLayer2 = _layerMgr.GetLayerByName("IxravioSoil") as VectorLayer;
                        if (vectorLayer2 == null) return;
                        vectorLayer2.DataSource = new GeometryFeatureProvider(ixravioFeatureTable);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            finally
            {
                // Runs on every exit from the try, including a missing layer or a thrown
                // exception. The selection is dropped only after a group was removed, then the map
                // is redrawn once.
                if (removedEmbankGroup == true)
                {
                    _myParent.CancelMeshSelection();
                }
                _layerMgr.ReDrawMap(false);
            }
        }

        /// <summary>
        /// Builds an eight-point closed ring on one side of a cell. Sizes are fractions of the cell
        /// height and width: a sixteenth, an eighth, a quarter and a half. Points one to three
        /// zigzag along one line, points four to eight zigzag back along a second line, and the
        /// first point is repeated to close the ring. Returns null for a direction outside the four
        /// sides.
        /// </summary>
        LinearRing CreateBreakLinearRing(Point meshCenterPos, double meshHeight, double meshWidth, MeshBase.IxravioMeshDirection direction)
        {
            var hSpaceShort = meshHeight / 16;
            var wSpaceShort = meshWidth / 16;
            var hSpace = meshHeight / 8;
            var wSpace = meshWidth / 8;
            var hSpaceLong = meshHeight / 4;
            var wSpaceLong = meshWidth / 4;
            var hSpaceL = meshHeight / 2;
            var wSpaceL = meshWidth / 2;

            var h3 = hSpaceShort;
            var w3 = wSpaceShort;
            // h3 and w3 end up as one third of the quarter size, which is the step between zigzag
            // teeth.
            h3 = hSpaceLong / 3;
            w3 = wSpaceLong / 3;

            Point p;
            double x;

            double x1, y1;
            double x2, y2;
            double x3, y3, y4;
            double x4;
            double y;

            //Polygonの開始
            var geom = new LinearRing();
            switch (direction)
            {
                case MeshBase.IxravioMeshDirection.西側:
                    // Example with a 16 by 16 cell centered at (0,0): start x is -4, y1 is 2, y2
                    // is 1, y3 is -2 and y4 is -1. The points run (-4,2), (-5.33,1), (-6.67,2),
                    // then x jumps to -8 for (-8,1), (-8,-2), (-6.67,-1), (-5.33,-2), (-4,-1), and
                    // the ring closes at (-4,2).
                    p = new Point(meshCenterPos.X - wSpaceLong, meshCenterPos.Y);
                    x = p.X;
                    //y
                    y1 = p.Y + hSpace;
                    y2 = p.Y + hSpaceShort;
                    y3 = p.Y - hSpace;
                    y4 = p.Y - hSpaceShort;
                    //1点
                    p = new Point(x, y1);
                    geom.Vertices.Add(p);
                    //2点
                    x -= w3;
                    p = new Point(x, y2);
                    geom.Vertices.Add(p);
                    //3点
                    x -= w3;
                    p = new Point(x, y1);
                    geom.Vertices.Add(p);
                    //x
                    x = meshCenterPos.X - wSpaceL;
                    //4点
                    p = new Point(x, y2);
                    geom.Vertices.Add(p);
                    //5点
                    p = new Point(x, y3);
                    geom.Vertices.Add(p);
                    //6点
                    x += w3;
                    p = new Point(x, y4);
                    geom.Vertices.Add(p);
                    //7点
                    x += w3;
                    p = new Point(x, y3);
                    geom.Vertices.Add(p);
                    //8点
                    x += w3;
                    p = new Point(x, y4);
                    geom.Vertices.Add(p);
                    //閉じる
                    geom.Vertices.Add(geom.Vertices[0]);
                    break;

                case MeshBase.IxravioMeshDirection.東側:
                    // Starts at the east edge and steps inward for points two and three. Points
                    // four to eight restart from a second x and step outward.
                    p = new Point(meshCenterPos.X + wSpaceL, meshCenterPos.Y);
                    x = p.X;
                    //y
                    y1 = p.Y + hSpace;
                    y2 = p.Y + hSpaceShort;
                    y3 = p.Y - hSpace;
                    y4 = p.Y - hSpaceShort;
                    //1点
                    p = new Point(x, y1);
                    geom.Vertices.Add(p);
                    //2点
                    x -= w3;
                    p = new Point(x, y2);
                    geom.Vertices.Add(p);
                    //3点
                    x -= w3;
                    p = new Point(x, y1);
                    geom.Vertices.Add(p);
                    //x
                    x = meshCenterPos.X + wSpaceL - hSpaceLong;
                    //4点
                    p = new Point(x, y2);
                    geom.Vertices.Add(p);
                    //5点
                    p = new Point(x, y3);
                    geom.Vertices.Add(p);
                    //6点
                    x += w3;
                    p = new Point(x, y4);
                    geom.Vertices.Add(p);
                    //7点
                    x += w3;
                    p = new Point(x, y3);
                    geom.Vertices.Add(p);
                    //8点
                    x += w3;
                    p = new Point(x, y4);
                    geom.Vertices.Add(p);
                    //閉じる
                    geom.Vertices.Add(geom.Vertices[0]);
                    break;

                case MeshBase.IxravioMeshDirection.北側:
                    // Mirrors the side pattern on y: it starts at the north edge and steps down by
                    // h3 for points two and three. It then restarts a quarter height lower and
                    // steps up for points six to eight. x1 to x4 give the horizontal offsets.
                    p = new Point(meshCenterPos.X, meshCenterPos.Y + hSpaceL);
                    y = p.Y;
                    //x
                    x1 = p.X - wSpace;
                    x2 = p.X - wSpace + hSpaceShort;
                    x3 = p.X + wSpace;
                    x4 = p.X + wSpaceShort;
                    //1点
                    p = new Point(x1, y);
                    geom.Vertices.Add(p);
                    //2点
                    y -= h3;
                    p = new Point(x2, y);
                    geom.Vertices.Add(p);
                    //3点
                    y -= h3;
                    p = new Point(x1, y);
                    geom.Vertices.Add(p);
                    //y
                    y = meshCenterPos.Y + hSpaceL - hSpaceLong;
                    //4点
                    p = new Point(x2, y);
                    geom.Vertices.Add(p);
                    //5点
                    p = new Point(x3, y);
                    geom.Vertices.Add(p);
                    //6点
                    y += h3;
                    p = new Point(x4, y);
                    geom.Vertices.Add(p);
                    //7点
                    y += h3;
                    p = new Point(x3, y);
                    geom.Vertices.Add(p);
                    //8点
                    y += h3;
                    p = new Point(x4, y);
                    geom.Vertices.Add(p);
                    //閉じる
                    geom.Vertices.Add(geom.Vertices[0]);
                    break;

                case MeshBase.IxravioMeshDirection.南側:
                    // Starts a quarter height below the center and steps down. It then restarts at
                    // the south edge and steps up.
                    p = new Point(meshCenterPos.X, meshCenterPos.Y - hSpaceLong);
                    y = p.Y;
                    //x
                    x1 = p.X - wSpace;
                    x2 = p.X - wSpace + hSpaceShort;
                    x3 = p.X + wSpace;
                    x4 = p.X + wSpaceShort;
                    //1点
                    p = new Point(x1, y);
                    geom.Vertices.Add(p);
                    //2点
                    y -= h3;
                    p = new Point(x2, y);
                    geom.Vertices.Add(p);
                    //3点
                    y -= h3;
                    p = new Point(x1, y);
                    geom.Vertices.Add(p);
                    //y
                    y = meshCenterPos.Y - hSpaceL;
                    //4点
                    p = new Point(x2, y);
                    geom.Vertices.Add(p);
                    //5点
                    p = new Point(x3, y);
                    geom.Vertices.Add(p);
                    //6点
                    y += h3;
                    p = new Point(x4, y);
                    geom.Vertices.Add(p);
                    //7点
                    y += h3;
                    p = new Point(x3, y);
                    geom.Vertices.Add(p);
                    //8点
                    y += h3;
                    p = new Point(x4, y);
                    geom.Vertices.Add(p);
                    //閉じる
                    geom.Vertices.Add(geom.Vertices[0]);
                    break;

                default:
                    // CreateEmbankView takes this null as no marker.
                    geom = null;
                    break;
            }

            return geom;
        }

        /// <summary>
        /// Shows the embankment table in the edit form with the embankment of the clicked mesh selected.
        /// </summary>
        public void DisplayEmbankDetails(Point clickWorldPos)
        {
            var frmOBKdetail = _formMgr.FrmEnbankEdit;
            // The form receives the whole table first. The mesh under the click is selected only
            // if the click hit a mesh; a miss leaves the table shown with no selection.
            frmOBKdetail.DisplayData(_editMgr.Enbankment);
            MeshRecord meshRec;
            if (_editMgr.MeshMapData.GetMeshRecord(clickWorldPos.X, clickWorldPos.Y, out meshRec))
            {
                frmOBKdetail.EmbankMeshSelected(meshRec.MeshNumber);
            }
            // Show is called only when the form is hidden, so an open form is reused as it is.
            if (frmOBKdetail.Visible == false)
            {
                frmOBKdetail.Show();
            }
        }

        /// <summary>
        /// Adds one feature row whose IxravioBank column holds the draw-type name the layer style
        /// uses to tell banks, backgrounds and break markers apart.
        /// </summary>
        private void AddIxravioBankFeature(string drawTypeName, FeatureDataTable table, Point meshCenterPos, Polygon polygon)
        {
            var newRow = table.NewRow();
            newRow["IxravioBank"] = drawTypeName;
            newRow["MeshCenterPos"] = meshCenterPos;
            newRow.Geometry = polygon;
            table.AddRow(newRow);
        }
    }
}
