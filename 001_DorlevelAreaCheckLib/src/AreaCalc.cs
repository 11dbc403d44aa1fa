/*
 * Computes per-mesh land statistics for the meshes in AreaCalcMeshs from shapefile features and
 * building outlines, and writes the results back onto each MeshRecord. InitBuildingRecords reads
 * building polygons into BuildingRecords. The rate methods then pass those outlines to the native
 * AreaCheck library and ask it, mesh by mesh, for the covered area, which they turn into a
 * percentage or, for the Ixravio variant, a fraction and a band. The roughness and Ixravio
 * land-category methods instead query a shapefile once per mesh, classify each feature by a short
 * code attribute, and either sum bounding-box areas or count features. The two
 * GetUnCalcMeshForDataSource overloads flag meshes whose corner line meets no feature or geometry,
 * while the rate, roughness and land-category methods each show a JobProgress window that advances
 * with the mesh loop.
 */
using System;
using System.Data;

using SharpMap.Geometries;
using SharpMap.Data;
using SharpMap.Data.Providers;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Dorlevel.AreaCheckLib.DataClass;

namespace Dorlevel.AreaCheckLib
{
    /// <summary>
    /// Fills the mesh records in AreaCalcMeshs with building share, sealed-surface share,
    /// roughness, empty flags and Ixravio categories. Building shapes must be loaded with
    /// InitBuildingRecords before the rate methods run.
    /// </summary>
    public class AreaCalc
    {
        /// <summary>
        /// Per-mesh feature counts for each Ixravio land category, rebuilt by
        /// GetIxravioGroundAttributeRecords. Entries are read and written by using the category's
        /// integer value as the list index, so each entry must sit at the position equal to its
        /// category's value.
        /// </summary>
        private List<IxravioLandCategoryRecord> _landCategoryTable = new List<IxravioLandCategoryRecord>();

        /// <summary>
        /// Selects which MeshRecord field PolygonAreaRateCalc fills from the same native area
        /// result: the building share (BuildingAreaSum and BuildingAreaRate) or the sealed-surface
        /// share (NoPenetrationAreaRate).
        /// </summary>
        private enum CalcClass
        {
            建物占有率 = 0,

            不浸透面積率 = 1
        }

        /// <summary>
        /// Holds one Ixravio land category together with its feature count for the mesh being
        /// processed.
        /// </summary>
        private struct IxravioLandCategoryRecord
        {

            public IxravioLandCategory Category;

            /// <summary>
            /// Number of features in the current mesh that fell into Category; reset to zero before
            /// each mesh that returns features.
            /// </summary>
            public int Value;
        }

        /// <summary>
        /// Runs Init, so a new instance starts with an empty mesh table, an empty building list and
        /// the default roughness coefficients.
        /// </summary>
        public AreaCalc()
        {
            //初期化
            Init();
        }

        /// <summary>
        /// Same start state as the parameterless constructor; the form is only used as the owner
        /// when the progress windows are shown.
        /// </summary>
        public AreaCalc(Form parentForm)
        {
            //初期化
            Init();

            //親フォームを保存
            ParentForm = parentForm;
        }

        /// <summary>
        /// 親フォーム
        /// NULLの場合は親フォームなしで表示
        /// </summary>
        public Form ParentForm { get; set; }

        /// <summary>
        /// Sleep間隔(N回ごと）
        /// </summary>
        public int WaitIntervalCount { get; set; }

        /// <summary>
        /// 計算対象メッシュのリストテーブル
        /// </summary>
        public MeshTable AreaCalcMeshs { get; set; }

        /// <summary>
        /// 建物情報リスト
        /// </summary>
        public List<BuildingRecord> BuildingRecords { get; set; }

        /// <summary>
        /// 田又は畑の粗度係数
        /// </summary>
        public double RoughRateFarmland { get; set; }

        /// <summary>
        /// 路面の粗度係数
        /// </summary>
        public double RoughRateRoad { get; set; }

        /// <summary>
        /// その他の粗度係数
        /// </summary>
        public double RoughRateOthers { get; set; }

        //===========================================================
        //メソッド
        //===========================================================
        /// <summary>
        /// 粗度情報の登録（都市型のみ）
        /// </summary>
        /// <param name="roughRateFarmland">田又は畑の粗度係数</param>
        /// <param name="roughRateRoad">路面の粗度係数</param>
        /// <param name="roughRateOthers">その他の粗度係数</param>
        public void SetRoughRate(double roughRateFarmland, double roughRateRoad, double roughRateOthers)
        {
            // These values replace the Init defaults and are only read by
            // GetGroundAttributeRecords, so they must be set before that call to have any effect.
            RoughRateFarmland = roughRateFarmland;
            RoughRateRoad = roughRateRoad;
            RoughRateOthers = roughRateOthers;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            //計算対象メッシュの初期化
            if (AreaCalcMeshs == null)
            {
                // Init is only reached from the constructors, where the properties are still null,
                // so a fresh MeshTable is created here.
                AreaCalcMeshs = new MeshTable();
            }
            else
            {
                AreaCalcMeshs.Init();
            }

            //建物情報の初期化
            if (BuildingRecords == null)
            {
                BuildingRecords = new List<BuildingRecord>();
            }
            else
            {
                BuildingRecords.Clear();
            }

            //粗度情報の初期化（田又畑0.06 路面0.047 その他0.050」
            this.RoughRateFarmland = 0.06D;
            // Default roughness coefficients; GetGroundAttributeRecords squares each one and
            // weights it by area.
            this.RoughRateRoad = 0.047D;
            this.RoughRateOthers = 0.05D;

            //Sleep間隔の初期化
            this.WaitIntervalCount = 20;
        }

        /// <summary>
        /// 建物情報の初期化
        /// </summary>
        /// <param name="shapeFileName">shpファイル名（フルパス)　</param>
        /// <param name="targerArea">対象とする範囲</param>
        public int InitBuildingRecords(string shapeFileName, BoundingBox targerArea)
        {
            //返却用の戻り値
            int retValue = -1;

            //データ処理を始める前に余分なファイルを削除
            string spatialIndexFileName = shapeFileName + ".sidx";
            // A .sidx file with the shapefile's full name plus that extension is removed before
            // the shapefile is opened.
            Utils.RemoveSpatialIndexFile(spatialIndexFileName);

            //shpファイルへの検索をかける【地物情報（建物）】
            FeatureDataSet fds = new FeatureDataSet();
            // The shapefile is opened, queried once with the target box and closed again, so no
            // file handle stays open after this block.
            ShapeFile sharpMapShapeFile = new ShapeFile(shapeFileName, false);
            sharpMapShapeFile.Open();
            // Fills fds with one table, Tables[0], that holds every feature the provider finds for
            // targerArea; the count check and the loop below read only that table.
            sharpMapShapeFile.ExecuteIntersectionQuery(targerArea, fds);
            sharpMapShapeFile.Close();

            //処理を打ち切っていた場合は処理を終了する
            GlobalMethod.MessageQueue.DoEvents();

            //処理結果件数がゼロの場合
            if (fds.Tables[0].Rows.Count == 0)
            {
                //処理を終了する
                return retValue;
            }

            //建物情報を取得
            foreach (FeatureDataRow dr in fds.Tables[0].Rows)
            {
                //建物情報レコードのインスタンス
                BuildingRecord tmpBuildingRecord = new BuildingRecord();

                //地物情報を建物情報レコードに書き込む
                Polygon buildingPolygon = (Polygon)dr.Geometry;
                //一旦はGMLを出力する為に地物情報をすべて保持しておく
                int itemCount = dr.ItemArray.Count();
                // Every attribute value is kept as text in column order, with no filtering, so
                // each BuildingRecord carries a full copy of its source row.
                for (int fieldNo = 0; fieldNo < itemCount; fieldNo++)
                {
                    tmpBuildingRecord.ItemArray.Add(dr.ItemArray[fieldNo].ToString());
                }

                //建物情報の座標が格納されているか
                foreach (Point shapePoint in buildingPolygon.ExteriorRing.Vertices)
                {
                    // Only the exterior ring's vertices are stored, so these are the only
                    // coordinates later sent to the native library. Each geometry is cast to
                    // Polygon first, so a row holding any other geometry type throws an
                    // InvalidCastException.
                    tmpBuildingRecord.BuildingPoints.Add(new GeomertyPoint(shapePoint.X,
                                                                           shapePoint.Y));

                }

                //建物情報に加える
                this.BuildingRecords.Add(tmpBuildingRecord);

            }

            //返却用の件数を格納する
            retValue = this.BuildingRecords.Count();

            //処理を打ち切っていた場合は処理を終了する
            GlobalMethod.MessageQueue.DoEvents();

            //一応戻り値
            return retValue;
        }

        /// <summary>
        /// 建物情報を利用した建物占有率の取得
        /// </summary>
        public void GetBuildingRates()
        {
            // Both public rate methods use whatever outlines are currently in BuildingRecords, so
            // InitBuildingRecords (or another fill of that list) must come first or every mesh
            // gets zero area.
            PolygonAreaRateCalc(CalcClass.建物占有率);
        }

        /// <summary>
        /// 不浸透域面積率の取得
        /// </summary>
        public void GetNoPenetrationAreaRate()
        {
            // Runs the same polygon pass as GetBuildingRates but writes NoPenetrationAreaRate and
            // leaves BuildingAreaSum and BuildingAreaRate unchanged.
            PolygonAreaRateCalc(CalcClass.不浸透面積率);
        }

        /// <summary>
        /// 建物情報を利用した建物占有率の取得
        /// </summary>
        private void PolygonAreaRateCalc(CalcClass calcTatgetClass)
        {
            //DLLの初期化
            AreaCheck.AREACHECK_Init();

            //===========================================
            //クラスの処理を初めに行う
            //=========================================== 
            JobProgress progressBarObj;

            #region "プログレスバー"

            // The native calls follow a fixed order: Init to clear its state, then CreatePolygon,
            // one AddPolygonPoint per vertex and EntryPolygon for every building, then
            // SetCripCoord and GetPolygonArea for every mesh, and Init again at the end.
            progressBarObj = new JobProgress();  //プログレスバー

            progressBarObj.ProgressText = "建物形状を処理しています...";
            progressBarObj.Refresh();
            if (ParentForm == null)
            {
                //プログレスバーを表示する（通常）
                progressBarObj.Show();
            }
            else
            {
                //プログレスバーを表示する（親フォーム指定）
                progressBarObj.Show(ParentForm);
            }

            progressBarObj.Refresh();
            progressBarObj.ViewProgress();

            #endregion  "プログレスバー"

            //--------------------------------------------
            //建物形状をまずは登録する
            //--------------------------------------------

            //ループの件数のカウント
            int loopCount = 0;

            //建物情報の件数あるだけループ
            foreach (BuildingRecord tmpBuliding in BuildingRecords)
            {
                //プログレスバーのリフレッシュ
                loopCount = loopCount + 1;
                // Progress is the share of buildings sent so far, truncated to a whole percent;
                // for example, the 3rd of 7 buildings gives 3/7 = 0.428… and ProgressValue 42.
                double per = (double)loopCount / (double)this.BuildingRecords.Count;
                progressBarObj.ProgressValue = (int)(per * 100);

                //ポリゴン作成の開始を通知
                AreaCheck.AREACHECK_CreatePolygon();

                //建物情報の座標が格納されているか
                foreach (GeomertyPoint geomertyPoint in tmpBuliding.BuildingPoints)
                {
                    // Vertices go in ring order; each AddPolygonPoint belongs to the polygon
                    // opened by the last CreatePolygon until EntryPolygon closes it.
                    AreaCheck.AREACHECK_AddPolygonPoint(geomertyPoint.LocationX,
                                                        geomertyPoint.LocationY);
                }
                //建物形状を追加する
                AreaCheck.AREACHECK_EntryPolygon();
            }

            //--------------------------------------------
            //メッシュでの面積をもとめる
            //--------------------------------------------
            #region "プログレスバー"

            //まずプログレスバーを初期化する
            progressBarObj.ResetProgress();

            //メッセージ表示を変更する
            progressBarObj.ProgressText = "建物面積を処理しています...";
            progressBarObj.Refresh();

            #endregion  "プログレスバー"

            //ループの件数のカウント
            loopCount = 0;

            //メッシュービュウの件数あるだけループ
            foreach (MeshRecord mrRecord in AreaCalcMeshs.MeshRecords)
            {
                #region "プログレスバー"

                //プログレスバーのリフレッシュ
                loopCount = loopCount + 1;
                // The same truncated-percentage formula, now over meshes; the bar was reset above,
                // so it starts again from zero for this phase.
                double per = (double)loopCount / (double)AreaCalcMeshs.MeshRecords.Count;
                progressBarObj.ProgressValue = (int)(per * 100);

                #endregion  "プログレスバー"

                //メッシュの面積を求める
                double meshArea = mrRecord.MeshHeight * mrRecord.MeshWidth;

                //対象となる範囲のメッシュの座標系情報を登録する
                AreaCheck.AREACHECK_SetCripCoord(mrRecord.TopLeftX,
                                                mrRecord.BottomRightY,
                                                mrRecord.TopRightX,
                                                mrRecord.TopRightY);


                //計算対象
                switch (calcTatgetClass)
                {

                    // Building share as a percentage rounded to two places, with midpoint values
                    // rounded away from zero. For example, 1234.5 m² of buildings in a 50 × 50
                    // mesh gives 1234.5 / 2500 × 100 = 49.38.
                    case CalcClass.建物占有率:
                        //メッシュのポリゴン積分を算出し建物面積を更新する
                        double buildingArea = AreaCheck.AREACHECK_GetPolygonArea();
                        // The raw area from the native library is kept next to the rate, so the
                        // unrounded value is still available.
                        mrRecord.BuildingAreaSum = buildingArea;
                        mrRecord.BuildingAreaRate = Math.Round((double)buildingArea /
                                                               (double)meshArea * 100D,
                                                                2,
                                                                MidpointRounding.AwayFromZero);
                        //超えてしまう場合は100にクリップする
                        if (mrRecord.BuildingAreaRate > 100D)
                        {
                            // Results above 100 are capped at exactly 100, so the stored rate
                            // stays within 0 to 100 whenever the mesh area is positive.
                            mrRecord.BuildingAreaRate = 100D;
                        }
                        break;
                    // Uses the same area query and formula as the building case, but stores the
                    // result only in NoPenetrationAreaRate.
                    case CalcClass.不浸透面積率:
                        //メッシュのポリゴン積分を算出し建物面積を更新する
                        double noPenetrationArea = AreaCheck.AREACHECK_GetPolygonArea();
                        mrRecord.NoPenetrationAreaRate = Math.Round((double)noPenetrationArea /
                                                                    (double)meshArea * 100D,
                                                                     2,
                                                                     MidpointRounding.AwayFromZero);
                        //超えてしまう場合は100にクリップする
                        if (mrRecord.NoPenetrationAreaRate > 100D)
                        {
                            // Capped at 100 like the building rate.
                            mrRecord.NoPenetrationAreaRate = 100D;
                        }
                        break;
                    default:
                        break;
                }

            }

            // After the last mesh the window is flagged via IsCancel, and the native state is
            // cleared by the final Init so a later call starts with no polygons.
            progressBarObj.Refresh();

            //一応プログレスバーの終了フラグを立てます
            progressBarObj.IsCancel = true;

            //フォームが閉じて消えるまで待ちます
            System.Threading.Thread.Sleep(500);

            //DLLの初期化
            AreaCheck.AREACHECK_Init();

        }

        /// <summary>
        /// メッシュ内粗度係数の取得（都市型を指定すること）
        /// </summary>
        /// <param name="shapeFileName">shpファイル名（フルパス)　</param>
        public void GetGroundAttributeRecords(string shapeFileName)
        {
            //データ処理を始める前に余分なファイルを削除
            string spatialIndexFileName = shapeFileName + ".sidx";
            // As in InitBuildingRecords, any .sidx file for this shapefile is removed before the
            // query loop starts.
            Utils.RemoveSpatialIndexFile(spatialIndexFileName);

            //地物情報の抽出に必要なobj（StarttFor文の前に.NEWで生成する）
            FeatureDataSet calcFds = new FeatureDataSet();
            // One ShapeFile object is reused for every mesh; it is opened and closed around each
            // query rather than held open for the whole loop.
            ShapeFile lapMapShapeFile = new ShapeFile(shapeFileName, false);

            //===========================================
            //クラスの処理を初めに行う
            //=========================================== 
            JobProgress progressBarObj;

            #region "プログレスバー"

            //プログレスバー初期化
            progressBarObj = new JobProgress();

            //プログレスバー文言
            progressBarObj.ProgressText = "メッシュ内粗度係数を処理しています...";

            // The window is owned by ParentForm when one is set; otherwise it is shown without an
            // owner.
            if (ParentForm == null)
            {
                //プログレスバーを表示する（通常）
                progressBarObj.Show();
            }
            else
            {
                //プログレスバーを表示する（親フォーム指定）
                progressBarObj.Show(ParentForm);
            }

            //プログレスバー初回描画
            progressBarObj.Refresh();

            //プログレスバー表示開始
            progressBarObj.ViewProgress();

            #endregion  "プログレスバー"

            //ループの件数のカウント
            int loopCount = 0;

            ///--------------------------------------------
            /// 粗度係数による面積を格納する
            ///--------------------------------------------
            //メソッド終了までメッシュインスタンスを保持しつづける
            foreach (MeshRecord mrRecord in AreaCalcMeshs.MeshRecords)
            {
                #region "プログレスバー"

                //プログレスバーのリフレッシュ
                loopCount = loopCount + 1;
                // Percent of meshes processed, truncated; for example, mesh 1 of 3 gives 33.
                double per = (double)loopCount / (double)AreaCalcMeshs.MeshRecords.Count;
                progressBarObj.ProgressValue = (int)(per * 100);

                #endregion  "プログレスバー"

                //毎度の処理から新規に渡すので初期化します
                calcFds.Tables.Clear();
                // Both the tables and their rows are cleared, so Tables[0] after the query holds
                // only this mesh's features and not those of earlier meshes.
                calcFds.Clear();

                //メッシュインスタンス初期化処理
                mrRecord.InitRoughRate();

                //メッシュの範囲の外形
                BoundingBox targetExteriorRing = new BoundingBox(mrRecord.TopLeftX,
                                                                  mrRecord.BottomRightY,
                                                                  mrRecord.TopRightX,
                                                                  mrRecord.TopRightY);

                //障害物なし取得の為のSHPファイルへの検索をかける【都市計画区域の道路】
                lapMapShapeFile.Open();
                // The query box is the mesh rectangle, built as left X, bottom Y, right X, top Y.
                lapMapShapeFile.ExecuteIntersectionQuery(targetExteriorRing, calcFds);
                lapMapShapeFile.Close();

                // When no features come back, the mesh keeps only what InitRoughRate set, and
                // NotBuildingRoughRate is not recomputed.
                DataRowCollection calcDrs = calcFds.Tables[0].Rows;
                // Features are classified by a short code attribute. Each feature's bounding-box
                // overlap with the mesh, not its exact shape, is added to the farmland, road or
                // others sum.
                if (calcDrs.Count != 0)
                {
                    //都市計画区域の道路情報を取得
                    foreach (FeatureDataRow dr in calcDrs)
                    {
                        //取得したレコードの地物情報（内容含む）
                        object[] ItemArray = dr.ItemArray;

                        #region "地目コードの取得"

                        // 地目コードは1文字か4文字の属性値
                        var targetObjectCodes = ItemArray.Where((object t) => Convert.ToString(t).Length == 4 || Convert.ToString(t).Length == 1).ToList();
                        // The code is the first attribute, in column order, whose text is one or
                        // four characters long. A row with no such attribute adds to none of the
                        // three sums.
                        if (targetObjectCodes.Any())
                        {
                            // Because First() is taken, only one code per feature is used even if
                            // several attributes have a matching length.
                            string resultObjectCode = Convert.ToString(targetObjectCodes.First());
                            //取得したレコードの地物情報のポリゴンの外形
                            SharpMap.Geometries.BoundingBox shapePolygonBox = dr.Geometry.GetBoundingBox();

                            //面積の取得
                            double shapeArea = targetExteriorRing.GetIntersectingArea(shapePolygonBox);

                            //粗度係数項目の加算処理
                            switch (resultObjectCode)
                            {
                                //0100:（都市型）田　0200:（都市型）その他の農用地  1:畑　2:その他の農用地　3:採草放牧地　4:山林
                                case "1":
                                // Codes that share one branch add to the same sum; for example,
                                // "1", "0100" and "4" all add to AreaSumFarmland.
                                case "2":
                                case "3":
                                case "4":
                                case "0100":
                                case "0200":
                                    //田畑の場合のみ格納
                                    mrRecord.AreaSumFarmland = mrRecord.AreaSumFarmland + shapeArea;
                                    break;

                                //0700:（都市型）道路　0901:（都市型）鉄道敷地　0902:（都市型）用水路　7:道路　8:防火帯　9:鉄道　
                                case "7":
                                // Codes in this group add to AreaSumRoad.
                                case "8":
                                case "9":
                                case "0700":
                                case "0901":
                                case "0902":
                                    //道路の場合のみ格納
                                    mrRecord.AreaSumRoad = mrRecord.AreaSumRoad + shapeArea;
                                    break;

                                // Any code not listed, including codes the Ixravio method counts
                                // separately, adds to the others sum.
                                default:
                                    //その他の合計
                                    mrRecord.AreaSumOthers = mrRecord.AreaSumOthers + shapeArea;

                                    break;
                            }
                        }

                        #endregion "地目コードの取得"

                    }

                    //最後に障害物なし算出
                    double totalArea = mrRecord.AreaSumFarmland +
                        mrRecord.AreaSumRoad +
                        mrRecord.AreaSumOthers;

                    //都市型の場合元号から計算する
                    double tmpRate = ((Math.Pow(RoughRateFarmland, 2d) * mrRecord.AreaSumFarmland) +
                                           (Math.Pow(RoughRateRoad, 2d) * mrRecord.AreaSumRoad) +
                               (Math.Pow(RoughRateOthers, 2d) * mrRecord.AreaSumOthers)) / totalArea;


                    // The rate is the square root of the area-weighted mean of the squared
                    // coefficients. For example, with the defaults, 100 m² of farmland and 300 m²
                    // of others give (0.0036·100 + 0.0025·300) / 400 = 0.002775 and a result of
                    // about 0.0527. When all three sums are zero, the quotient above is NaN, and
                    // this guard leaves NotBuildingRoughRate unchanged.
                    if (totalArea > 0)
                    {
                        // Taking the root returns the value to the same scale as the inputs; if
                        // every feature has one class, the result equals that class's coefficient.
                        mrRecord.NotBuildingRoughRate = Math.Sqrt(tmpRate);
                    }
                }
            }

            //一応プログレスバーの終了フラグを立てます
            progressBarObj.ProgressValue = 100;
            // The bar is forced to 100 before IsCancel is set, so it ends full even if the
            // truncated percentages never reached 100.
            progressBarObj.IsCancel = true;

            //フォームが閉じて消えるまで待ちます
            System.Threading.Thread.Sleep(500);

        }

        /// <summary>
        /// 移動率(100%であることの算出方法が不明のため都度算出)
        /// </summary>
        /// <param name="shapeFileName">shpファイル名（フルパス)　</param>
        public void GetUnCalcMeshForDataSource(string shapeFileName)
        {
            //データ処理を始める前に余分なファイルを削除
            string spatialIndexFileName = shapeFileName + ".sidx";
            // Same .sidx removal as the other shapefile readers. This method shows no progress
            // window and sets only IsUnCalcMesh.
            Utils.RemoveSpatialIndexFile(spatialIndexFileName);

            //地物情報の抽出に必要なobj（StarttFor文の前に.NEWで生成する）
            FeatureDataSet calcFds = new FeatureDataSet();
            // As in the roughness method, one ShapeFile object is reused and opened and closed
            // around each mesh's query.
            ShapeFile lapMapShapeFile = new ShapeFile(shapeFileName, false);

            //LINESTRINGを用意して線図形を取得できるようにする
            LineString ls = new LineString();

            //メソッド終了までメッシュインスタンスを保持しつづける
            foreach (MeshRecord mrRecord in AreaCalcMeshs.MeshRecords)
            {

                //メッシュの範囲の外形
                BoundingBox meshExteriorRing = new BoundingBox(mrRecord.TopLeftX,
                                                                mrRecord.BottomRightY,
                                                                mrRecord.TopRightX,
                                                                mrRecord.TopRightY);

                //前のメッシュの座標を消す
                ls.Vertices.Clear();

                //メッシュの範囲内に対象領域があるかどうかの判定をおこなう
                ls.Vertices.Add(new SharpMap.Geometries.Point(mrRecord.TopRightX,
                                                              mrRecord.TopRightY));
                // A line through the mesh's corners. Its intersection with each feature, not the
                // box query alone, decides whether the mesh counts as having content.
                ls.Vertices.Add(new SharpMap.Geometries.Point(mrRecord.TopRightX,
                                                              mrRecord.BottomRightY));

                ls.Vertices.Add(new SharpMap.Geometries.Point(mrRecord.TopLeftX,
                                                              mrRecord.BottomRightY));
                // The line ends at the fourth corner and is not closed back to the first.
                ls.Vertices.Add(new SharpMap.Geometries.Point(mrRecord.TopLeftX,
                                                              mrRecord.TopRightY));

                // The line is converted to an NTS geometry so the NetTopologySuite Intersects test
                // can be used on it and on each feature.
                var gf = new GisSharpBlog.NetTopologySuite.Geometries.GeometryFactory();
                var testGeometryAsNtsGeom = SharpMap.Converters.NTS.GeometryConverter.ToNTSGeometry(ls, gf);
                // The filter is replaced for every mesh because the lambda captures this mesh's
                // converted line. Rows returned by the box query are kept only if their geometry
                // intersects that line.
                lapMapShapeFile.FilterDelegate = (featureDataRow) =>
                {
                    var targetGeometry = featureDataRow.Geometry;
                    var targetGeometryAsNtsGeom = SharpMap.Converters.NTS.GeometryConverter.ToNTSGeometry(targetGeometry, gf);
                    return testGeometryAsNtsGeom.Intersects(targetGeometryAsNtsGeom);
                };

                //取得sql結果を初期化
                calcFds.Tables.Clear();

                //条件判定用の線のSHPファイルへの検索をかける
                lapMapShapeFile.Open();
                // The box query runs with the filter in place, so Tables[0] holds only features
                // that both fall in the box and meet the line.
                lapMapShapeFile.ExecuteIntersectionQuery(meshExteriorRing, calcFds);
                lapMapShapeFile.Close();

                //取得sql結果を格納します
                DataRowCollection mrDrs = calcFds.Tables[0].Rows;
                // The flag is set on every mesh, true when nothing survives the filter and false
                // otherwise, so values from an earlier run are always overwritten.
                if (mrDrs.Count == 0)
                {
                    //中の何にも無い場合だけ計算対象外メッシだと印つける
                    mrRecord.IsUnCalcMesh = true;
                }
                else
                {
                    mrRecord.IsUnCalcMesh = false;
                }

            }

        }

        /// <summary>
        /// 移動率(100%であることの算出方法が不明のため都度算出)
        /// </summary>
        public void GetUnCalcMeshForDataSource(Geometry geometry)
        {
            //地物情報の抽出に必要なobj（StarttFor文の前に.NEWで生成する）
            FeatureDataSet calcFds = new FeatureDataSet();
            // Wraps the single given geometry as a data source, so each mesh's box query returns
            // either that geometry's row or nothing.
            GeometryFeatureProvider targetProvider = new GeometryFeatureProvider(geometry);

            //メソッド終了までメッシュインスタンスを保持しつづける
            foreach (MeshRecord mrRecord in AreaCalcMeshs.MeshRecords)
            {

                //メッシュの範囲の外形
                BoundingBox meshExteriorRing = new BoundingBox(mrRecord.TopLeftX,
                                                                mrRecord.BottomRightY,
                                                                mrRecord.TopRightX,
                                                                mrRecord.TopRightY);
                // A new line is built for every mesh, with the same four corners as the shapefile
                // overload.
                SharpMap.Geometries.LineString ls = new SharpMap.Geometries.LineString();

                //メッシュの範囲内に対象領域があるかどうかの判定をおこなう
                ls.Vertices.Add(new SharpMap.Geometries.Point(mrRecord.TopRightX,
                                                              mrRecord.TopRightY));
                ls.Vertices.Add(new SharpMap.Geometries.Point(mrRecord.TopRightX,
                                                              mrRecord.BottomRightY));

                ls.Vertices.Add(new SharpMap.Geometries.Point(mrRecord.TopLeftX,
                                                              mrRecord.BottomRightY));
                ls.Vertices.Add(new SharpMap.Geometries.Point(mrRecord.TopLeftX,
                                                              mrRecord.TopRightY));

                var gf = new GisSharpBlog.NetTopologySuite.Geometries.GeometryFactory();
                var testGeometryAsNtsGeom = SharpMap.Converters.NTS.GeometryConverter.ToNTSGeometry(ls, gf);

                //条件判定用の線のSHPファイルへの検索をかける
                calcFds.Tables.Clear();
                // The box query is only a first pass; a returned row means the provider matched
                // the mesh box, not that the shapes meet.
                targetProvider.ExecuteIntersectionQuery(meshExteriorRing, calcFds);

                //取得sql結果を格納します
                DataRowCollection mrDrs = calcFds.Tables[0].Rows;
                // Unlike the shapefile overload, this one writes IsEmptyMesh and leaves
                // IsUnCalcMesh unchanged.
                if (mrDrs.Count > 0)
                {


                    // The exact test uses the corner line against the whole geometry; the mesh is
                    // empty when they do not intersect.
                    var targetGeometryAsNtsGeom = SharpMap.Converters.NTS.GeometryConverter.ToNTSGeometry(geometry, gf);
                    var isIntersects = testGeometryAsNtsGeom.Intersects(targetGeometryAsNtsGeom);
                    mrRecord.IsEmptyMesh = !isIntersects;
                }
                else
                {
                    // No row for the mesh box means the mesh is marked empty without the exact
                    // intersection test.
                    mrRecord.IsEmptyMesh = true;
                }

            }
        }


        /// <summary>
        /// 建物情報を利用した建物占有率(岡部法)
        /// </summary>
        public void GetIxravioBuildingRates()
        {
            // The native call sequence matches PolygonAreaRateCalc, but here the result is stored
            // as a fraction of the mesh and sorted into one of four bands.
            JobProgress progressBarObj;

            #region "プログレスバー"

            progressBarObj = new JobProgress();  //プログレスバー

            progressBarObj.ProgressText = "建物形状を処理しています...";
            if (ParentForm == null)
            {
                //プログレスバーを表示する（通常）
                progressBarObj.Show();
            }
            else
            {
                //プログレスバーを表示する（親フォーム指定）
                progressBarObj.Show(ParentForm);
            }
            progressBarObj.Refresh();
            progressBarObj.ViewProgress();

            #endregion  "プログレスバー"

            //--------------------------------------------
            //建物形状をまずは登録する
            //--------------------------------------------
            //ループの件数のカウント
            int loopCount = 0;

            //初期化
            AreaCheck.AREACHECK_Init();


            //建物情報の件数あるだけループ
            foreach (BuildingRecord tmpBuliding in BuildingRecords)
            {
                #region "プログレスバー"

                //プログレスバーのリフレッシュ
                loopCount = loopCount + 1;
                double per = (double)loopCount / (double)this.BuildingRecords.Count;
                progressBarObj.ProgressValue = (int)(per * 100);

                #endregion  "プログレスバー"

                //--------------------------------------
                //DLLに建物形状を追加する
                //--------------------------------------
                AreaCheck.AREACHECK_CreatePolygon();
                // Each building's exterior-ring vertices are sent between CreatePolygon and
                // EntryPolygon, as in PolygonAreaRateCalc.
                foreach (GeomertyPoint geomertyPoint in tmpBuliding.BuildingPoints)
                {
                    AreaCheck.AREACHECK_AddPolygonPoint(geomertyPoint.LocationX,
                                                        geomertyPoint.LocationY);

                }
                // Once all buildings are registered, the native library holds the outlines that
                // every mesh's area query below measures against.
                AreaCheck.AREACHECK_EntryPolygon();

            }

            //--------------------------------------------
            //建物面積をメッシュに格納する
            //--------------------------------------------
            #region "プログレスバー"

            //まずプログレスバーを初期化する
            progressBarObj.ResetProgress();

            //メッセージ表示を変更する
            progressBarObj.ProgressText = "建物面積を処理しています...";
            // The bar is reset and relabelled, so the mesh phase shows its own 0 to 100 progress.
            progressBarObj.Refresh();

            #endregion  "プログレスバー"

            //ループの件数のカウント
            loopCount = 0;

            //メッシュービュウの件数あるだけループ
            foreach (MeshRecord mrRecord in AreaCalcMeshs.MeshRecords)
            {
                #region プログレスバー

                //プログレスバーのリフレッシュ
                loopCount = loopCount + 1;
                // Truncated percentage of meshes processed, as in the other loops.
                double per = (double)loopCount / (double)AreaCalcMeshs.MeshRecords.Count;
                progressBarObj.ProgressValue = (int)(per * 100);

                #endregion  "プログレスバー"

                //メッシュの面積を求める
                double meshArea = mrRecord.MeshHeight * mrRecord.MeshWidth;

                //対象となる範囲のメッシュの座標系情報を登録する
                AreaCheck.AREACHECK_SetCripCoord(mrRecord.TopLeftX,
                                                mrRecord.BottomRightY,
                                                mrRecord.TopRightX,
                                                mrRecord.TopRightY);

                //メッシュのポリゴン積分を算出し建物面積を更新する
                double buildingArea = AreaCheck.AREACHECK_GetPolygonArea();
                // The raw native area is stored unchanged; only the rate below is rounded.
                mrRecord.BuildingAreaSum = buildingArea;
                // The Ixravio method stores a fraction, not a percent, rounded to four places. For
                // example, 1234.5 m² of buildings in a 2500 m² mesh gives 0.4938.
                mrRecord.BuildingAreaRate = Math.Round((double)buildingArea /
                                                       (double)meshArea,
                                                        4,
                                                        MidpointRounding.AwayFromZero);

                #region "0.25以上となるか 0.5以上となるか 0.75以上となるか"

                // Bands have inclusive lower bounds: 0.25 → Rate25To50, 0.50 → Rate50To75, 0.75 or
                // more → Rate75Over, and anything below 0.25 → Rate00To25. This fraction is not
                // capped at 1, so values above 1 still land in Rate75Over, and a NaN rate fails
                // every comparison and also reaches Rate00To25.
                if ((0.25 <= mrRecord.BuildingAreaRate) &&
                    (mrRecord.BuildingAreaRate < 0.50))
                {
                    mrRecord.IxravioBuildRate = IxravioBuildingRate.Rate25To50;
                }
                else if ((0.50 <= mrRecord.BuildingAreaRate) &&
                        (mrRecord.BuildingAreaRate < 0.75))
                {
                    mrRecord.IxravioBuildRate = IxravioBuildingRate.Rate50To75;

                }
                else if (0.75 <= mrRecord.BuildingAreaRate)
                {
                    mrRecord.IxravioBuildRate = IxravioBuildingRate.Rate75Over;
                }
                else
                {
                    // This branch also takes any rate that is negative or NaN.
                    mrRecord.IxravioBuildRate = IxravioBuildingRate.Rate00To25;
                }

                #endregion  "0.25以上となるか 0.5以上となるか 0.75以上となるか"

            }

            //一応プログレスバーの終了フラグを立てます
            progressBarObj.ProgressValue = 100;
            // The final Init call below clears the native polygons after the mesh loop, as in
            // PolygonAreaRateCalc.
            progressBarObj.IsCancel = true;

            //フォームが閉じて消えるまで待ちます
            System.Threading.Thread.Sleep(500);

            //初期化
            AreaCheck.AREACHECK_Init();

        }

        /// <summary>
        /// メッシュ内地目の取得（岡部法を指定すること）
        /// </summary>
        /// <param name="shapeFileName">shpファイル名（フルパス)　</param>
        public void GetIxravioGroundAttributeRecords(string shapeFileName)
        {
            //地物情報の抽出に必要なobj（StarttFor文の前に.NEWで生成する）
            FeatureDataSet calcFds = new FeatureDataSet();

            //データ処理を始める前に余分なファイルを削除
            string spatialIndexFileName = shapeFileName + ".sidx";
            // The .sidx file is removed before the ShapeFile object is created, as in the other
            // shapefile readers.
            Utils.RemoveSpatialIndexFile(spatialIndexFileName);

            // One ShapeFile object is opened and closed per mesh inside the loop.
            ShapeFile lapMapShapeFile = new ShapeFile(shapeFileName, false);

            //地目のカウント件数を0で初期化しておく
            this._landCategoryTable = new List<IxravioLandCategoryRecord>()
            {
                new IxravioLandCategoryRecord() { Category = IxravioLandCategory.Unestablished, Value = 0 },
                new IxravioLandCategoryRecord() { Category = IxravioLandCategory.HouseOrBuilding, Value = 0 },
                new IxravioLandCategoryRecord() { Category = IxravioLandCategory.CultivatedLand, Value = 0 },
                new IxravioLandCategoryRecord() { Category = IxravioLandCategory.Wasteland, Value = 0 },
                new IxravioLandCategoryRecord() { Category = IxravioLandCategory.PavingOrLevelingGround, Value = 0 },
                new IxravioLandCategoryRecord() { Category = IxravioLandCategory.Riverbed, Value = 0 },
            };

            //プログレスバーを起動する
            JobProgress progressBarObj;

            #region "プログレスバー"

            ///プログレスバー初期化
            progressBarObj = new JobProgress();

            //プログレスバー文言
            progressBarObj.ProgressText = "地目を処理しています...";

            // Progress window handling is the same as in the other methods.
            if (ParentForm == null)
            {
                //プログレスバーを表示する（通常）
                progressBarObj.Show();
            }
            else
            {
                //プログレスバーを表示する（親フォーム指定）
                progressBarObj.Show(ParentForm);
            }

            //プログレスバー初回描画
            progressBarObj.Refresh();

            //プログレスバー表示開始
            progressBarObj.ViewProgress();

            #endregion  "プログレスバー"

            //ループの件数のカウント
            int loopCount = 0;

            //メソッド終了までメッシュインスタンスを保持しつづける
            foreach (MeshRecord mrRecord in AreaCalcMeshs.MeshRecords)
            {

                #region プログレスバー

                //プログレスバーのリフレッシュ
                loopCount = loopCount + 1;
                // Truncated percentage of meshes processed.
                double per = (double)loopCount / (double)AreaCalcMeshs.MeshRecords.Count;
                progressBarObj.ProgressValue = (int)(per * 100);

                #endregion  "プログレスバー"

                //メッシュの範囲の外形
                BoundingBox meshExteriorRing = new BoundingBox(mrRecord.TopLeftX,
                                                                mrRecord.BottomRightY,
                                                                mrRecord.TopRightX,
                                                                mrRecord.TopRightY);

                //毎度の処理から新規に渡すので初期化します
                calcFds.Tables.Clear();

                //毎度の処理から新規に渡すので初期化します
                calcFds.Clear();

                //メッシュインスタンス初期化処理
                mrRecord.InitRoughRate();

                //障害物なし取得の為のSHPファイルへの検索をかける【地物情報（土地用途）】
                lapMapShapeFile.Open();
                // Tables[0] holds only this mesh's features because both the tables and their rows
                // were cleared just above.
                lapMapShapeFile.ExecuteIntersectionQuery(meshExteriorRing, calcFds);
                lapMapShapeFile.Close();

                //取得sql結果を格納します
                DataRowCollection calcDrs = calcFds.Tables[0].Rows;
                // A mesh with no features gets Unestablished for both the main and the sub
                // category, and the count table is not touched.
                if (calcDrs.Count == 0)
                {
                    //取得件数が0件の場合
                    mrRecord.IxravioLandCategoryMain = IxravioLandCategory.Unestablished;
                    mrRecord.IxravioLandCategorySub = IxravioLandCategory.Unestablished;
                }
                else
                {
                    //地目のカウント件数を0に戻す
                    for (int resultItemNo = 0; resultItemNo < this._landCategoryTable.Count; resultItemNo++)
                    {
                        // The records are structs, so list indexing returns a copy. The changed
                        // copy must be written back, or the reset would be lost.
                        var record = this._landCategoryTable[resultItemNo];
                        record.Value = 0;
                        this._landCategoryTable[resultItemNo] = record;
                    }

                    //取得した地物情報の件数あるだけループ
                    foreach (FeatureDataRow dr in calcDrs)
                    {

                        //触地物情報
                        object[] ItemArray = dr.ItemArray;

                        #region "地目コードの取得"

                        // 地目コードは1文字か4文字の属性値
                        var targetObjectCodes = ItemArray.Where((object t) => Convert.ToString(t).Length == 4 || Convert.ToString(t).Length == 1).ToList();
                        // The code is picked the same way as in GetGroundAttributeRecords: the
                        // first attribute, in column order, that is one or four characters long.
                        if (targetObjectCodes.Any())
                        {
                            // Each feature adds at most one count, to a single category.
                            string resultObjectCode = Convert.ToString(targetObjectCodes.First());

                            //地目コードごとに件数を数える
                            switch (resultObjectCode)
                            {

                                // Only these four codes count as cultivated land here; "3" and
                                // "4", which the roughness method adds to farmland, fall to the
                                // default below and count nowhere.
                                case "1":
                                case "2":
                                case "0100":
                                case "0200":
                                    //「農地の件数
                                    var record = this._landCategoryTable[(int)IxravioLandCategory.CultivatedLand];
                                    record.Value = record.Value + 1;
                                    this._landCategoryTable[(int)IxravioLandCategory.CultivatedLand] = record;
                                    break;

                                // Each group below increments one category in the same read,
                                // increment and write-back way; the inner braces give each block
                                // its own record2 variable.
                                case "5":
                                case "6":
                                case "G":
                                case "0500":
                                case "0600":
                                case "1600":
                                    //「空地の件数
                                    {
                                        var record2 = this._landCategoryTable[(int)IxravioLandCategory.Wasteland];
                                        record2.Value = record2.Value + 1;
                                        this._landCategoryTable[(int)IxravioLandCategory.Wasteland] = record2;
                                    }
                                    break;

                                case "7":
                                case "0700":
                                    //「宅地の件数
                                    {
                                        var record2 = this._landCategoryTable[(int)IxravioLandCategory.HouseOrBuilding];
                                        record2.Value = record2.Value + 1;
                                        this._landCategoryTable[(int)IxravioLandCategory.HouseOrBuilding] = record2;
                                    }
                                    break;

                                case "9":
                                case "A":
                                case "0901":
                                case "0902":
                                case "1000":
                                    //「舗装平坦地の件数
                                    {
                                        var record2 = this._landCategoryTable[(int)IxravioLandCategory.PavingOrLevelingGround];
                                        record2.Value = record2.Value + 1;
                                        this._landCategoryTable[(int)IxravioLandCategory.PavingOrLevelingGround] = record2;
                                    }
                                    break;

                                case "B":
                                case "E":
                                case "F":
                                case "1100":
                                case "1400":
                                case "1500":
                                    //「河床の件数
                                    {
                                        var record2 = this._landCategoryTable[(int)IxravioLandCategory.Riverbed];
                                        record2.Value = record2.Value + 1;
                                        this._landCategoryTable[(int)IxravioLandCategory.Riverbed] = record2;
                                    }
                                    break;

                                // Unlisted codes are not counted, so a mesh whose features all
                                // have unlisted codes ends with every count at zero.
                                default:
                                    //その他
                                    break;
                            }
                        }

                        #endregion "地目コードの取得"

                    }

                    //カウントの数が多い地目を求める
                    List<IxravioLandCategoryRecord> sortList = this._landCategoryTable.OrderByDescending(
                        (itemRecord) =>
                        {
                            // OrderByDescending is stable, so ties keep table order:
                            // Unestablished, HouseOrBuilding, CultivatedLand, Wasteland,
                            // PavingOrLevelingGround, Riverbed. For example, counts of 2
                            // CultivatedLand and 2 Riverbed give main CultivatedLand and sub
                            // Riverbed. With all counts at zero, the main category is
                            // Unestablished.
                            return itemRecord.Value;
                        }).ToList();

                    //1位
                    mrRecord.IxravioLandCategoryMain = sortList[0].Category;
                    //2位が存在れば格納
                    mrRecord.IxravioLandCategorySub = sortList[1].Value > 0 ? sortList[1].Category :
                        IxravioLandCategory.Unestablished;

                }

            }

            //一応プログレスバーの終了フラグを立てます
            progressBarObj.ProgressValue = 100;
            // The bar is forced to 100 before IsCancel is set, so it ends full.
            progressBarObj.IsCancel = true;

            //フォームが閉じて消えるまで待ちます
            System.Threading.Thread.Sleep(500);
        }
    }
}
