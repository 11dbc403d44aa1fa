/*
 * Builds the mesh grid shown on the map, rebuilds the river-network layers, deletes placed objects
 * inside a drawn polygon, and computes routes along a drawn polyline, all as parts of the main
 * form. A mesh range entered by dragging or by clicking a bottom-left corner goes through
 * SetMeshRange. That method rebuilds the mesh table and the "Mesh" layer via MakeMeshLayer, warns
 * if the calculation-mesh limit is exceeded, and redraws. Each mesh record holds a back-reference
 * (MeshRefernce) to its drawn ObnodorMesh, and the selection and type-change methods update both,
 * so the table and the map stay in step. The area-deletion methods turn the first polygon of the
 * rubber band into a set of mesh numbers, remove the objects whose mesh number is in that set, and
 * then rebuild the affected layers. The route methods build a Creater over the current mesh
 * division extent and the points of the drawn polyline.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.RouteCreater;
using Dorlevel.RouteCreater.Attr;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using ObdeLin.Layers;
using RenvoZa;
using RenvoZa.Drawing;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Layers;

namespace ObdeLin
{
    /// <summary>
    /// メインフォーム: メッシュ、河道、範囲指定の削除、連続配置のルート
    /// </summary>
    public partial class frmMain
    {
        #region メッシュ

        /// <summary>
        /// メッシュレイヤの作成
        /// </summary>
        /// <param name="topLeft">メッシュ範囲の左上</param>
        /// <param name="bottomRight">メッシュ範囲の右下</param>
        /// <param name="divisionHeight">メッシュの高さ</param>
        /// <param name="divisionWidth">メッシュの幅</param>
        /// <param name="addDataClassFlg">true:範囲からメッシュを作り直す、false:今のメッシュで表示のみ作り直す</param>
        public void MakeMeshLayer(Point topLeft, Point bottomRight, double divisionHeight, double divisionWidth, bool addDataClassFlg)
        {
            // The table is read first because both branches use it: with addDataClassFlg false the
            // existing records are only redrawn, and their types and corners are kept.
            var meshTbl = _editManager.MeshMapData;
            if (addDataClassFlg)
            {
                // Rounding to 6 decimals before Ceiling stops floating-point noise from adding a
                // column. A span of 3000.0000001 with width 1000 gives 3.0000000001, which rounds
                // to 3.0 and yields 3 columns. A span of 3500 gives 3.5, which yields 4. Max(1, …)
                // keeps at least one mesh even for a zero or reversed span.
                var countX = Math.Max(1, (int)Math.Ceiling(Math.Round((bottomRight.X - topLeft.X) / divisionWidth, 6)));
                var countY = Math.Max(1, (int)Math.Ceiling(Math.Round((topLeft.Y - bottomRight.Y) / divisionHeight, 6)));
                // The right and bottom edges snap to whole meshes, so the grid can extend past the
                // requested corner: left 0, width 1000 and 4 columns put the right edge at 4000
                // even when 3500 was asked for.
                var right = topLeft.X + countX * divisionWidth;
                var bottom = topLeft.Y - countY * divisionHeight;
                var div = _editManager.MeshDivInfo;
                div.DivisionCountX = countX;
                div.DivisionCountY = countY;
                div.DivisionWidth = divisionWidth;
                div.DivisionHeight = divisionHeight;
                div.TopLeft = new Point(topLeft.X, topLeft.Y);
                div.TopRight = new Point(right, topLeft.Y);
                div.BotoomLeft = new Point(topLeft.X, bottom);
                div.BotoomRight = new Point(right, bottom);
                // The caller's corner is replaced by the snapped one, so the layer extent set at
                // the end of the method matches the grid that was actually built.
                bottomRight = div.BotoomRight;

                meshTbl.MeshWidth = divisionWidth;
                meshTbl.MeshHeight = divisionHeight;
                // The array must be initialised before SetMeshCorners, because corners are
                // computed per record from its indices. Every record is then reset to a
                // calculation mesh, so types from any previous grid are discarded.
                meshTbl.MeshArrayInit(countX, countY);
                SetMeshCorners();
                foreach (var rec in meshTbl.MeshRecords)
                {
                    rec.MeshType = MeshDataTable.MeshType.CalculationMesh;
                    rec.IxravioMeshAttribute = IxravioMeshClass.CalculationMesh;
                }
                // The valid-mesh counts are recomputed only after all types are set, so they
                // reflect the fresh all-calculation grid.
                meshTbl.CountValidMesh();
            }

            var geometries = new Collection<Geometry>();
            foreach (var rec in meshTbl.MeshRecords)
            {
                // Records whose top-left and top-right X are equal have zero width. They get no
                // polygon, and their MeshRefernce is not assigned in this pass.
                if (rec.MapWorldTopLeft.X == rec.MapWorldTopRight.X)
                {
                    continue;
                }
                var corners = new List<Point> { rec.MapWorldTopLeft, rec.MapWorldTopRight, rec.MapWorldBottomRight, rec.MapWorldBottomLeft };
                // The ring is closed by appending the first corner again, while SidePoint keeps
                // the open four-corner list in the order top-left, top-right, bottom-right,
                // bottom-left.
                var mesh = new ObnodorMesh(new LinearRing(corners.Concat(new[] { rec.MapWorldTopLeft }).ToList()))
                {
                    MeshNumber = rec.MeshNumber,
                    MeshPosition = new System.Drawing.Point(rec.MeshRealXIndex, rec.MeshRealYIndex),
                    MeshCenterPoint = rec.MapWorldCenterLocation,
                    SidePoint = corners
                };
                // The record-to-drawing link is what the selection, type-change and lookup methods
                // use to reach the map object for a record.
                rec.MeshRefernce = mesh;
                SetMeshFlags(rec, mesh);
                geometries.Add(mesh);
            }
            var meshLayer = (MeshLayer)MapView.Map.GetLayerByName("Mesh");
            meshLayer.DataSource = new GeometryProvider(geometries);
            // With no geometries the layer keeps its previous TopLeft/BottomRight extent.
            if (geometries.Count > 0)
            {
                meshLayer.TopLeft = topLeft;
                meshLayer.BottomRight = bottomRight;
            }
        }

        /// <summary>
        /// 各メッシュの四隅と中心をメッシュ分割の情報から求める
        /// </summary>
        private void SetMeshCorners()
        {
            // Derives each record's geometry purely from the division origin and its X/Y indices;
            // Y indices count downward from the top edge.
            var div = _editManager.MeshDivInfo;
            double width = div.DivisionWidth, height = div.DivisionHeight;
            foreach (var rec in _editManager.MeshMapData.MeshRecords)
            {
                // Example: TopLeft (0, 5000), width 1000, height 500, indices (2, 3) give left
                // 2000, top 3500, bottom 3000, and centre (2500, 3250).
                var left = div.TopLeft.X + rec.MeshRealXIndex * width;
                var top = div.TopLeft.Y - rec.MeshRealYIndex * height;
                rec.MapWorldTopLeft = new Point(left, top);
                rec.MapWorldTopRight = new Point(left + width, top);
                rec.MapWorldBottomLeft = new Point(left, top - height);
                rec.MapWorldBottomRight = new Point(left + width, top - height);
                rec.MapWorldCenterLocation = new Point(left + width / 2, top - height / 2);
                // Clearing the flag makes later callers run InitMeshCenter again before
                // IntersectsWith, because the corners have just changed.
                rec.IsInitMeshCenter = false;
            }
        }

        /// <summary>メッシュの属性を地図のメッシュに写す</summary>
        private void SetMeshFlags(MeshRecord rec, ObnodorMesh mesh)
        {
            // X-Ixravio meshes take their flags from IxravioMeshAttribute and are never drawn as
            // empty; other engines use MeshType, where Empty is possible.
            if (_editManager.EngineClass == AnalyzeEngine.XIxravio)
            {
                mesh.IsEmptyMesh = false;
                mesh.IsUnCalculationMesh = rec.IxravioMeshAttribute == IxravioMeshClass.UnCalculationMesh;
                mesh.IsSeaSideMesh = rec.IxravioMeshAttribute == IxravioMeshClass.SeaSide;
                mesh.IsRiverOrLakeMesh = rec.IxravioMeshAttribute == IxravioMeshClass.RiverOrLake;
            }
            else
            {
                mesh.IsEmptyMesh = rec.MeshType == MeshDataTable.MeshType.Empty;
                mesh.IsUnCalculationMesh = rec.MeshType == MeshDataTable.MeshType.UnCalculationMesh;
            }
            mesh.IsSelected = rec.IsSelected;
        }

        /// <summary>
        /// ドラッグした矩形でメッシュ範囲を決める
        /// </summary>
        public void MeshDomainDecision(Point dragStart, Point dragEnd)
        {
            // The drag is normalised so it works in any direction; world Y grows upward, so the
            // top edge is the larger Y.
            var topLeft = new Point(Math.Min(dragStart.X, dragEnd.X), Math.Max(dragStart.Y, dragEnd.Y));
            var bottomRight = new Point(Math.Max(dragStart.X, dragEnd.X), Math.Min(dragStart.Y, dragEnd.Y));
            var div = _editManager.MeshDivInfo;
            // A range narrower or lower than one mesh is rejected, and the edit state is returned
            // to drag start so the user can drag again without reselecting the tool.
            if (bottomRight.X - topLeft.X < div.DivisionWidth || topLeft.Y - bottomRight.Y < div.DivisionHeight)
            {
                MessageBox.Show("メッシュ範囲はメッシュ1つ分以上の大きさで指定してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                EditState = EditMode.MeshRectangularDragStart;
                return;
            }
            SetMeshRange(topLeft, bottomRight);
        }

        /// <summary>
        /// メッシュ数を入力したメッシュ範囲の左下を決める
        /// </summary>
        public void SetMeshArea(Point bottomLeft)
        {
            var div = _editManager.MeshDivInfo;
            // Uses the counts held in _meshAreaCountX/Y. For example, counts 10 × 5 with 100 × 100
            // meshes and a bottom-left of (0, 0) give top-left (0, 500) and bottom-right (1000,
            // 0).
            var topLeft = new Point(bottomLeft.X, bottomLeft.Y + _meshAreaCountY * div.DivisionHeight);
            var bottomRight = new Point(bottomLeft.X + _meshAreaCountX * div.DivisionWidth, bottomLeft.Y);
            SetMeshRange(topLeft, bottomRight);
        }

        private void SetMeshRange(Point topLeft, Point bottomRight)
        {
            var div = _editManager.MeshDivInfo;
            // Mesh-dependent data is reset only when the flag is set, and the flag is then
            // cleared, so a later range change in the same session keeps that data.
            if (IsDataInitAfterMapDrawMesh)
            {
                _editManager.MeshDependenceDataInitialize();
                IsDataInitAfterMapDrawMesh = false;
            }
            MakeMeshLayer(topLeft, bottomRight, div.DivisionHeight, div.DivisionWidth, true);
            // The limit check only warns; the new grid stays in place either way.
            CheckOverMeshCount();
            EditState = EditMode.MeshRectangularDecision;
            if (FormManager.FrmMeshGridEditer.Visible)
            {
                FormManager.FrmMeshGridEditer.DisplayData(_editManager);
            }
            ReDrawMap(false);
        }

        /// <summary>
        /// メッシュの原点(相対番号の基準)を指定位置のメッシュにする
        /// </summary>
        public void SetNewMeshCenterPosition(Point worldPos)
        {
            MeshRecord rec;
            // A click outside every mesh leaves the origin unchanged.
            if (!_editManager.MeshMapData.GetMeshRecord(worldPos.X, worldPos.Y, out rec))
            {
                return;
            }
            _editManager.MeshMapData.SetMeshCenterIndex(rec.MeshRealXIndex, rec.MeshRealYIndex);
            MsgBox.Show(MsgBox.メッセージ.メッシュ位置を再設定しました, MsgBox.タイトル.処理完了, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 範囲内のメッシュ番号(無ければ-1)
        /// </summary>
        public int GetMeshNumber(BoundingBox bbox)
        {
            MeshRecord rec;
            // Returns -1 when the centre of the box falls outside the grid.
            return GetMeshRecord(bbox, out rec) ? rec.MeshNumber : -1;
        }

        /// <summary>
        /// 範囲の中心にあるメッシュ
        /// </summary>
        public bool GetMeshRecord(BoundingBox bbox, out MeshRecord record)
        {
            // Only the centroid decides the mesh; how much of the box overlaps other meshes is
            // ignored.
            var center = bbox.GetCentroid();
            return _editManager.MeshMapData.GetMeshRecord(center.X, center.Y, out record);
        }

        /// <summary>
        /// 位置にあるメッシュと、その地図上のメッシュ
        /// </summary>
        public bool GetMeshRecord(Point worldPos, out MeshRecord record, out ObnodorMesh mesh)
        {
            mesh = null;
            if (!_editManager.MeshMapData.GetMeshRecord(worldPos.X, worldPos.Y, out record))
            {
                return false;
            }
            mesh = record.MeshRefernce;
            // Returns false also when the record exists but has no drawn mesh, and in that case
            // record is still set.
            return mesh != null;
        }

        /// <summary>
        /// 範囲内のメッシュの状態を変える
        /// </summary>
        public void SetMeshStateInMap(BoundingBox bbox, MeshAttrbute attr, bool value, bool isReDraw)
        {
            foreach (var rec in _editManager.MeshMapData.MeshRecords)
            {
                // Bounding-box intersection includes meshes only partly covered by bbox; records
                // without a drawn mesh are skipped.
                if (rec.MeshRefernce == null || !bbox.Intersects(rec.MeshRefernce.GetBoundingBox()))
                {
                    continue;
                }
                // Only IsSelected is handled; any other attribute leaves the records untouched.
                switch (attr)
                {
                    case MeshAttrbute.IsSelected:
                        rec.IsSelected = value;
                        rec.MeshRefernce.IsSelected = value;
                        break;
                }
            }
            if (isReDraw)
            {
                ReDrawMap(false);
            }
        }

        /// <summary>
        /// メッシュの選択を全て解除する
        /// </summary>
        public void CancelMeshSelection()
        {
            foreach (var rec in _editManager.MeshMapData.MeshRecords)
            {
                rec.IsSelected = false;
                if (rec.MeshRefernce != null)
                {
                    rec.MeshRefernce.IsSelected = false;
                }
            }
            // The mesh-drain window's target list is emptied as well, so it does not keep meshes
            // that are no longer shown as selected.
            if (MeshDrainEnv != null)
            {
                MeshDrainEnv.TargetMeshs.Clear();
            }
            ReDrawMap(false);
        }

        /// <summary>
        /// OBNODORのメッシュ種別を変更する
        /// </summary>
        public void ChangeObnodorMeshType(MeshRecord record, ObnodorMesh mesh, MeshDataTable.MeshType meshType)
        {
            record.MeshType = meshType;
            SetMeshFlags(record, mesh);
            ReDrawMap(false);
        }

        /// <summary>
        /// X-Ixravioのメッシュ種別を変更する
        /// </summary>
        public void ChangeIxravioMeshType(MeshRecord record, ObnodorMesh mesh, IxravioMeshClass meshClass, bool isFixWaterLevel)
        {
            record.IxravioMeshAttribute = meshClass;
            // The river/lake flag follows the class, and fixed depth can be true only for
            // RiverOrLake; switching to any other class clears both.
            record.IxravioHasRiverOrLake = meshClass == IxravioMeshClass.RiverOrLake;
            record.IxravioIsFixedDepth = meshClass == IxravioMeshClass.RiverOrLake && isFixWaterLevel;
            SetMeshFlags(record, mesh);
            ReDrawMap(false);
        }

        /// <summary>
        /// 描いた多角形の内側を計算対象、外側を計算対象外にする
        /// </summary>
        public void SetUnCalc()
        {
            // Only the first polygon of the rubber band counts; with none, nothing changes. The
            // whole grid is rewritten, so every mesh outside the polygon becomes uncalculated.
            var area = _rubberBand.Geometries.OfType<Polygon>().FirstOrDefault();
            if (area == null)
            {
                return;
            }
            var isIxravio = _editManager.EngineClass == AnalyzeEngine.XIxravio;
            // A HashSet gives constant-time membership tests in the loop over every record.
            var inside = new HashSet<MeshRecord>(Utils.GetMeshRecordsWithIntersects(_editManager.MeshMapData, area));
            foreach (var rec in _editManager.MeshMapData.MeshRecords)
            {
                if (isIxravio)
                {
                    rec.IxravioMeshAttribute = inside.Contains(rec) ? IxravioMeshClass.CalculationMesh : IxravioMeshClass.UnCalculationMesh;
                }
                else if (rec.MeshType != MeshDataTable.MeshType.Empty)
                {
                    rec.MeshType = inside.Contains(rec) ? MeshDataTable.MeshType.CalculationMesh : MeshDataTable.MeshType.UnCalculationMesh;
                }
                if (rec.MeshRefernce != null)
                {
                    SetMeshFlags(rec, rec.MeshRefernce);
                }
            }
        }

        /// <summary>
        /// 計算メッシュ数が上限を超えていないか。超えていれば知らせる。
        /// </summary>
        public bool CheckOverMeshCount()
        {
            var meshTbl = _editManager.MeshMapData;
            meshTbl.CountValidMesh();
            var isIxravio = _editManager.EngineClass == AnalyzeEngine.XIxravio;
            // The count compared with the limit is valid meshes minus uncalculated ones. For
            // example, 1200 valid and 200 uncalculated gives 1000. The limit depends on the
            // engine.
            var count = isIxravio ? meshTbl.ValidIxravioMeshCount - meshTbl.UnCalcIxravioMeshCount : meshTbl.ValidMeshCount - meshTbl.UnCalcMeshCount;
            var max = isIxravio ? AppConfig.MaxMeshCount : AppConfig.MaxObnodorCalcMeshCount;
            // Returns true only when the limit is exceeded, after showing the warning.
            if (count <= max)
            {
                return false;
            }
            MessageBox.Show("計算対象メッシュ数(" + count + ")が上限(" + max + ")を超えています。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        #endregion

        #region 河道

        /// <summary>
        /// 河道網のレイヤを作り直す
        /// </summary>
        public void MakeRiverLayers()
        {
            // Fresh tables on every call, so features from earlier builds are dropped rather than
            // merged.
            _rcTable = new RiverChannelDataTable();
            _rcGridTable = new RiverChannelGridDataTable();
            _brokenPointTable = new BrokenPointDataTable();
            _reservoirTable = new RegulatingReservoirDataTable();
            _riverArrowTable = new RiverArrowDataTable();
            var maker = new Layers.RiverChannelDataSourceMaker();
            // Channels with fewer than two sections are skipped.
            foreach (var channel in _editManager.RiverChannelTbl.RiverChannels.Where(c => c.Sections.Count >= 2))
            {
                maker.Make2(channel, _rcTable, _rcGridTable, _brokenPointTable, _reservoirTable, _riverArrowTable);
            }
            SetLayerSource("RiverChannelLayer", _rcTable);
            SetLayerSource("RiverChannelGridLayer", _rcGridTable);
            SetLayerSource("BrokenPoint", _brokenPointTable);
            SetLayerSource("RegulatingReservoir", _reservoirTable);
            SetLayerSource("RiverArrow", _riverArrowTable);
        }

        /// <summary>
        /// Works for both vector and label layers; a missing layer or one of another type is left
        /// unchanged.
        /// </summary>
        private void SetLayerSource(string layerName, FeatureDataTable table)
        {
            var layer = MapView.Map.GetLayerByName(layerName);
            var vectorLayer = layer as VectorLayer;
            if (vectorLayer != null)
            {
                vectorLayer.DataSource = new GeometryFeatureProvider(table);
            }
            var labelLayer = layer as LabelLayer;
            if (labelLayer != null)
            {
                labelLayer.DataSource = new GeometryFeatureProvider(table);
            }
        }

        private IEnumerable<FeatureDataRow> RiverObjectRows()
        {
            // Only cross-section, broken-point and reservoir rows are searchable; tables still
            // null before the first MakeRiverLayers are skipped.
            var tables = new FeatureDataTable[] { _rcGridTable, _brokenPointTable, _reservoirTable };
            return tables.Where(t => t != null).SelectMany(t => t.Rows.Cast<FeatureDataRow>());
        }

        /// <summary>
        /// 河道の地物(断面、破堤点、調節池)のデータから行を探す
        /// </summary>
        public FeatureDataRow SearchFeatureRow(object dataValue)
        {
            // The static Equals handles a null cell or a null dataValue and compares by value.
            return RiverObjectRows().FirstOrDefault(row => Equals(row["DataValue"], dataValue));
        }

        /// <summary>
        /// 河道の地物をIDから探す
        /// </summary>
        public FeatureDataRow SearchFeatureRow<T>(ObjectId<T> objectId)
        {
            // A null or empty id returns null without scanning any rows.
            if (objectId == null || objectId.IsEmpty)
            {
                return null;
            }
            return RiverObjectRows().FirstOrDefault(row =>
            {
                var value = row["DataValue"] as IObjectId<T>;
                return value != null && value.ObjId == objectId;
            });
        }

        private FeatureDataRow _flashRow;
        private int _flashCount;

        /// <summary>
        /// 河道断面を点滅させて位置を知らせる
        /// </summary>
        public void FlashRiverSection<T>(ObjectId<T> objectId)
        {
            _flashRow = SearchFeatureRow(objectId);
            if (_flashRow == null)
            {
                return;
            }
            RiverSectionLayerVisible = true;
            // The row and a tick count of 6 are kept in fields rather than locals, so they outlive
            // this call while riverSectionTimer runs.
            _flashCount = 6;
            riverSectionTimer.Start();
        }

        #endregion

        #region 範囲指定の削除

        /// <summary>描いた多角形に掛かるメッシュの番号</summary>
        private HashSet<int> MeshNumbersInArea()
        {
            // With no polygon an empty set is returned, so the delete methods remove nothing.
            var area = _rubberBand.Geometries.OfType<Polygon>().FirstOrDefault();
            if (area == null)
            {
                return new HashSet<int>();
            }
            return new HashSet<int>(Utils.GetMeshRecordsWithIntersects(_editManager.MeshMapData, area).Select(m => m.MeshNumber));
        }

        /// <summary>範囲内の人孔を削除する</summary>
        public void SetIxravioManholeDeleteArea()
        {
            var meshes = MeshNumbersInArea();
            // The matches are copied to a list first, so the removal calls inside the loop do not
            // disturb the query.
            foreach (var record in _editManager.ManHoleData.ManHoleRecords.Where(r => meshes.Contains(r.ManHoleMeshNumber)).ToList())
            {
                Class.AssistEdit.RemoveMapObjcts.RemoveManhole(new SelectedItemInMap { MyInstance = record });
            }
            _editManager.ManHoleData.ReBuildManHoleLocationTable();
            // The layers are rebuilt with the add flag off; the dummy points are ignored in that
            // mode.
            MakeManHoleLayer(new Point(0, 0), false);
            MakeDuctLineLayer(new Point(0, 0), new Point(0, 0), null, null, false);
            MakeIxravioCatchAreaLayer(false);
        }

        /// <summary>範囲内の排水路を削除する</summary>
        public void SetIxravioWaterWayDeleteArea()
        {
            DeleteWaterWayInArea(false);
        }

        /// <summary>範囲内の下水路を削除する</summary>
        public void SetIxravioSewageDeleteArea()
        {
            DeleteWaterWayInArea(true);
        }

        /// <summary>
        /// 範囲内のメッシュの排水路(または下水路)を外し、どちらも無くなった水路は削除する
        /// </summary>
        private void DeleteWaterWayInArea(bool isSewage)
        {
            var meshes = MeshNumbersInArea();
            var table = _editManager.WaterWayData;
            // ToList is needed because groups are removed from WaterWayGroup inside the loop.
            foreach (var group in table.WaterWayGroup.Where(g => meshes.Contains(g.MeshNumber)).ToList())
            {
                foreach (var record in group.WaterWayRecords)
                {
                    if (isSewage)
                    {
                        record.HasIxravioSewage = false;
                    }
                    else
                    {
                        record.HasIxravioWaterWay = false;
                    }
                }
                // A record survives while it still carries the other kind of channel; a group left
                // with no records is dropped entirely.
                group.WaterWayRecords.RemoveAll(r => !r.HasIxravioWaterWay && !r.HasIxravioSewage);
                if (group.WaterWayRecords.Count == 0)
                {
                    table.WaterWayGroup.Remove(group);
                }
            }
            // The lookup dictionary is rebuilt after the removals so it does not point at deleted
            // groups.
            table.ReBuildWaterWayGrpDict();
            _waterWayMaker.CreateWaterWayView(false);
        }

        /// <summary>範囲内の盛土を削除する</summary>
        public void SetIxravioEmBankDeleteArea()
        {
            var meshes = MeshNumbersInArea();
            // An embankment group is removed when its own mesh number lies in the polygon.
            _editManager.Enbankment.EnbankmentGroupRecords.RemoveAll(g => meshes.Contains(g.MeshNumber));
            _embankMaker.CreateEmbankView(true);
            if (FormManager.FrmEnbankEdit.Visible)
            {
                FormManager.FrmEnbankEdit.DisplayData(_editManager.Enbankment);
            }
        }

        /// <summary>範囲内の排水機場(排水路)を削除する</summary>
        public void SetIxravioWaterWayPumpBaseDeleteArea()
        {
            DeletePumpsInArea(_editManager.IxravioWaterWayPumpBase);
        }

        /// <summary>範囲内の排水機場(下水路)を削除する</summary>
        public void SetIxravioSewagePumpBaseDeleteArea()
        {
            DeletePumpsInArea(_editManager.IxravioSewagePumpBase);
        }

        private void DeletePumpsInArea(PumpDataTable table)
        {
            var meshes = MeshNumbersInArea();
            table.PumpDataRecords.RemoveAll(p => meshes.Contains(p.PumpPositionMesh));
            // The pump selection is cleared because the selected pump may just have been deleted.
            SelectPump(null);
            MakePumpLayer(new Point(0, 0), false);
        }

        #endregion

        #region 連続配置のルート

        /// <summary>
        /// 描いた線に沿ってメッシュを通るルートを求める(無ければnull)
        /// </summary>
        public Creater GetRoute()
        {
            var creater = NewRouteCreater();
            creater.GetRoute(PolyLinePoints());
            // Returns null when the drawn line produced no route cells.
            return creater.Route.Count > 0 ? creater : null;
        }

        /// <summary>
        /// 描いた線に沿ってメッシュの辺を通るルートを求める(無ければnull)
        /// </summary>
        public Creater GetRouteAlongEdges()
        {
            var creater = NewRouteCreater();
            creater.GetRouteAlongEdges(PolyLinePoints());
            return creater.Route.Count > 0 ? creater : null;
        }

        private Creater NewRouteCreater()
        {
            var div = _editManager.MeshDivInfo;
            var engine = _editManager.EngineClass == AnalyzeEngine.XIxravio ? EngineAttr.Ixravio : EngineAttr.Obnodor;
            // The region is the whole grid. For example, 10 columns of 100 give a width of 1000,
            // measured from TopLeft.
            var region = new RectangleD(div.TopLeft.X, div.TopLeft.Y, div.DivisionCountX * div.DivisionWidth, div.DivisionCountY * div.DivisionHeight);
            return new Creater(engine, region, new SizeD(div.DivisionWidth, div.DivisionHeight));
        }

        private List<PointD> PolyLinePoints()
        {
            return _polyLine.Points.Select(p => new PointD(p.X, p.Y)).ToList();
        }

        /// <summary>
        /// 描きかけの線を消す
        /// </summary>
        public void ClearPolyLine()
        {
            _polyLine.Clear();
            // Points still present after Clear are popped one at a time until none remain, before
            // the line is rebound to its layer.
            while (_polyLine.Points.Count > 0)
            {
                _polyLine.RemoveLastPoint();
            }
            var layer = MapView.Map.GetLayerByName("PolyLines") as RubberBandLayer;
            if (layer != null)
            {
                _polyLine.SetDataSource(layer);
            }
        }

        /// <summary>
        /// 描きかけの多角形を消す
        /// </summary>
        public void ClearRubberBand()
        {
            // Clears both the geometries and the vertex list, then rebinds to the "RubberBand"
            // layer if it exists.
            _rubberBand.Clear();
            _rubberBand.ClearPoints();
            var layer = MapView.Map.GetLayerByName("RubberBand") as RubberBandLayer;
            if (layer != null)
            {
                _rubberBand.SetDataSource(layer);
            }
        }

        #endregion
    }
}
