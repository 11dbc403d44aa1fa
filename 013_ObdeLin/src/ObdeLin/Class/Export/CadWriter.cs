/*
 * Exports the displayed map as a CAD drawing through the Craft5 control. ExportData opens one
 * ComInterface session and sets paper, scale and a real-scale reference point taken from the
 * centre of the map extent. It then writes each enabled layer onto consecutive CAD layer numbers
 * and saves the file. Flow direction takes layer 0, flow velocity the next three and flooding
 * depth one layer per depth colour. Each non-empty shape-file map layer follows, then a north
 * arrow layer and a frame layer. The private writers share the open session and its current layer
 * and line type, and every coordinate is handed over as (Y, X).
 */
using Dorlevel.Craft5.Wrapper;
using Dorlevel.Craft5.Wrapper.Config;
using Dorlevel.Craft5.Wrapper.Geometry;
using ObdeLin.Class.LayerMaker;
using SharpMap;
using SharpMap.Data;
using SharpMap.Extensions.DRAMEFEN;
using SharpMap.Forms;
using SharpMap.Geometries;
using SharpMap.Layers;
using System;
using SharpMap.Data.Providers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Axg_cr5gen4Lib;
using ObdeLin.Data;
using Point = SharpMap.Geometries.Point;

namespace ObdeLin.Class.Export
{
    public class CadWriter : IDisposable
    {
        #region インスタンス変数

        private readonly frmMain _parentForm;

        private readonly DataManager _dataManager;

        private readonly ExMapImage _mapView;

        /// <summary>
        /// 深水深レベルと図形のIndexを保持する辞書
        /// </summary>
        private ConcurrentDictionary<int, short> _levelOfIndexDict;

        /// <summary>
        /// Craft5 control that each export wraps in a new ComInterface, which is disposed when that
        /// export ends.
        /// </summary>
        private readonly Axg_cr5gen4 _craft5Ocx;
        #endregion
        #region コンストラクタ
        public CadWriter(frmMain parent, Axg_cr5gen4 craft5Ctrl)
        {
            // The edit manager and map view are captured here once, so later replacements on the
            // form are not seen by this writer.
            _parentForm = parent;
            _dataManager = _parentForm.EditManager;

            _mapView = _parentForm.MapViewObj;
            _craft5Ocx = craft5Ctrl;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 深水深レベルの図形とインデックスのディクショナリと
        /// CADデータのレイヤ名を初期化する
        /// </summary>
        /// <param name="comObj">Craft5wrapper ObjecCraft5 com</param>
        /// <param name="layerStartIndex">開始番号</param>
        private void InitDictAndLayerName(ComInterface comObj, int layerStartIndex)
        {
            //サイズ:おおよそ5(湛水深)
            _levelOfIndexDict = new ConcurrentDictionary<int, short>();

            // Layers are assigned in this list's order: the first colour gets layerStartIndex, the
            // next colour one more, and so on.
            var depthLevelList = _dataManager.ProjectStat.DepthPondingDisplayOptions.DepthLevelColors;

            // Layer numbers are kept as short, the value type of the dictionary; e.g. start 4 with
            // five colours yields layers 4 to 8.
            var startIndex = (short)layerStartIndex;
            //レイヤ名称用
            var levelIndex = 0;

            foreach (var colorOfDepthPonding in depthLevelList)
            {
                var depthColor = colorOfDepthPonding.DepthColor;

                //ディクショナリ、リストで比較するために
                //色のアルファーをゼロにしている。
                var keyColor = Color.FromArgb(0, depthColor.R, depthColor.G, depthColor.B);
                // A colour with alpha 255 and one with alpha 128 but the same RGB produce the same
                // key, so meshes find their level whatever their transparency.
                var keyColorInt = keyColor.ToArgb();

                // For a repeated RGB, TryAdd keeps the first layer and drops the later one, while
                // startIndex still advances, so that later layer is named but receives no meshes.
                _levelOfIndexDict.TryAdd(keyColorInt, startIndex);

                ++levelIndex;

                // levelIndex is incremented before use, so names start at Level 01; the "00"
                // format pads to two digits.
                var layerName = "湛水深 Level " + levelIndex.ToString("00");
                comObj.SetLayerName(startIndex, layerName, layerName);

                //レイヤ数++
                ++startIndex;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 画面に表示している地図をCAD形式でエクスポートます。
        /// </summary>
        /// <param name="fileName">保存ファイルのフルパス</param>
        /// <param name="fileClass">ファイル形式</param>
        /// <param name="isDirectionHorizontral">横か縦</param>
        /// <param name="exportScaleRate">地図の縮尺</param>
        public void ExportData(string fileName, CadFileExtension fileClass,
            bool isDirectionHorizontral, double exportScaleRate)
        {
            // Without a map view, nothing is exported and no file is written.
            if (_mapView == null)
                return;

            var depthLayerMaker = _parentForm.DepthLayerMkr;

            // The whole export runs in one session; the using block disposes it even if writing
            // throws.
            using (var co = new ComInterface(_craft5Ocx))
            {
                co.Initialize();
                co.InitLineType();

                //用紙のサイズと方向を設定する
                if (isDirectionHorizontral)
                    co.SetPaperInfo(Craft5PaperSize.A3, Craft5PaperDirection.Horizontal, 10);
                else
                    co.SetPaperInfo(Craft5PaperSize.A3, Craft5PaperDirection.Vertical, 10);

                co.SetDefaultLineType();
                // Convert.ToInt16 rounds the scale to the nearest whole number (ties to even) and
                // throws OverflowException outside the short range.
                co.SetPropScale(Convert.ToInt16(exportScaleRate));

                //地図中心の緯度経度(かなり大雑把：中心の値を基準に「度分秒⇒Cad編集単位」の計算を行う。)
                var manager = new LayerManager(_mapView);

                // The extent of the MapGrp group bounds every query and the frame; when that group
                // has no envelope, the whole map's envelope is used instead.
                var mapGroupLayerExtent = manager.GetLayerGroupByName("MapGrp");

                var mapExtentArea = mapGroupLayerExtent.Envelope;

                if (mapExtentArea == null)
                {
                    mapExtentArea = manager.GetMapEnvelope();
                }

                // 縮尺の計算用
                var centerY = (mapExtentArea.BottomLeft.Y)
                                    + mapExtentArea.Height / 2;
                // Centre example: bottom-left (100, 200), width 40 and height 20 give centerX 120
                // and centerY 210.
                var centerX = (mapExtentArea.BottomLeft.X)
                                    + mapExtentArea.Width / 2;

                // The reference point is passed as (centerY, centerX), the same (Y, X) order used
                // for every point written later.
                co.SetCoordSpacifyRealscale(Craft5ScaleUnit.Meter, new PointD(0, 0), new PointD(centerY, centerX));

                // Next free CAD layer number; each exported group below advances it by the number
                // of layers it used.
                var layerStartIndex = 0;

                // 流向レイヤの書き込み
                var layerCurrentDirection = manager.GetLayerByName("CurrentDirection") as VectorLayer;

                // Flow direction is written only when the layer exists, is enabled and is backed
                // by a GeometryFeatureProvider.
                if (layerCurrentDirection != null
                    && layerCurrentDirection.Enabled == true)
                {
                    var gp = layerCurrentDirection.DataSource as GeometryFeatureProvider;

                    if (gp != null)
                    {
                        // The direction writer always uses layer 0, so the counter moves by one
                        // only when it has run.
                        ExportCurrentDirectionLayer(co, mapExtentArea, gp);
                        ++layerStartIndex;
                    }
                }

                // 流速レイヤの書き込み
                var layerCurrentVelocity = manager.GetLayerByName("CurrentVelocity") as CurrentVelocityLayer;

                if (layerCurrentVelocity != null
                    && layerCurrentVelocity.Enabled == true)
                {
                    var gp = layerCurrentVelocity.DataSource as GeometryFeatureProvider;

                    if (gp != null)
                    {
                        // Velocity occupies three consecutive layers starting at layerStartIndex.
                        ExportCurrentVelocityLayer(co, mapExtentArea, gp, (short) layerStartIndex);

                        // 3世代分増やす (歩行不可、歩行困難、歩行可能)
                        layerStartIndex += 3;
                    }
                }

                // DepthLayerMakerのFillStyleリストから色の取得
                var layerDepthPond = manager.GetLayerByName("DepthPond") as DepthPonding;

                // If the depth layer is skipped, map layers start right after velocity.
                var depthEndIndex = layerStartIndex;
                if (layerDepthPond != null
                    && layerDepthPond.Enabled == true)
                {
                    var gp = layerDepthPond.DataSource as GeometryFeatureProvider;

                    if (gp != null)
                    {
                        DepthDataOrderBy(co, gp, mapExtentArea, layerStartIndex);

                        // Depth uses one layer per colour; e.g. start 4 with five colours ends at
                        // 9, the first free number. This count comes from DepthLayerMkr, while the
                        // layer names come from the project's display options list.
                        depthEndIndex = (depthLayerMaker.DepthLevelColors.Count) + layerStartIndex;
                    }
                }

                // Map layers are numbered from depthEndIndex; counter tracks only the layers
                // actually written.
                var layerCounter = Convert.ToInt16(depthEndIndex);
                //レイヤー数をカウントする変数(レイヤー番号を⇒最終的に決めるのに使うかも。)
                var counter = 0;

                // 地図レイヤの書き込み
                foreach (var mapLayer in mapGroupLayerExtent.Layers)
                {
                    var vctMapLayer0 = mapLayer as VectorLayer;
                    // Only enabled vector layers backed by a ShapeFile are exported; all others
                    // are skipped without using a layer number.
                    if (vctMapLayer0 == null || vctMapLayer0.Enabled != true)
                        continue;

                    // 図形を取得
                    var filDst = new FeatureDataSet();
                    var src = vctMapLayer0.DataSource as ShapeFile;

                    if(src == null)
                        continue;

                    // The provider is opened only for the intersection query against the map
                    // extent and is closed straight after.
                    src.Open();
                    src.ExecuteIntersectionQuery(mapExtentArea, filDst);
                    src.Close();

                    // Layers with no features inside the extent are skipped and take no CAD layer
                    // number.
                    if (filDst.Tables[0].Rows.Count == 0)
                        continue;
                
                    //レイヤー名称を設定
                    co.SetLayerName(layerCounter, mapLayer.LayerName, mapLayer.LayerName);
                    co.SetPropLayer(layerCounter);
                    // Each map layer gets its own solid line type in its style's line colour, and
                    // the returned number is applied to every shape of that layer.
                    var ln = co.AddLineType(mapLayer.LayerName, Craft5LineStyle.Solod, 1,
                                            vctMapLayer0.Style.Line.Color, vctMapLayer0.Style.Line.Color);
                    //図形情報を格納
                    ExportMapLayer(co, filDst.Tables[0].Rows, ln);
                
                    ++layerCounter;
                    counter++;
                }

                // Recomputes the last map layer number from counter; e.g. depthEndIndex 9 and two
                // map layers give 10, so the north arrow goes on 11 and the frame on 12. With no
                // map layers, the arrow lands on depthEndIndex.
                layerCounter = Convert.ToInt16(counter + depthEndIndex - 1);
                ++layerCounter;
                // The north arrow layer is named and selected even when the arrow layer is absent,
                // so the frame number always follows it.
                co.SetLayerName(layerCounter, "方位記号", "方位記号");
                co.SetPropLayer(layerCounter);

                var dirLayer = manager.GetLayerByName("NorthArrow") as NorthArrowLayer;

                if (dirLayer != null
                    && dirLayer.Enabled == true)
                {
                    var gp = dirLayer.DataSource as GeometryProvider;
                    if (gp != null)
                    {
                        // Each geometry of the arrow provider is treated as a GeometryCollection
                        // whose line strings are drawn.
                        gp.Open();

                        foreach (var geos in gp.Geometries)
                        {
                            var dirCollect = geos as GeometryCollection;
                            ExportDirectionLegendLayer(co, dirCollect);
                        }

                        gp.Close();
                    }
                }

                ++layerCounter;
                //寸法ゾーンは「レイヤーを増やす」
                co.SetLayerName(layerCounter, "枠線",
                    "枠線");
                co.SetPropLayer(layerCounter);
                
                //枠情報の追加(選択の数値は任意)
                var boundaryColor = co.AddLineType("Frame", Craft5LineStyle.Solod, 5,
                                                   Color.Red, Color.White);
                co.SetPropLineType(boundaryColor);

                co.CreateLine();
                co.SetFillColor(Color.Transparent);
                //ここで枠情報をセットする
                co.AddPoint(new PointD(mapExtentArea.TopLeft.Y, mapExtentArea.TopLeft.X));
                co.AddPoint(new PointD(mapExtentArea.TopRight.Y, mapExtentArea.TopRight.X));
                co.AddPoint(new PointD(mapExtentArea.BottomRight.Y, mapExtentArea.BottomRight.X));
                co.AddPoint(new PointD(mapExtentArea.BottomLeft.Y, mapExtentArea.BottomLeft.X));
                co.AddPoint(new PointD(mapExtentArea.TopLeft.Y, mapExtentArea.TopLeft.X));
                
                co.EntryShape();

                //最後にファイルを保存する。
                if (layerCounter >= 0)
                {
                    // The view is updated before saving, and the file is written in the format
                    // given by fileClass.
                    co.UpdateView();
                    co.SaveFile(fileName, fileClass);
                }
            }
        }

        /// <summary>
        /// 画面に表示している湛水深様のデーブルを湛水深レベルでソート後
        /// OCXコンポーネントに書き込む。
        /// </summary>
        /// <param name="comObj">Craft5wrapper Object Craft5 com</param>
        /// <param name="lds">Line data source</param>
        /// <param name="extentArea">bounding Box</param>
        /// <param name="laerStartIndex">レイヤー開始番号</param>
        private void DepthDataOrderBy(ComInterface comObj, GeometryFeatureProvider lds, BoundingBox extentArea, int laerStartIndex)
        {
            // The dictionary and the layer names must be set up first, since ExportDepthLayer
            // looks up each mesh's layer in the dictionary.
            InitDictAndLayerName(comObj, laerStartIndex); //←ここで図形色リストに数値をセットの湛水深レベルの図形の初期化
            // Only geometries intersecting the extent are returned.
            var depthCol = lds.GetGeometriesInView(extentArea);

            // 湛水深を昇順でソートしてレイヤに書き込む
            var sortList = from DepthPondMesh record
                               in depthCol 
                           orderby record.FillColor.ToArgb() ascending
                           select record;

            // The query casts every geometry to DepthPondMesh, throwing InvalidCastException for
            // any other type, and sorts by the full ARGB value. It runs lazily while
            // ExportDepthLayer enumerates it, so meshes of the same colour are written one after
            // another.
            ExportDepthLayer(comObj, sortList);
        }

        /// <summary>
        /// OCXコンポーネントに湛水深版を書き込む。
        /// </summary>
        /// <param name="comObj">Craft5wrapper Object Craft5 com</param>
        /// <param name="sortedDepthList">ソートした深水深データ( 昇順にすること )</param>
        private void ExportDepthLayer(ComInterface comObj, IEnumerable<DepthPondMesh> sortedDepthList)
        {
            foreach (var meshPoly in sortedDepthList)
            {
                short ln;

                var uiColor = meshPoly.FillColor;
                var keyColor = Color.FromArgb(0, uiColor.R, uiColor.G, uiColor.B);

                var isExist = _levelOfIndexDict.TryGetValue(keyColor.ToArgb(), out ln);

                // Meshes whose RGB is not one of the configured depth colours are skipped and not
                // written.
                if (isExist == false)
                    continue;

                //レイヤー設定は「湛水深要調査ゾーン」
                comObj.SetPropLayer(ln);

                //線タイプは「実線（Solit）」
                //詳細は、Craft5内の「編集(E)」　-> 「属性(A)・・・(Control + M)」
                //の「線タイプ」にて（上から順番に０から与える。自分で作った「線タイプ」はファイルの最後に追加される。）
                comObj.SetPropLineType(0);

                //図形はPolygonクラス
                comObj.CreateLine();

                var poly = meshPoly;

                //座標データをセットする
                foreach (var coord in poly.ExteriorRing.Vertices)
                {
                    // Each shape follows the sequence CreateLine, AddPoint for every vertex as (Y,
                    // X), SetFillColor, EntryShape.
                    comObj.AddPoint(new PointD(coord.Y, coord.X));
                }

                //一応、minDepthに設定したノードがたす。1つに繋ってない場合は、最後の情報に最初のデータをセットする。
                if (poly.ExteriorRing.Vertices.Count == 4)
                {
                    // A ring of exactly four vertices gets its first vertex appended again, so the
                    // outline ends where it started; rings of other sizes are written as they are.
                    comObj.AddPoint(new PointD(poly.ExteriorRing.Vertices[0].Y, poly.ExteriorRing.Vertices[0].X));
                }

                //図形の背景色は直前の書き込みしたレイヤから色を取得
                comObj.SetFillColor(meshPoly.FillColor);
                // The fill uses the mesh's own colour with its alpha, although the layer lookup
                // ignored alpha.
                comObj.EntryShape();
            }
        }

        /// <summary>
        /// Writes each LineString, or each polygon's outer ring, as an unfilled shape with the
        /// given line type. Holes, other geometry types and empty coordinate lists are skipped.
        /// </summary>
        private void ExportMapLayer(ComInterface comObj, DataRowCollection geoDatas, short lineNo)
        {
            //図形情報を書き込む

            foreach (FeatureDataRow featRow in geoDatas)
            {
                var featLine = featRow.Geometry as LineString;
                var featPolygon = featRow.Geometry as Polygon;

                // The line type is selected for every row, including rows that are skipped
                // afterwards.
                comObj.SetPropLineType(lineNo);

                IList<Point> coordinates;
                if (featLine != null)
                {
                    coordinates = featLine.Vertices;
                }
                else if (featPolygon != null)
                {
                    coordinates = featPolygon.ExteriorRing.Vertices;
                }
                else
                {
                    //LineStringかPolygon以外は未サポート。
                    continue;
                }

                if (coordinates.Count == 0)
                    continue;

                comObj.CreateLine();
                comObj.SetFillColor(Color.Transparent);
                
                foreach (var point in coordinates)
                {
                    comObj.AddPoint(new PointD(point.Y, point.X));
                }

                comObj.EntryShape();
            }
        }

        /// <summary>
        /// Writes every LineString in view on fixed layer 0 with line type 0 as an arrow shape,
        /// coloured from its CurrentDirectionDrawColor attribute; other geometries are skipped.
        /// </summary>
        private void ExportCurrentDirectionLayer(ComInterface comObj, BoundingBox viewArea, GeometryFeatureProvider dataSrc)
        {
            comObj.SetLayerName(0, "流向", "流向");

            comObj.SetPropLayer(0);
            comObj.SetPropLineType(0);

            // 画面に表示している流向レイヤーから指定した地図一覧をOCXコンポーネンに送る
            var objIdList = dataSrc.GetObjectIDsInView(viewArea);

            foreach (uint objId in objIdList)
            {
                var geometry = dataSrc.GetGeometryByID(objId);
                var attr = dataSrc.GetFeature(objId);
                var geoLine = geometry as LineString;

                if(geoLine == null)
                    continue;

                comObj.CreateLine();
                comObj.CreateArrow("", 1, 1, 0); //矢印を作る

                // Vertices are written from last to first.
                var vertices = geoLine.Vertices.Reverse();
                foreach (var vertex in vertices)
                {
                    comObj.AddPoint(new PointD(vertex.Y, vertex.X));
                }

                // The attribute must hold a boxed int, otherwise the unboxing cast throws
                // InvalidCastException; FromArgb reads the value as packed ARGB.
                var drawColor = Color.FromArgb((int)attr["CurrentDirectionDrawColor"]);

                comObj.SetFillColor(drawColor);
                comObj.EntryShape();
            }
        }

        /// <summary>
        /// Classifies the velocity polygons in view by the risk level of their colour, then writes
        /// them on three consecutive layers. Level 2 goes on layerStartIndex, level 1 on the next
        /// and level 0 on the one after; e.g. start 1 gives layers 1, 2 and 3.
        /// </summary>
        private void ExportCurrentVelocityLayer(ComInterface comObj, BoundingBox viewArea, GeometryFeatureProvider dataSrc, short layerStartIndex)
        {
            var layerIndex = layerStartIndex;
            
            // A negative start index is clamped to 0.
            if(layerIndex < 0)
                layerIndex = 0;

            var polySafe = new List<CurrentVelocityInfo>();
            var polyWarn = new List<CurrentVelocityInfo>();
            var polyDanger = new List<CurrentVelocityInfo>();

            var layerMaker = new CurrentVelocityColors();

            // 画面に表示している流速レイヤーから指定した地図一覧をOCXコンポーネンに送る
            var objIdList = dataSrc.GetObjectIDsInView(viewArea);

            foreach (uint objId in objIdList)
            {
                var geometry = dataSrc.GetGeometryByID(objId);
                var attr = dataSrc.GetFeature(objId);

                var geoPoly = geometry as Polygon;

                // Velocity polygons read the same CurrentDirectionDrawColor attribute as direction
                // lines; the value both selects the risk level and becomes the fill.
                var drawColorInt = (int)attr["CurrentDirectionDrawColor"];
                var drawColor = Color.FromArgb(drawColorInt);

                // CurrentVelocityColorsをベースに分類する
                var safeLevel = layerMaker.GetLevelForRiskLevelColor(drawColorInt);

                // -1 means the colour matches no risk level, and such polygons are dropped.
                if (safeLevel == -1)
                    continue;

                var data = new CurrentVelocityInfo
                {
                    FillColor = drawColor,
                    PolygonData = geoPoly,
                };

                switch (safeLevel)
                {
                    case 0:
                        polySafe.Add(data); // 流速が安全レベルに入っていた場合は、0番目の配列に格納
                        break;
                    case 1:
                        polyWarn.Add(data); // 流速が注意レベルだった場合は、1番目の配列に格納
                        break;
                    case 2:
                        polyDanger.Add(data); // 流速が危険レベルだった場合は、2番目の配列に格納
                        break;
                    default:
                        // Levels other than 0 to 2 are dropped; continue here moves on to the next
                        // object.
                        continue;
                }
            }

            // 一行目から順番にポリゴン情報を格納
            // 歩行不可能(通常域 : 塗りつぶしレベル1)
            var layerName = "歩行不可能";
            // All three layers are named and selected even when their list is empty.
            comObj.SetLayerName(layerIndex, layerName, layerName);

            //これは上書きすることになる。
            comObj.SetPropLayer(layerIndex);
            comObj.SetPropLineType(0);

            // Each list keeps the order in which objects came from the provider.
            polyDanger.ForEach(t => WritePolygon(comObj, t.PolygonData, t.FillColor));

            // 歩行困難(通常域 : 塗りつぶしレベル2)
            layerName = "歩行困難";

            ++layerIndex;

            comObj.SetLayerName(layerIndex, layerName, layerName);
            comObj.SetPropLayer(layerIndex);
            comObj.SetPropLineType(0);

            // 歩行困難ポリゴンを描く
            polyWarn.ForEach(t => WritePolygon(comObj, t.PolygonData, t.FillColor));

            // 歩行可能(危険域 : 塗りつぶしレベル3)
            layerName = "歩行可能";

            ++layerIndex;

            comObj.SetLayerName(layerIndex, layerName, layerName);
            comObj.SetPropLayer(layerIndex);
            comObj.SetPropLineType(0);

            polySafe.ForEach(t => WritePolygon(comObj, t.PolygonData, t.FillColor));
        }

        /// <summary>
        /// Writes a polygon's outer ring as a filled shape on the current layer, without adding a
        /// closing point or any holes.
        /// </summary>
        private void WritePolygon(ComInterface comObj, Polygon polyData, Color fillColor)
        {
            comObj.CreateLine();

            foreach (var coord in polyData.ExteriorRing.Vertices)
            {
                comObj.AddPoint(new Dorlevel.Craft5.Wrapper.Geometry.PointD(coord.Y, coord.X));
            }

            comObj.SetFillColor(fillColor);
            comObj.EntryShape();
        }

        /// <summary>
        /// Draws the line strings in the collection unfilled, with line type 2, on whichever layer
        /// is current; other geometry kinds are ignored.
        /// </summary>
        private void ExportDirectionLegendLayer(ComInterface comObj, IEnumerable<SharpMap.Geometries.Geometry> geoCol)
        {
            //方位記号出力
            comObj.SetPropLineType(2); //黒色線指定

            foreach (var geo in geoCol)
            {
                var dirLine = geo as LineString;

                if(dirLine == null)
                    continue;

                comObj.CreateLine();
                comObj.SetFillColor(Color.Transparent);
            
                foreach (Point datas in dirLine.Vertices)
                {
                    comObj.AddPoint(new PointD(datas.Y, datas.X));
                }

                comObj.EntryShape();
            }
        }
        #endregion
        /// <summary>
        /// IDisposeableインタフェースの実装。
        /// </summary>
        public void Dispose()
        {
            // Only the level dictionary is cleared; the Craft5 session was already disposed by
            // ExportData.
            if (_levelOfIndexDict != null)
                _levelOfIndexDict.Clear();
        }

        /// <summary>
        /// 流速データ情報 (塗りつぶし、ポリゴン)
        /// </summary>
        public struct CurrentVelocityInfo
        {
            /// <summary>
            /// 塗りつぶし色
            /// </summary>
            public Color FillColor;

            /// <summary>
            /// 塗りつぶし図形
            /// </summary>
            public Polygon PolygonData;
        }
    }
}
