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
    /// メインフォーム: 地図上の編集(メッシュ、配置物、選択、範囲指定)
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
            var meshTbl = _editManager.MeshMapData;
            if (addDataClassFlg)
            {
                var countX = Math.Max(1, (int)Math.Ceiling(Math.Round((bottomRight.X - topLeft.X) / divisionWidth, 6)));
                var countY = Math.Max(1, (int)Math.Ceiling(Math.Round((topLeft.Y - bottomRight.Y) / divisionHeight, 6)));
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
                bottomRight = div.BotoomRight;

                meshTbl.MeshWidth = divisionWidth;
                meshTbl.MeshHeight = divisionHeight;
                meshTbl.MeshArrayInit(countX, countY);
                SetMeshCorners();
                foreach (var rec in meshTbl.MeshRecords)
                {
                    rec.MeshType = MeshDataTable.MeshType.CalculationMesh;
                    rec.IxravioMeshAttribute = IxravioMeshClass.CalculationMesh;
                }
                meshTbl.CountValidMesh();
            }

            var geometries = new Collection<Geometry>();
            foreach (var rec in meshTbl.MeshRecords)
            {
                if (rec.MapWorldTopLeft.X == rec.MapWorldTopRight.X)
                {
                    continue;
                }
                var corners = new List<Point> { rec.MapWorldTopLeft, rec.MapWorldTopRight, rec.MapWorldBottomRight, rec.MapWorldBottomLeft };
                var mesh = new ObnodorMesh(new LinearRing(corners.Concat(new[] { rec.MapWorldTopLeft }).ToList()))
                {
                    MeshNumber = rec.MeshNumber,
                    MeshPosition = new System.Drawing.Point(rec.MeshRealXIndex, rec.MeshRealYIndex),
                    MeshCenterPoint = rec.MapWorldCenterLocation,
                    SidePoint = corners
                };
                rec.MeshRefernce = mesh;
                SetMeshFlags(rec, mesh);
                geometries.Add(mesh);
            }
            var meshLayer = (MeshLayer)MapView.Map.GetLayerByName("Mesh");
            meshLayer.DataSource = new GeometryProvider(geometries);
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
            var div = _editManager.MeshDivInfo;
            double width = div.DivisionWidth, height = div.DivisionHeight;
            foreach (var rec in _editManager.MeshMapData.MeshRecords)
            {
                var left = div.TopLeft.X + rec.MeshRealXIndex * width;
                var top = div.TopLeft.Y - rec.MeshRealYIndex * height;
                rec.MapWorldTopLeft = new Point(left, top);
                rec.MapWorldTopRight = new Point(left + width, top);
                rec.MapWorldBottomLeft = new Point(left, top - height);
                rec.MapWorldBottomRight = new Point(left + width, top - height);
                rec.MapWorldCenterLocation = new Point(left + width / 2, top - height / 2);
                rec.IsInitMeshCenter = false;
            }
        }

        /// <summary>メッシュの属性を地図のメッシュに写す</summary>
        private void SetMeshFlags(MeshRecord rec, ObnodorMesh mesh)
        {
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
            var topLeft = new Point(Math.Min(dragStart.X, dragEnd.X), Math.Max(dragStart.Y, dragEnd.Y));
            var bottomRight = new Point(Math.Max(dragStart.X, dragEnd.X), Math.Min(dragStart.Y, dragEnd.Y));
            var div = _editManager.MeshDivInfo;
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
            var topLeft = new Point(bottomLeft.X, bottomLeft.Y + _meshAreaCountY * div.DivisionHeight);
            var bottomRight = new Point(bottomLeft.X + _meshAreaCountX * div.DivisionWidth, bottomLeft.Y);
            SetMeshRange(topLeft, bottomRight);
        }

        private void SetMeshRange(Point topLeft, Point bottomRight)
        {
            var div = _editManager.MeshDivInfo;
            if (IsDataInitAfterMapDrawMesh)
            {
                _editManager.MeshDependenceDataInitialize();
                IsDataInitAfterMapDrawMesh = false;
            }
            MakeMeshLayer(topLeft, bottomRight, div.DivisionHeight, div.DivisionWidth, true);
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
            return GetMeshRecord(bbox, out rec) ? rec.MeshNumber : -1;
        }

        /// <summary>
        /// 範囲の中心にあるメッシュ
        /// </summary>
        public bool GetMeshRecord(BoundingBox bbox, out MeshRecord record)
        {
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
            return mesh != null;
        }

        /// <summary>
        /// 範囲内のメッシュの状態を変える
        /// </summary>
        public void SetMeshStateInMap(BoundingBox bbox, MeshAttrbute attr, bool value, bool isReDraw)
        {
            foreach (var rec in _editManager.MeshMapData.MeshRecords)
            {
                if (rec.MeshRefernce == null || !bbox.Intersects(rec.MeshRefernce.GetBoundingBox()))
                {
                    continue;
                }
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
            var area = _rubberBand.Geometries.OfType<Polygon>().FirstOrDefault();
            if (area == null)
            {
                return;
            }
            var isIxravio = _editManager.EngineClass == AnalyzeEngine.XIxravio;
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
            var count = isIxravio ? meshTbl.ValidIxravioMeshCount - meshTbl.UnCalcIxravioMeshCount : meshTbl.ValidMeshCount - meshTbl.UnCalcMeshCount;
            var max = isIxravio ? AppConfig.MaxMeshCount : AppConfig.MaxObnodorCalcMeshCount;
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
            _rcTable = new RiverChannelDataTable();
            _rcGridTable = new RiverChannelGridDataTable();
            _brokenPointTable = new BrokenPointDataTable();
            _reservoirTable = new RegulatingReservoirDataTable();
            _riverArrowTable = new RiverArrowDataTable();
            var maker = new Layers.RiverChannelDataSourceMaker();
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
            var tables = new FeatureDataTable[] { _rcGridTable, _brokenPointTable, _reservoirTable };
            return tables.Where(t => t != null).SelectMany(t => t.Rows.Cast<FeatureDataRow>());
        }

        /// <summary>
        /// 河道の地物(断面、破堤点、調節池)のデータから行を探す
        /// </summary>
        public FeatureDataRow SearchFeatureRow(object dataValue)
        {
            return RiverObjectRows().FirstOrDefault(row => Equals(row["DataValue"], dataValue));
        }

        /// <summary>
        /// 河道の地物をIDから探す
        /// </summary>
        public FeatureDataRow SearchFeatureRow<T>(ObjectId<T> objectId)
        {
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
            _flashCount = 6;
            riverSectionTimer.Start();
        }

        #endregion

        #region 降雨観測所

        /// <summary>
        /// 降雨観測所のレイヤの作成
        /// </summary>
        /// <param name="setLocation">追加する観測所の位置</param>
        /// <param name="addDataClassFlg">観測所を追加するか</param>
        public void MakeRainLayer(Point setLocation, bool addDataClassFlg)
        {
            var rainTbl = _editManager.RainInfo;
            if (addDataClassFlg)
            {
                var record = new RainDataRecord
                {
                    LocationX = setLocation.X,
                    LocationY = setLocation.Y,
                    WeatherStationName = SubForm.frmRainData.AddNewWsName + (rainTbl.RainRecords.Count + 1)
                };
                record.CreatePrecipitationTable(_editManager.RequestCount);
                rainTbl.RainRecords.Add(record);
                rainTbl.ReMakeWeatherStationNumber();
            }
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
            meshTbl.SetWeatherStationArea(rainTbl.RainRecords.Select(r => new VoronoiRecord(r.WeatherStationNumber, new Point(r.LocationX, r.LocationY), new Point(r.LocationX, r.LocationY))).ToList());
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
            var rainTbl = _editManager.RainInfo;
            RainDataRecord record;
            if (rainTbl.GetWeatherStationRecord(worldPos, MapView.Map, out record))
            {
                SelectWeatherStation(record);
                return;
            }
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
                var isIxravio = _editManager.EngineClass == AnalyzeEngine.XIxravio;
                var ward = isIxravio ? 1 : Math.Max(1, SelectedDrainageWard);
                MeshRecord mesh;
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
                    record.IxravioCatchAreaMeshColor = mhTbl.CreateManHoleColor().ToArgb();
                }
                mhTbl.ManHoleRecords.Add(record);
                mhTbl.ReBuildManHoleLocationTable();
            }
            var names = NewLabelTable();
            var points = new Collection<Geometry>();
            foreach (var record in mhTbl.ManHoleRecords)
            {
                var location = new Point(record.ManHoleLocationX, record.ManHoleLocationY);
                points.Add(location);
                AddLabel(names, record.ManHoleNumber.ToString(), location);
            }
            ((VectorLayer)MapView.Map.GetLayerByName("Manhole")).DataSource = new GeometryProvider(points);
            SetLayerSource("ManholeName", Menu_Indication_ShowManHoleNumber.Checked ? names : NewLabelTable());
        }

        private void SetNewManholeInMap(Point worldPos)
        {
            var mhTbl = _editManager.ManHoleData;
            ManHoleRecord record;
            if (mhTbl.GetManholeRecord(worldPos, ManHoleRange, out record))
            {
                SelectManhole(record);
                return;
            }
            MeshRecord mesh;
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
            get { return MapView.Map.PixelSize * Properties.Resources.Manhole.Height / 2d; }
        }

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
                var record = new DuctLineRecord(upperManHole.DrainageWardNumber)
                {
                    DuctLineNumber = ductTbl.GetAutoDuctLineID(),
                    UpManHoleNumber = upperManHole.ManHoleNumber,
                    BottomManHoleNumber = bottomManHole.ManHoleNumber,
                    UpperDuctPos = new Point(upperPos.X, upperPos.Y),
                    BottomDuctPos = new Point(bottomPos.X, bottomPos.Y),
                    DuctLineLength = upperPos.Distance(bottomPos)
                };
                ductTbl.DuctLineRecords.Add(record);
                ductTbl.ReBuildDuctLineDictTable();
            }
            var lines = new Collection<Geometry>();
            foreach (var record in ductTbl.DuctLineRecords)
            {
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
            _ductManhole = new[] { record, null };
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
            var upper = _ductManhole[0];
            EditState = EditMode.DuctLineChoiceStart;
            if (ReferenceEquals(upper, bottom) || upper.DrainageWardNumber != bottom.DrainageWardNumber)
            {
                MessageBox.Show("同じ排水区の別の人孔を選んでください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ReDrawMap(false);
                return;
            }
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
            layer.DataSource = new GeometryFeatureProvider(new FeatureDataTable());
            layer.CreateDataSource(_editManager.ManHoleData);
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
            var record = _editManager.ManHoleData.ManHoleRecords.FirstOrDefault(r => r.ManHoleNumber == manHoleNumber);
            if (area == null || record == null)
            {
                return;
            }
            record.IxravioCatchAreaMeshes = Utils.GetMeshRecordsWithIntersects(_editManager.MeshMapData, area);
        }

        /// <summary>
        /// メッシュ排水区の集水先人孔を選ぶ
        /// </summary>
        public void SetCatchManHole(Point worldPos)
        {
            ManHoleRecord record;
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
                }
                table.PumpDataRecords.Add(record);
            }
            var rows = new FeatureDataTable();
            rows.Columns.Add("DataValue", typeof(object));
            var names = NewLabelTable();
            foreach (var record in AllPumps)
            {
                MeshRecord mesh;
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
            var record = table.PumpDataRecords.FirstOrDefault(p => p.PumpPositionMesh == mesh.MeshNumber);
            if (record == null && !isSelectOnly)
            {
                if (table.PumpDataRecords.Count >= AppConfig.MaxPumpCount)
                {
                    MessageBox.Show("設定できるポンプは " + AppConfig.MaxPumpCount + " 以下です。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MakePumpLayer(worldPos, true);
                record = table.PumpDataRecords.Last();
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
                if (!mesh.IsInitMeshCenter)
                {
                    mesh.InitMeshCenter();
                }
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

        #endregion

        #region 範囲指定の削除

        /// <summary>描いた多角形に掛かるメッシュの番号</summary>
        private HashSet<int> MeshNumbersInArea()
        {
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
            foreach (var record in _editManager.ManHoleData.ManHoleRecords.Where(r => meshes.Contains(r.ManHoleMeshNumber)).ToList())
            {
                Class.AssistEdit.RemoveMapObjcts.RemoveManhole(new SelectedItemInMap { MyInstance = record });
            }
            _editManager.ManHoleData.ReBuildManHoleLocationTable();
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
                group.WaterWayRecords.RemoveAll(r => !r.HasIxravioWaterWay && !r.HasIxravioSewage);
                if (group.WaterWayRecords.Count == 0)
                {
                    table.WaterWayGroup.Remove(group);
                }
            }
            table.ReBuildWaterWayGrpDict();
            _waterWayMaker.CreateWaterWayView(false);
        }

        /// <summary>範囲内の盛土を削除する</summary>
        public void SetIxravioEmBankDeleteArea()
        {
            var meshes = MeshNumbersInArea();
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
            _rubberBand.Clear();
            _rubberBand.ClearPoints();
            var layer = MapView.Map.GetLayerByName("RubberBand") as RubberBandLayer;
            if (layer != null)
            {
                _rubberBand.SetDataSource(layer);
            }
        }

        #endregion

        #region 選択

        /// <summary>
        /// 位置にある項目(降雨観測所、人孔、管路、ポンプ、河道の地物)を選択する
        /// </summary>
        /// <returns>何か選択したか</returns>
        public bool SelectItemOnMap(Point worldPos)
        {
            RainDataRecord station;
            if (_editManager.RainInfo.GetWeatherStationRecord(worldPos, MapView.Map, out station))
            {
                SelectWeatherStation(station);
                ReDrawMap(false);
                return true;
            }
            ManHoleRecord manhole;
            if (_editManager.ManHoleData.GetManholeRecord(worldPos, ManHoleRange, out manhole))
            {
                SelectManhole(manhole);
                ReDrawMap(false);
                return true;
            }
            DuctLineRecord duct;
            if (_editManager.DuctLine.GetDuctLineRecord(worldPos, out duct, 4d * MapView.Map.PixelSize))
            {
                SelectDuctline(duct);
                return true;
            }
            if (SelectRiverObject(worldPos))
            {
                return true;
            }
            MeshRecord mesh;
            if (_editManager.MeshMapData.GetMeshRecord(worldPos.X, worldPos.Y, out mesh))
            {
                var pump = AllPumps.FirstOrDefault(p => p.PumpPositionMesh == mesh.MeshNumber);
                if (pump != null)
                {
                    SelectPump(pump);
                    ReDrawMap(false);
                    return true;
                }
            }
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
            foreach (var item in selectable.Where(s => SelectableRiverObjects.In(s.Type)))
            {
                var layer = MapView.Map.GetLayerByName(item.Layer) as VectorLayer;
                FeatureDataRow row;
                if (layer == null || !GeoTools.SearchPointGeometry(MapView.Map, layer.DataSource, worldPos, out row))
                {
                    continue;
                }
                SelectedFeatureDataRow = row;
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
            var empty = new GeometryProvider(new Collection<Geometry>());
            ((VectorLayer)MapView.Map.GetLayerByName("SelectedDuctline")).DataSource = empty;
            ((VectorLayer)MapView.Map.GetLayerByName("SelectedMonhole")).DataSource = empty;
            SetLayerSource("SelectManholeName", NewLabelTable());
            if (clearWeatherLayer)
            {
                SetLayerSource("SelectWtrStaName", NewLabelTable());
            }
        }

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
