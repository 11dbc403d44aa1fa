/*
 * Places and selects map objects for the main form: rain stations, manholes and duct lines, pumps,
 * dummy-mesh boundaries, waterways and embankments. Each Make…Layer method can add one record to
 * its data table and then rebuilds its layer from the whole table, so the display follows the
 * table. The click handlers first check the click, turning a hit on an existing object into a
 * selection and enforcing the mesh range and count limits. They then call the maker and refresh an
 * open edit form. Selection collects items in _selectedItemsArray, marks them on the "Selected"
 * layer and raises the matching Selected… event when it has subscribers. Embankment bulk input
 * keeps the start mesh between two clicks, finds routes over a converted map with an A* search,
 * and spreads heights along the chosen route.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Layers;
using SharpMap.Rendering.Thematics;

namespace ObdeLin
{
    /// <summary>
    /// メインフォーム: 地図上の配置物(降雨観測所、人孔・管路、ポンプ、ダミーメッシュ、水路、盛土)と選択
    /// </summary>
    public partial class frmMain
    {
        #region 降雨観測所

        /// <summary>
        /// 降雨観測所のレイヤの作成
        /// </summary>
        /// <param name="setLocation">追加する観測所の位置</param>
        /// <param name="addDataClassFlg">観測所を追加するか</param>
        public void MakeRainLayer(Point setLocation, bool addDataClassFlg)
        {
            // Whether or not a station is added, the station numbers, names, point layer and rain
            // areas are rebuilt from the full table.
            var rainTbl = _editManager.RainInfo;
            if (addDataClassFlg)
            {
                var record = new RainDataRecord
                {
                    LocationX = setLocation.X,
                    LocationY = setLocation.Y,
                    WeatherStationName = SubForm.frmRainData.AddNewWsName + (rainTbl.RainRecords.Count + 1)
                };
                // The precipitation table is sized from the request count at creation time.
                record.CreatePrecipitationTable(_editManager.RequestCount);
                rainTbl.RainRecords.Add(record);
            }
            // Station numbers are renumbered before they are used below, both as area keys and for
            // the rain-sphere layer.
            rainTbl.ReMakeWeatherStationNumber();
            // Names go into a separate feature table because the point layer holds bare geometries
            // with no attributes.
            var names = new FeatureDataTable();
            names.Columns.Add("WeatherStationName", typeof(string));
            var points = new Collection<Geometry>();
            foreach (var record in rainTbl.RainRecords)
            {
                var location = new Point(record.LocationX, record.LocationY);
                points.Add(location);
                var row = names.NewRow();
                row["WeatherStationName"] = record.WeatherStationName;
                row.Geometry = location;
                names.AddRow(row);
            }
            ((VectorLayer)MapView.Map.GetLayerByName("WtrStaLocation")).DataSource = new GeometryProvider(points);
            SetLayerSource("WtrStaName", names);

            var meshTbl = _editManager.MeshMapData;
            // Each station's number and location are passed to the mesh table as a VoronoiRecord,
            // with the location given for both point arguments.
            meshTbl.SetWeatherStationArea(rainTbl.RainRecords.Select(r => new VoronoiRecord(r.WeatherStationNumber, new Point(r.LocationX, r.LocationY), new Point(r.LocationX, r.LocationY))).ToList());
            // With no stations the rain-sphere layer is not rebuilt and keeps its previous data
            // source.
            if (rainTbl.RainRecords.Count > 0)
            {
                ((RainSphereLayer)MapView.Map.GetLayerByName("RainSphere")).CreateDataSource(meshTbl);
            }
        }

        /// <summary>
        /// 地図上に降雨観測所を置く
        /// </summary>
        public void SetNewWeatherStationInMap(Point worldPos)
        {
            // 観測所の位置は他の配置物と同じく小数3桁(雨量画面は小数点を除いた整数で位置を照合する)
            worldPos = new Point(Math.Round(worldPos.X, 3, MidpointRounding.AwayFromZero), Math.Round(worldPos.Y, 3, MidpointRounding.AwayFromZero));
            // The position has already been rounded, so the existing-station test and the stored
            // location both use the 3-decimal value.
            var rainTbl = _editManager.RainInfo;
            RainDataRecord record;
            // A click on an existing station selects it instead of adding another.
            if (rainTbl.GetWeatherStationRecord(worldPos, MapView.Map, out record))
            {
                SelectWeatherStation(record);
                return;
            }
            // Refused once the count reaches the limit: with a limit of 50 and 50 stations, the
            // 51st is rejected.
            if (rainTbl.RainRecords.Count >= AppConfig.MaxWeatherStationCount)
            {
                MessageBox.Show("設定できる降雨観測所は " + AppConfig.MaxWeatherStationCount + " 以下です。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MakeRainLayer(worldPos, true);
            if (FormManager.FrmRainEdit.Visible)
            {
                FormManager.FrmRainEdit.DisplayData(rainTbl);
            }
            ReDrawMap(false);
        }

        /// <summary>
        /// 降雨観測所を選択する(nullで解除)
        /// </summary>
        public void SelectWeatherStation(RainDataRecord record)
        {
            // The station name label is not cleared here because SetLabel replaces it below; a
            // null record only clears the other selection layers.
            ClearSelectedLayer(false);
            if (record == null)
            {
                return;
            }
            var location = new Point(record.LocationX, record.LocationY);
            AddSelectedItem(SelectedItemInMap.SelectedItemAttr.気象観測所, record, location);
            SetLabel("SelectWtrStaName", record.WeatherStationName, location);
            if (SelectedWeatherStation != null)
            {
                SelectedWeatherStation(record);
            }
        }

        /// <summary>
        /// 選択中の降雨観測所の名前表示を消す
        /// </summary>
        public void ClearWeatherStatLabelLayer()
        {
            SetLayerSource("SelectWtrStaName", NewLabelTable());
            ReDrawMap(false);
        }

        #endregion

        #region 人孔・管路

        /// <summary>
        /// 人孔のレイヤの作成
        /// </summary>
        /// <param name="setLocation">追加する人孔の位置</param>
        /// <param name="addDataClassFlg">人孔を追加するか</param>
        public void MakeManHoleLayer(Point setLocation, bool addDataClassFlg)
        {
            var mhTbl = _editManager.ManHoleData;
            if (addDataClassFlg)
            {
                // X-Ixravio manholes always use ward 1 and sequential numbers (count + 1); OBNODOR
                // uses the selected ward, raised to at least 1, and an automatic per-ward id.
                var isIxravio = _editManager.EngineClass == AnalyzeEngine.XIxravio;
                var ward = isIxravio ? 1 : Math.Max(1, SelectedDrainageWard);
                MeshRecord mesh;
                // The result is ignored; if no mesh comes back, the mesh number and ground height
                // below fall back to 0.
                _editManager.MeshMapData.GetMeshRecord(setLocation.X, setLocation.Y, out mesh);
                var record = new ManHoleRecord
                {
                    DrainageWardNumber = ward,
                    ManHoleNumber = isIxravio ? mhTbl.ManHoleRecords.Count + 1 : mhTbl.GetAutoManHoleID(ward),
                    ManHoleLocationX = setLocation.X,
                    ManHoleLocationY = setLocation.Y,
                    ManHoleMeshNumber = mesh == null ? 0 : mesh.MeshNumber,
                    ManHoleHigherGround = mesh == null ? 0 : mesh.AverageGroundHigher
                };
                if (isIxravio)
                {
                    // Each X-Ixravio manhole gets its own colour, later used to paint its catch
                    // area.
                    record.IxravioCatchAreaMeshColor = mhTbl.CreateManHoleColor().ToArgb();
                }
                mhTbl.ManHoleRecords.Add(record);
                // The location table is rebuilt right after the add so position lookups find the
                // new manhole.
                mhTbl.ReBuildManHoleLocationTable();
            }
            var names = NewLabelTable();
            var points = new Collection<Geometry>();
            foreach (var record in mhTbl.ManHoleRecords)
            {
                var location = new Point(record.ManHoleLocationX, record.ManHoleLocationY);
                points.Add(location);
                // With the ward option checked the label reads "ward-number", for example "2-15";
                // otherwise just "15".
                AddLabel(names, (Menu_Indication_ShowDuctlineGroupNo.Checked ? record.DrainageWardNumber + "-" : "") + record.ManHoleNumber, location);
            }
            ((VectorLayer)MapView.Map.GetLayerByName("Manhole")).DataSource = new GeometryProvider(points);
            // Unchecking the number option shows an empty label table instead of hiding the layer.
            SetLayerSource("ManholeName", Menu_Indication_ShowManHoleNumber.Checked ? names : NewLabelTable());
        }

        private void SetNewManholeInMap(Point worldPos)
        {
            var mhTbl = _editManager.ManHoleData;
            ManHoleRecord record;
            // A click within ManHoleRange of an existing manhole selects it rather than adding a
            // new one.
            if (mhTbl.GetManholeRecord(worldPos, ManHoleRange, out record))
            {
                SelectManhole(record);
                return;
            }
            MeshRecord mesh;
            // Placement needs a mesh under the click; this also means the record created next
            // always has a mesh.
            if (!_editManager.MeshMapData.GetMeshRecord(worldPos.X, worldPos.Y, out mesh))
            {
                MessageBox.Show("人孔はメッシュの範囲内に配置してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (mhTbl.ManHoleRecords.Count >= AppConfig.MaxManHoleCount)
            {
                MessageBox.Show("設定できる人孔は " + AppConfig.MaxManHoleCount + " 以下です。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MakeManHoleLayer(worldPos, true);
            if (FormManager.FrmMHoleEdit.Visible)
            {
                FormManager.FrmMHoleEdit.DisplayData(_editManager);
            }
            ReDrawMap(false);
        }

        /// <summary>OBNODORの人孔を地図上に置く</summary>
        public void SetNewObnodorManholeInMap(Point worldPos)
        {
            SetNewManholeInMap(worldPos);
        }

        /// <summary>X-Ixravioの人孔を地図上に置く</summary>
        public void SetNewIxravioManholeInMap(Point worldPos)
        {
            SetNewManholeInMap(worldPos);
        }

        /// <summary>人孔を探す範囲(アイコンの半分)</summary>
        private double ManHoleRange
        {
            // Converts half the icon height to world units. With a pixel size of 0.5 and a
            // 32-pixel icon, the search radius is 8.
            get { return MapView.Map.PixelSize * Properties.Resources.Manhole.Height / 2d; }
        }

        /// <summary>
        /// Unlike the station and duct selectors, this takes no null; it marks the manhole, labels
        /// it with its number and raises SelectedManhole.
        /// </summary>
        private void SelectManhole(ManHoleRecord record)
        {
            ClearSelectedLayer(false);
            var location = new Point(record.ManHoleLocationX, record.ManHoleLocationY);
            AddSelectedItem(SelectedItemInMap.SelectedItemAttr.マンホール, record, location);
            ((VectorLayer)MapView.Map.GetLayerByName("SelectedMonhole")).DataSource = new GeometryProvider(new Collection<Geometry> { location });
            SetLabel("SelectManholeName", record.ManHoleNumber.ToString(), location);
            if (SelectedManhole != null)
            {
                SelectedManhole(record);
            }
        }

        /// <summary>
        /// 管路のレイヤの作成
        /// </summary>
        /// <param name="upperPos">上流人孔の位置</param>
        /// <param name="bottomPos">下流人孔の位置</param>
        /// <param name="upperManHole">上流人孔</param>
        /// <param name="bottomManHole">下流人孔</param>
        /// <param name="addDataClassFlg">管路を追加するか</param>
        public void MakeDuctLineLayer(Point upperPos, Point bottomPos, ManHoleRecord upperManHole, ManHoleRecord bottomManHole, bool addDataClassFlg)
        {
            var ductTbl = _editManager.DuctLine;
            if (addDataClassFlg)
            {
                // The new duct takes its ward from the upstream manhole and its length as the
                // straight-line distance between the two positions.
                var record = new DuctLineRecord(upperManHole.DrainageWardNumber)
                {
                    DuctLineNumber = ductTbl.GetAutoDuctLineID(),
                    UpManHoleNumber = upperManHole.ManHoleNumber,
                    BottomManHoleNumber = bottomManHole.ManHoleNumber,
                    UpperDuctPos = new Point(upperPos.X, upperPos.Y),
                    BottomDuctPos = new Point(bottomPos.X, bottomPos.Y),
                    DuctLineLength = upperPos.Distance(bottomPos)
                };
                record.SetDrainageWardNumber(upperManHole.DrainageWardNumber);
                record.SetDuctLineNumber();
                ductTbl.DuctLineRecords.Add(record);
                // The duct dictionary is rebuilt after the add so lookups include the new duct.
                ductTbl.ReBuildDuctLineDictTable();
            }
            var lines = new Collection<Geometry>();
            foreach (var record in ductTbl.DuctLineRecords)
            {
                // Each duct is drawn as a single straight segment from its upper to its bottom
                // position.
                lines.Add(new LineString(new List<Point> { record.UpperDuctPos, record.BottomDuctPos }));
            }
            ((VectorLayer)MapView.Map.GetLayerByName("DuctLine")).DataSource = new GeometryProvider(lines);
        }

        /// <summary>
        /// 新しい管路の上流側の人孔を選ぶ
        /// </summary>
        public void SetUpperManHoleOfNewDuctLine(Point worldPos)
        {
            ManHoleRecord record;
            if (!_editManager.ManHoleData.GetManholeRecord(worldPos, ManHoleRange, out record))
            {
                return;
            }
            // The upstream manhole is held in slot 0 until SetBottomManHoleOfNewDuctLine reads it
            // on the next click.
            _ductManhole = new[] { record, null };
            // The drag starts from the manhole's centre, not the click point, and its image
            // position is stored so the line being drawn begins at the icon.
            _clickPosInfo.DragStartWorldPos = new Point(record.ManHoleLocationX, record.ManHoleLocationY);
            var image = MapView.Map.WorldToImage(_clickPosInfo.DragStartWorldPos);
            _clickPosInfo.DragMoveImagePos = new System.Drawing.Point((int)image.X, (int)image.Y);
            EditState = EditMode.DuctLineChoiceMove;
        }

        /// <summary>
        /// 新しい管路の下流側の人孔を選び、管路を作る
        /// </summary>
        public void SetBottomManHoleOfNewDuctLine(Point startPos, Point endPos)
        {
            ManHoleRecord bottom;
            if (!_editManager.ManHoleData.GetManholeRecord(endPos, ManHoleRange, out bottom))
            {
                return;
            }
            // Requires SetUpperManHoleOfNewDuctLine to have run first so slot 0 holds the upstream
            // manhole.
            var upper = _ductManhole[0];
            // The state returns to picking an upstream manhole before any check, so both failed
            // and successful attempts restart the two-click sequence.
            EditState = EditMode.DuctLineChoiceStart;
            // Rejects joining a manhole to itself and joining manholes from different wards.
            if (ReferenceEquals(upper, bottom) || upper.DrainageWardNumber != bottom.DrainageWardNumber)
            {
                MessageBox.Show("同じ排水区の別の人孔を選んでください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ReDrawMap(false);
                return;
            }
            // A duct in the opposite direction between the same pair is also refused.
            if (_editManager.DuctLine.ReverceDuctLineCheck(upper.DrainageWardNumber, upper.ManHoleNumber, bottom.ManHoleNumber))
            {
                MessageBox.Show("逆向きの管路が既にあります。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ReDrawMap(false);
                return;
            }
            MakeDuctLineLayer(new Point(upper.ManHoleLocationX, upper.ManHoleLocationY), new Point(bottom.ManHoleLocationX, bottom.ManHoleLocationY), upper, bottom, true);
            if (FormManager.FrmDuctEdit.Visible)
            {
                FormManager.FrmDuctEdit.DisplayData(_editManager);
            }
            ReDrawMap(false);
        }

        /// <summary>
        /// 管路を選択する
        /// </summary>
        public void SelectDuctline(DuctLineRecord record)
        {
            ClearSelectedLayer(false);
            if (record == null)
            {
                return;
            }
            var line = new LineString(new List<Point> { record.UpperDuctPos, record.BottomDuctPos });
            // Both ends of the duct are marked on the selection layer.
            AddSelectedItem(SelectedItemInMap.SelectedItemAttr.管路, record, record.UpperDuctPos, record.BottomDuctPos);
            ((VectorLayer)MapView.Map.GetLayerByName("SelectedDuctline")).DataSource = new GeometryProvider(new Collection<Geometry> { line });
            if (SelectedDuctline != null)
            {
                SelectedDuctline(record);
            }
            ReDrawMap(false);
        }

        /// <summary>
        /// X-Ixravioの人孔の集水範囲のレイヤを作る
        /// </summary>
        public void MakeIxravioCatchAreaLayer(bool isVisible)
        {
            var layer = (IxravioManHoleCatchArea)MapView.Map.GetLayerByName("IxravioCatchAreaLayer");
            // The layer is given an empty provider before CreateDataSource fills it from the
            // manhole table.
            layer.DataSource = new GeometryFeatureProvider(new FeatureDataTable());
            layer.CreateDataSource(_editManager.ManHoleData);
            // 集水範囲は人孔ごとの色で塗る(色の順は人孔の並び順)
            var theme = new IxravioManHoleCatchAreaScopeTheme("CatchAreaIndex", new SharpMap.Styles.VectorStyle());
            theme.ColorTable.AddRange(_editManager.ManHoleData.ManHoleRecords.Select(r => System.Drawing.Color.FromArgb(r.IxravioCatchAreaMeshColor)));
            // The style must be initialised before it is updated, and both happen before the theme
            // is attached to the layer.
            theme.InitVectorStyle();
            theme.UpdateVectorStyle();
            layer.Theme = theme;
            // A false argument does not disable the layer; its current Enabled state is kept.
            if (isVisible)
            {
                layer.Enabled = true;
            }
        }

        /// <summary>
        /// 描いた多角形の内側のメッシュを人孔の集水範囲にする
        /// </summary>
        public void SetIxravioManHoleCatchArea(int manHoleNumber)
        {
            var area = _rubberBand.Geometries.OfType<Polygon>().FirstOrDefault();
            // The target is the first manhole with that number; with no polygon or no such manhole
            // nothing changes.
            var record = _editManager.ManHoleData.ManHoleRecords.FirstOrDefault(r => r.ManHoleNumber == manHoleNumber);
            if (area == null || record == null)
            {
                return;
            }
            var meshes = Utils.GetMeshRecordsWithIntersects(_editManager.MeshMapData, area);
            // メッシュは一つの人孔にだけ集水する(X-Ixravioの入力ファイルはメッシュごとに人孔を一つ持つ)
            foreach (var other in _editManager.ManHoleData.ManHoleRecords)
            {
                // Meshes are matched by mesh number. This also strips them from the target itself,
                // whose previous list is then replaced wholesale, so its earlier catch meshes
                // outside the polygon are dropped.
                other.IxravioCatchAreaMeshes.RemoveAll(m => meshes.Any(n => n.MeshNumber == m.MeshNumber));
            }
            record.IxravioCatchAreaMeshes = meshes;
        }

        /// <summary>
        /// メッシュ排水区の集水先人孔を選ぶ
        /// </summary>
        public void SetCatchManHole(Point worldPos)
        {
            ManHoleRecord record;
            // Works only while the mesh-drain window is open and the click hits a manhole.
            if (MeshDrainEnv == null || !_editManager.ManHoleData.GetManholeRecord(worldPos, ManHoleRange, out record))
            {
                return;
            }
            MeshDrainEnv.CatchManHoleData = record;
            MeshDrainEnv.DisplayManHoleNumber();
            SelectManhole(record);
            ReDrawMap(false);
        }

        /// <summary>
        /// メッシュ排水区を設定するメッシュを選ぶ(もう一度選ぶと外す)
        /// </summary>
        public void SetDrainMeshSelected(Point worldPos)
        {
            MeshRecord record;
            ObnodorMesh mesh;
            if (MeshDrainEnv == null || !GetMeshRecord(worldPos, out record, out mesh))
            {
                return;
            }
            // The record and the drawn mesh flip together, and the window's target list follows,
            // so a second click on the same mesh removes it.
            record.IsSelected = !record.IsSelected;
            mesh.IsSelected = record.IsSelected;
            if (record.IsSelected)
            {
                MeshDrainEnv.TargetMeshs.Add(record);
            }
            else
            {
                MeshDrainEnv.TargetMeshs.Remove(record);
            }
            ReDrawMap(false);
        }

        #endregion

        #region ポンプ・ダミーメッシュ・水路・盛土

        /// <summary>今の編集状態のポンプ(排水機場)の表</summary>
        private PumpDataTable CurrentPumpTable
        {
            get
            {
                // The pump table follows the edit mode: the two X-Ixravio waterway and sewage
                // modes each have their own table, and every other mode uses the OBNODOR table.
                switch (_editState)
                {
                    case EditMode.IxravioPumpOfWaterWayOnMap:
                    case EditMode.PointerIxravioWaterWayPumpBase:
                        return _editManager.IxravioWaterWayPumpBase;
                    case EditMode.IxravioPumpOfSewageOnMap:
                    case EditMode.PointerIxravioSewagePumpBase:
                        return _editManager.IxravioSewagePumpBase;
                    default:
                        return _editManager.PumpData;
                }
            }
        }

        private IEnumerable<PumpDataRecord> AllPumps
        {
            get
            {
                // X-Ixravio shows waterway pumps and then sewage pumps together on one layer.
                if (_editManager.EngineClass == AnalyzeEngine.XIxravio)
                {
                    return _editManager.IxravioWaterWayPumpBase.PumpDataRecords.Concat(_editManager.IxravioSewagePumpBase.PumpDataRecords);
                }
                return _editManager.PumpData.PumpDataRecords;
            }
        }

        /// <summary>
        /// ポンプのレイヤの作成
        /// </summary>
        /// <param name="setLocation">追加するポンプの位置</param>
        /// <param name="addDataClassFlg">ポンプを追加するか</param>
        public void MakePumpLayer(Point setLocation, bool addDataClassFlg)
        {
            if (addDataClassFlg)
            {
                MeshRecord mesh;
                // Outside the grid the method returns before the rebuild, so the layer is also
                // left as it was.
                if (!_editManager.MeshMapData.GetMeshRecord(setLocation.X, setLocation.Y, out mesh))
                {
                    return;
                }
                var table = CurrentPumpTable;
                var record = new PumpDataRecord
                {
                    PumpPositionMesh = mesh.MeshNumber,
                    MeshCenterPosition = mesh.MapWorldCenterLocation,
                    PumpName = "ポンプ" + (table.PumpDataRecords.Count + 1)
                };
                if (_editManager.EngineClass == AnalyzeEngine.XIxravio)
                {
                    record.IxravioPumpBaseName = record.PumpName;
                    // 運転状態は解析期間の時刻ごとに「停止」で用意する(DataManager.InitOkabPumpBase と同じ刻み)
                    var scale = _editManager.IxravioDataInterval;
                    var interval = Class.Ixravio.IxravioPumpBaseIntervalClassification.ToIntValue(scale.IntervalPumpAndSluice);
                    // One stop state per interval across the analysis period, with the end
                    // excluded. For example, a start of 0:00, 24 hours and a 60-minute step give
                    // 24 entries, 0:00 to 23:00.
                    for (var time = scale.StartDateTime; time < scale.StartDateTime.AddHours(scale.AnalyzePeriodHour); time = time.AddMinutes(interval))
                    {
                        record.IxravioPumpOpeStatus.Add(new Class.Ixravio.IxravioSuliceState { ObservationDateTime = time });
                    }
                }
                table.PumpDataRecords.Add(record);
            }
            var rows = new FeatureDataTable();
            rows.Columns.Add("DataValue", typeof(object));
            var names = NewLabelTable();
            foreach (var record in AllPumps)
            {
                MeshRecord mesh;
                // Pumps whose mesh number is no longer in the grid are left off the layer; the
                // others are drawn at their mesh's current centre.
                if (!_editManager.MeshMapData.GetMeshRecord(record.PumpPositionMesh, out mesh))
                {
                    continue;
                }
                var row = rows.NewRow();
                row["DataValue"] = record;
                row.Geometry = new Point(mesh.MapWorldCenterLocation.X, mesh.MapWorldCenterLocation.Y);
                rows.AddRow(row);
                AddLabel(names, record.PumpName, row.Geometry as Point);
            }
            SetLayerSource("Pump", rows);
            SetLayerSource("PumpName", names);
        }

        /// <summary>
        /// 地図上でポンプを選ぶ、または置く
        /// </summary>
        /// <param name="worldPos">地図上の位置</param>
        /// <param name="isSelectOnly">true:選択のみ、false:無ければ置く</param>
        public void SetPumpOnMap(Point worldPos, bool isSelectOnly)
        {
            MeshRecord mesh;
            if (!_editManager.MeshMapData.GetMeshRecord(worldPos.X, worldPos.Y, out mesh))
            {
                return;
            }
            var table = CurrentPumpTable;
            // A pump is matched by mesh number, so at most one pump per mesh is found, the first
            // one.
            var record = table.PumpDataRecords.FirstOrDefault(p => p.PumpPositionMesh == mesh.MeshNumber);
            if (record == null && !isSelectOnly)
            {
                if (table.PumpDataRecords.Count >= AppConfig.MaxPumpCount)
                {
                    MessageBox.Show("設定できるポンプは " + AppConfig.MaxPumpCount + " 以下です。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MakePumpLayer(worldPos, true);
                // MakePumpLayer has just appended the record (the mesh was found above), so the
                // last entry is the new pump.
                record = table.PumpDataRecords.Last();
                // The pump form is refreshed with the current table whether or not it is visible.
                FormManager.FrmPumpEdit.DisplayData(table);
            }
            if (record != null)
            {
                SelectPump(record);
            }
            ReDrawMap(false);
        }

        /// <summary>
        /// ポンプを選択する(nullで解除)
        /// </summary>
        public void SelectPump(PumpDataRecord pump)
        {
            var layer = MapView.Map.GetLayerByName("Pump") as PumpLayer;
            if (layer != null)
            {
                // -1 means no pump is highlighted on the layer.
                layer.SelectedPumpMeshNumber = pump == null ? -1 : pump.PumpPositionMesh;
            }
            if (pump == null)
            {
                SetLayerSource("SelectPumpName", NewLabelTable());
                return;
            }
            SetLabel("SelectPumpName", pump.PumpName, pump.MeshCenterPosition);
            if (SelectedPump != null)
            {
                SelectedPump(pump);
            }
        }

        /// <summary>
        /// ダミーメッシュ(流入出防止境界線)のレイヤの作成
        /// </summary>
        /// <param name="setLocation">追加・削除する境界線の位置</param>
        /// <param name="addDataClassFlg">境界線を追加・削除するか</param>
        public void MakeDummyMeshLayer(Point setLocation, bool addDataClassFlg)
        {
            var dummyTbl = _editManager.DmyMesh;
            if (addDataClassFlg)
            {
                MeshRecord mesh;
                if (!_editManager.MeshMapData.GetMeshRecord(setLocation.X, setLocation.Y, out mesh))
                {
                    return;
                }
                // The mesh centre is initialised lazily because IntersectsWith needs it.
                if (!mesh.IsInitMeshCenter)
                {
                    mesh.InitMeshCenter();
                }
                // The click's side of the mesh picks the boundary; a click that gives なし changes
                // nothing and skips the rebuild.
                var direction = mesh.IntersectsWith(setLocation);
                if (direction == MeshBase.MeshDirection.なし)
                {
                    return;
                }
                dummyTbl.UpdateRecord(mesh.MeshNumber, direction, ref mesh);
            }
            var rects = new Collection<Geometry>();
            foreach (var record in dummyTbl.DummyMeshRecords)
            {
                var box = record.RiverDrawRect;
                // Records whose draw rectangle has zero width and zero height are not drawn.
                if (box.Width > 0 || box.Height > 0)
                {
                    rects.Add(new Polygon(new LinearRing(new List<Point> { box.TopLeft, box.TopRight, box.BottomRight, box.BottomLeft, box.TopLeft })));
                }
            }
            ((VectorLayer)MapView.Map.GetLayerByName("DummyMesh")).DataSource = new GeometryProvider(rects);
        }

        /// <summary>
        /// 地図上でダミーメッシュ(流入出防止境界線)を置く・外す
        /// </summary>
        public void SetDummyMeshOnMap(Point worldPos)
        {
            MakeDummyMeshLayer(worldPos, true);
            if (FormManager.FrmDummyMeshEdit.Visible)
            {
                FormManager.FrmDummyMeshEdit.DisplayData(_editManager.DmyMesh);
            }
            ReDrawMap(false);
        }

        /// <summary>
        /// 水路・下水路を地図上に置く
        /// </summary>
        /// <param name="worldPos">クリック位置</param>
        /// <param name="addDataClassFlg">データに追加するか</param>
        public void SetWaterWayOnMap(Point worldPos, bool addDataClassFlg)
        {
            _waterWayMaker.MakeWaterWayLayer(worldPos, addDataClassFlg);
            // Which edit form to refresh depends on whether the sewage placement mode is active.
            var frm = _editState == EditMode.IxravioSewageOnMap ? (SubForm.frmBaseSuccession)FormManager.FrmSewageEdit : FormManager.FrmWtrWayEdit;
            if (frm.Visible)
            {
                frm.DisplayData(_editManager.WaterWayData);
            }
        }

        /// <summary>
        /// 位置にある水路(下水路)
        /// </summary>
        public bool GetWaterWayRecordFromWorldPoint(Point worldPos, out MeshRecord meshRecord, out MeshBase.MeshDirection direction, out WaterWayDataRecord record)
        {
            direction = MeshBase.MeshDirection.なし;
            record = null;
            if (!_editManager.MeshMapData.GetMeshRecord(worldPos.X, worldPos.Y, out meshRecord))
            {
                return false;
            }
            if (!meshRecord.IsInitMeshCenter)
            {
                // The mesh centre is initialised lazily because IntersectsWith needs it.
                meshRecord.InitMeshCenter();
            }
            direction = meshRecord.IntersectsWith(worldPos);
            WaterWayDataGroup group;
            if (!_editManager.WaterWayData.SearchGroup(meshRecord.MeshNumber, out group))
            {
                return false;
            }
            if (!_editManager.WaterWayData.SearchRecord(direction, ref group, out record))
            {
                // When no record matches the clicked side, the group's first record is used, so
                // any click in a mesh with waterways finds one.
                record = group.WaterWayRecords.FirstOrDefault();
            }
            return record != null;
        }

        /// <summary>
        /// 選択中の水路の表示を消す
        /// </summary>
        public void ClearSelectedWaterWay(bool isReDraw)
        {
            var layer = MapView.Map.GetLayerByName("SelectedWaterWay") as VectorLayer;
            if (layer == null)
            {
                return;
            }
            // Clearing swaps in an empty provider; the map is invalidated only on request.
            layer.DataSource = new GeometryFeatureProvider(new FeatureDataTable());
            if (isReDraw)
            {
                MapView.Invalidate();
            }
        }

        /// <summary>
        /// 盛土を置く、または選ぶ
        /// </summary>
        /// <param name="worldPos">クリック位置</param>
        /// <param name="isSetAuto">true:選んで編集画面に出す、false:盛土を置く(置いてあれば外す)</param>
        public void SetEnbankmentOnMap(Point worldPos, bool isSetAuto)
        {
            if (isSetAuto)
            {
                _embankMaker.DisplayEmbankDetails(worldPos);
                return;
            }
            _embankMaker.MakeEmbankmentLayer(worldPos, true);
            if (FormManager.FrmEnbankEdit.Visible)
            {
                FormManager.FrmEnbankEdit.DisplayData(_editManager.Enbankment);
            }
        }

        /// <summary>盛土の2点間一括入力で選んだ起点のメッシュ(未選択はnull)</summary>
        private System.Drawing.Point? _embankBulkStart;

        /// <summary>
        /// 盛土の2点間一括入力を始める(盛土の編集画面から)
        /// </summary>
        public void StartEmbankBulkInput()
        {
            // Resetting the start means the next map click becomes the start mesh.
            _embankBulkStart = null;
            EditState = EditMode.IxravioBulkInputEmbank;
            Activate();
        }

        /// <summary>
        /// 盛土の2点間一括入力: 起点と終点のメッシュを選ぶと、盛土を辿る最短ルートを選ばせ、
        /// ルート上の盛土に起点から終点へ按分した盛土高を入れる
        /// </summary>
        public void SetEmbankBulkInputPoint(Point worldPos)
        {
            MeshRecord mesh;
            if (!_editManager.MeshMapData.GetMeshRecord(worldPos.X, worldPos.Y, out mesh))
            {
                return;
            }
            // The route search works in grid indices, so the clicked mesh is reduced to its X/Y
            // index.
            var end = new System.Drawing.Point(mesh.MeshRealXIndex, mesh.MeshRealYIndex);
            // The first click only records the start; the second click runs the search.
            if (_embankBulkStart == null)
            {
                _embankBulkStart = end;
                return;
            }
            var start = _embankBulkStart.Value;
            // The start is cleared before any work, so every early return leaves the next click as
            // a fresh start.
            _embankBulkStart = null;
            string map;
            try
            {
                map = new Class.Export.EmbankMapCsv(_editManager).ExportMapCSV(start, end);
            }
            catch (ArgumentException ex)
            {
                // Problems reported by the CSV export as ArgumentException are shown as a warning,
                // and the input ends.
                MessageBox.Show(ex.Message, "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 経路探索はメッシュごとの北東南西の通行可否で読むので、盛土・起点・終点のメッシュは四方に通れる道、他は壁にする
            map = string.Join(Environment.NewLine, map.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => string.Join(",", line.Split(',').Select(cell => cell == "0" ? "0000" : "1111" + cell.TrimStart('1')))));
            var navi = new Dorlevel.ShortestRouteNavi.AStarNavi();
            // The navigator grid matches the mesh division counts so cell positions map directly
            // to mesh indices.
            navi.Initialize(_editManager.MeshDivInfo.DivisionCountX, _editManager.MeshDivInfo.DivisionCountY);
            navi.InitMap(map);
            navi.GetRoute();
            if (!navi.IsLinked)
            {
                MessageBox.Show("始点と終点を接続出来ません。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var routeIndex = 0;
            // With several routes the user chooses one, and cancelling ends the input; with a
            // single route index 0 is used.
            if (navi.SearchResult.Count > 1)
            {
                using (var frm = new SubForm.frmNaviResult(this, navi.SearchResult))
                {
                    frm.CreateRoutesView();
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    routeIndex = frm.SelectedRouteNumber;
                }
            }
            // The dialog's start and end defaults are the average ground heights of the start and
            // end meshes.
            var config = new Class.AssistEdit.EmbankBulkConfig(_editManager.MeshMapData.GetMeshRecord(start.X, start.Y).AverageGroundHigher, mesh.AverageGroundHigher);
            using (var frm = new SubForm.frmIxravioEmbankBulkInput(config))
            {
                // double.MinValue marks a height left unentered; cancelling or leaving either
                // height unentered changes nothing.
                if (frm.ShowDialog(this) != DialogResult.OK || config.EmbankHeightStart == double.MinValue || config.EmbankHeightEnd == double.MinValue)
                {
                    return;
                }
            }
            var cells = navi.SearchResult[routeIndex].RouteCell;
            // One height per route cell, prorated from the start height to the end height.
            var heights = config.EmbankHeightStart.GetProRateValues(config.EmbankHeightEnd, cells.Count);
            for (var i = 0; i < cells.Count; i++)
            {
                var cellMesh = _editManager.MeshMapData.GetMeshRecord(cells[i].PosX, cells[i].PosY);
                EmbankmentGroup group;
                // Route cells whose mesh has no embankment group are skipped, and stored heights
                // are rounded to 3 decimals.
                if (_editManager.Enbankment.SearchGroup(cellMesh.MeshNumber, out group))
                {
                    // 盛土高は標高（地盤からの高さで入れた時も入力画面が標高にしている）
                    group.IxravioBankHeight = Math.Round(heights[i], 3);
                }
            }
            FormManager.ShowEnbankEdit(true);
            MessageBox.Show("盛土データを更新しました。");
        }

        #endregion

        #region 選択

        /// <summary>
        /// 位置にある項目を選択する。ポインタでは全ての項目、項目ごとの選択ではその項目だけ、
        /// 管路の配置では人孔の外の管路だけ(人孔は管路の端として選ぶため)を選ぶ。
        /// </summary>
        /// <returns>何か選択したか</returns>
        public bool SelectItemOnMap(Point worldPos)
        {
            // The Pointer mode tests every kind of object; the other modes test only their own
            // kind. Checks run in order: station, manhole, duct, river object, pump, and the first
            // hit wins.
            var isAll = _editState == EditMode.Pointer;
            RainDataRecord station;
            if ((isAll || _editState == EditMode.PointerObnodorWeatherStation)
                && _editManager.RainInfo.GetWeatherStationRecord(worldPos, MapView.Map, out station))
            {
                SelectWeatherStation(station);
                ReDrawMap(false);
                return true;
            }
            ManHoleRecord manhole;
            if ((isAll || _editState == EditMode.PointerObnodorManHole || _editState == EditMode.PointerIxravioManHole)
                && _editManager.ManHoleData.GetManholeRecord(worldPos, ManHoleRange, out manhole))
            {
                SelectManhole(manhole);
                ReDrawMap(false);
                return true;
            }
            DuctLineRecord duct;
            // While picking a duct's start, a duct is selectable only if the click does not hit a
            // manhole, leaving manholes free to be chosen as duct ends.
            var isDuctStart = _editState == EditMode.DuctLineChoiceStart && !_editManager.ManHoleData.GetManholeRecord(worldPos, ManHoleRange, out manhole);
            if ((isAll || _editState == EditMode.PointerObnodorSewage || isDuctStart)
                && _editManager.DuctLine.GetDuctLineRecord(worldPos, out duct, 4d * MapView.Map.PixelSize))
            {
                // No redraw here because SelectDuctline redraws itself.
                SelectDuctline(duct);
                return true;
            }
            if (isAll && SelectRiverObject(worldPos))
            {
                return true;
            }
            MeshRecord mesh;
            if (isAll && _editManager.MeshMapData.GetMeshRecord(worldPos.X, worldPos.Y, out mesh))
            {
                var pump = AllPumps.FirstOrDefault(p => p.PumpPositionMesh == mesh.MeshNumber);
                if (pump != null)
                {
                    SelectPump(pump);
                    ReDrawMap(false);
                    return true;
                }
            }
            // A click that hits nothing clears the selection.
            ClearSelectedLayer(false);
            ReDrawMap(false);
            return false;
        }

        private bool SelectRiverObject(Point worldPos)
        {
            var selectable = new[]
            {
                new { Type = SelectableObjectType.RiverSection, Layer = "RiverChannelGridLayer" },
                new { Type = SelectableObjectType.BrokenPoint, Layer = "BrokenPoint" },
                new { Type = SelectableObjectType.RegulationReservoir, Layer = "RegulatingReservoir" }
            };
            // Only the river object types enabled in SelectableRiverObjects are tried, in the
            // order section, broken point, reservoir.
            foreach (var item in selectable.Where(s => SelectableRiverObjects.In(s.Type)))
            {
                var layer = MapView.Map.GetLayerByName(item.Layer) as VectorLayer;
                FeatureDataRow row;
                if (layer == null || !GeoTools.SearchPointGeometry(MapView.Map, layer.DataSource, worldPos, out row))
                {
                    continue;
                }
                SelectedFeatureDataRow = row;
                // The event raised depends on the layer that was hit, and it fires only when it
                // has subscribers.
                var handler = item.Type == SelectableObjectType.RiverSection ? SelectedRiverChannelObject
                    : item.Type == SelectableObjectType.BrokenPoint ? SelectedBrokenPointObject : SelectedRegulatingReservoirObject;
                if (handler != null)
                {
                    handler(row);
                }
                ReDrawMap(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Items are appended rather than replacing earlier ones; the selectors call
        /// ClearSelectedLayer first so only one item is marked.
        /// </summary>
        private void AddSelectedItem(SelectedItemInMap.SelectedItemAttr attr, RecordBase record, params Point[] locations)
        {
            var item = new SelectedItemInMap { SelectedItem = attr, MyInstance = record };
            item.ItemLocation.AddRange(locations);
            _selectedItemsArray.Add(item);
            DrawSelectedItem(_selectedItemsArray);
        }

        /// <summary>
        /// 選択中の項目の位置に印を付ける
        /// </summary>
        public void DrawSelectedItem(List<SelectedItemInMap> items)
        {
            var marks = new Collection<Geometry>();
            foreach (var item in items)
            {
                foreach (var location in item.ItemLocation)
                {
                    // The marker is a square 16 pixels wide at the scale in effect when it is
                    // drawn; its world size does not change on zoom until it is rebuilt.
                    var half = MapView.Map.PixelSize * 8;
                    var corners = new List<Point>
                    {
                        new Point(location.X - half, location.Y + half), new Point(location.X + half, location.Y + half),
                        new Point(location.X + half, location.Y - half), new Point(location.X - half, location.Y - half),
                        new Point(location.X - half, location.Y + half)
                    };
                    marks.Add(new Polygon(new LinearRing(corners)));
                }
            }
            ((VectorLayer)MapView.Map.GetLayerByName("Selected")).DataSource = new GeometryProvider(marks);
        }

        /// <summary>
        /// 選択を全て解除する
        /// </summary>
        /// <param name="clearWeatherLayer">降雨観測所の名前表示も消すか</param>
        public void ClearSelectedLayer(bool clearWeatherLayer = true)
        {
            _selectedItemsArray.Clear();
            DrawSelectedItem(_selectedItemsArray);
            // One empty provider is shared by both selection layers.
            var empty = new GeometryProvider(new Collection<Geometry>());
            ((VectorLayer)MapView.Map.GetLayerByName("SelectedDuctline")).DataSource = empty;
            ((VectorLayer)MapView.Map.GetLayerByName("SelectedMonhole")).DataSource = empty;
            SetLayerSource("SelectManholeName", NewLabelTable());
            if (clearWeatherLayer)
            {
                SetLayerSource("SelectWtrStaName", NewLabelTable());
            }
        }

        /// <summary>
        /// Label tables have a single "Label" column, which AddLabel fills by index 0.
        /// </summary>
        private static FeatureDataTable NewLabelTable()
        {
            var table = new FeatureDataTable();
            table.Columns.Add("Label", typeof(string));
            return table;
        }

        private static void AddLabel(FeatureDataTable table, string text, Point location)
        {
            var row = table.NewRow();
            row[0] = text;
            // A copy of the point is stored, so later edits to the caller's point do not move the
            // label.
            row.Geometry = new Point(location.X, location.Y);
            table.AddRow(row);
        }

        private void SetLabel(string layerName, string text, Point location)
        {
            var table = NewLabelTable();
            AddLabel(table, text, location);
            SetLayerSource(layerName, table);
        }

        #endregion
    }
}
