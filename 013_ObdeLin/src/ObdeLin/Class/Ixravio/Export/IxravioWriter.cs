/*
 * Builds the full set of input files for a flood simulation engine from the shared DataManager:
 * two path files go into the engine folder, and grid CSVs, point lists and time-series tables go
 * into the input folder, all written in Shift_JIS. ExportIxravioData is the entry point. It first
 * fills the mesh-number lookup dictionaries, then calls the per-file writers in a fixed order, and
 * two CalcCondition flags decide whether the tide and sewage files are written. The grid writers
 * walk the mesh list row by row and emit one named block per attribute, and each block ends with a
 * column-index row. An exception from a writer stops the remaining writers, shows a message box
 * and returns a failed MethodResult; a failed delete is logged by DeleteFile and does not stop the
 * export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObdeLin.Data;

namespace ObdeLin.Class.Ixravio.Export
{
    /// <summary>
    /// 岡部くんの出力ロジッククラス
    /// 共通データ及び岡部データから、岡部くん用出力ファイルを出力する。
    /// </summary>
    public class IxravioWriter
    {
        // 水路系
        private readonly Dictionary<int, WaterWayDataGroup> _sewageDict = new Dictionary<int, WaterWayDataGroup>();
        /// <summary>
        /// Channel groups keyed by mesh number. A group is added when at least one of its records
        /// has HasIxravioWaterWay, so code that finds a group here can rely on at least one such
        /// record. The channel grid blocks (idch, zbch, bxch, bych, rtch) read this dictionary, as
        /// _sewageDict above serves the sewage blocks.
        /// </summary>
        private readonly Dictionary<int, WaterWayDataGroup> _wwDict = new Dictionary<int, WaterWayDataGroup>();
        /// <summary>
        /// Manhole records keyed by ManHoleMeshNumber. Dictionary.Add throws on a duplicate key, so
        /// two manholes on the same mesh make InitDictionary throw, and the export then reports
        /// failure.
        /// </summary>
        private readonly Dictionary<int, ManHoleRecord> _mhDict = new Dictionary<int, ManHoleRecord>();
        /// <summary>
        /// Embankment groups keyed by mesh number. CreateMeshAttrDmrd and CreateMeshAttrHmrd look
        /// up each mesh here, and an empty dictionary makes the dmrd block come out empty.
        /// </summary>
        private readonly Dictionary<int, EmbankmentGroup> _ebDict = new Dictionary<int, EmbankmentGroup>();
        /// <summary>
        /// Channel pumps keyed by PumpPositionMesh, rebuilt on every export. Two pumps on one mesh
        /// make the Add in InitDictionary throw.
        /// </summary>
        private readonly Dictionary<int, PumpDataRecord> _waterWaypumpDict = new Dictionary<int, PumpDataRecord>();
        /// <summary>
        /// Sewage pumps keyed by PumpPositionMesh, filled the same way as the channel pump
        /// dictionary above and subject to the same duplicate-key rule.
        /// </summary>
        private readonly Dictionary<int, PumpDataRecord> _sewageWaypumpDict = new Dictionary<int, PumpDataRecord>();
        /// <summary>
        /// Source of every value written. The writers read it when they run, but the dictionaries
        /// above reflect its contents at the moment InitDictionary last ran.
        /// </summary>
        private readonly DataManager _dataRoot;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataRoot">ルートデータクラス</param>
        public IxravioWriter(DataManager dataRoot)
        {
            // Only the reference is kept here. Nothing is read or built until ExportIxravioData
            // runs.
            _dataRoot = dataRoot;
        }

        /// <summary>
        /// 岡部くん出力処理
        /// </summary>
        /// <param name="enginePath">エンジン配置フォルダパス</param>
        /// <param name="inDataPath">入力フォルダフルパス</param>
        /// <param name="outDataPath">出力フォルダフルパス</param>
        /// <param name="outPutConfig">出力設定</param>
        public MethodResult ExportIxravioData(string enginePath, string inDataPath, string outDataPath, CalcCondition outPutConfig)
        {
            // From this argument, only the sea-side and sewage flags are read. The writers
            // themselves read _dataRoot.IxravioCalcConitions for OutPutBank and for the flags in
            // features.csv.
            CalcCondition c = outPutConfig;
            try
            {
                // Must come before any writer. The flood, sewage and width grids look meshes up in
                // these dictionaries, and clearing them first keeps a repeated export from
                // throwing duplicate-key errors or reusing data from an earlier run.
                this.InitDictionary();
                // ファイル出力処理
                string inFolder = inDataPath;
                string outFolder = outDataPath;
                // The two address files are written into the engine folder. Every other file goes
                // into inDataPath, so outDataPath appears only inside address_out.txt.
                this.WriteAddressText(enginePath, inFolder, outFolder);
                // flood.csv combines land-side blocks with the embankment and channel blocks, so
                // it depends on _wwDict and _ebDict being filled.
                this.WriteFloodCsv(inDataPath);
                this.WriteNonConnectionChCsv(inDataPath);
                this.WritewlfdiniCsv(inDataPath);
                this.WriteWlchiniCsv(inDataPath);
                this.WriteChInputCsv(inDataPath);
                this.WriteHimonCsv(inDataPath);
                // The channel pump file is written whatever the sewage flag is. Its sewage
                // counterpart is written only inside the block below.
                this.WriteDrPonpChCsv(inDataPath);

                // rain.csv does not depend on any flag and is written on every successful pass up
                // to this point.
                this.WriteRainCsv(inDataPath);

                if (c.OutPutSeaSide)
                {
                    // When the sea-side flag is off, htide.csv is neither written nor deleted.
                    this.WriteHTide(inDataPath);
                }

                if (c.OutPutSewage)
                {
                    // These five sewage files are written only when the sewage flag is set. They
                    // read _sewageDict, _mhDict-era manhole data and the sewage pump table.
                    this.WriteSewerageCsv(inDataPath);
                    this.WriteManHoleCsv(inDataPath);
                    this.WriteWlseiniCsv(inDataPath);
                    this.WriteDrPonpSeCsv(inDataPath);
                    this.WriteSeCrossCsv(inDataPath);
                }

                // nonconnection_se.csv is written even when the sewage flag is off. It can then
                // still list sewage cut directions from the waterway data.
                this.WriteNonConnectionSeCsv(inDataPath);

                // mesh.csv holds the grid size and cell size. features.csv records the three
                // CalcCondition flags from _dataRoot.
                this.WriteMeshCsv(inDataPath);
                this.WriteFeaturesCsv(inDataPath);

                // interval.csv holds the time-step settings. The rain, tide, pump and outflow
                // writers also read those settings from the same IxravioDataInterval object.
                this.WriteIntervalCsv(inDataPath);

                // fixation.csv lists meshes that have both a river or lake and a fixed depth.
                this.WriteFixationCsv(inDataPath);

                // The water-level and flow-volume outflow files share WriteOutSideCsv and differ
                // only in the FloodConditions value used to filter embankments.
                this.WriteOutSideWaterLevelCsv(inDataPath);
                this.WriteOutSideWaterVolumeCsv(inDataPath);
            }
            catch (Exception e)
            {
                // Files written before the failure stay on disk, so the folder can hold a mix of
                // new and old files. MessageBox.Show blocks until the user closes it.
                StringBuilder msg = new StringBuilder();
                msg.Append("Error:");
                msg.Append(Environment.NewLine);
                msg.Append(e.Message);
                msg.Append(Environment.NewLine);
                MessageBox.Show(msg.ToString());
                // Returning here skips all writers after the one that threw.
                return new MethodResult(false);
            }
            // Callers get true here only when no exception was caught above.
            return new MethodResult(true);
        }

        /// <summary>
        /// okabe用 流量による外部流出条件ファイル作成
        /// </summary>
        /// <param name="filePath">出力先フォルダフルパス</param>
        private void WriteOutSideWaterVolumeCsv(string filePath)
        {
            // Flow-volume outflow conditions go to qout.csv. The file is deleted first and then
            // rewritten in full by WriteOutSideCsv.
            string fileName = Path.Combine(filePath, "qout.csv");
            
            // ファイル削除
            this.DeleteFile(fileName);
            
            // 流量によるファイル出力
            WriteOutSideCsv(fileName, FloodConditions.FloodVolume);
        }

        /// <summary>
        /// okabe用 水位による外部流出条件ファイル作成
        /// </summary>
        /// <param name="filePath">出力先フォルダフルパス</param>
        private void WriteOutSideWaterLevelCsv(string filePath)
        {
            // Water-level outflow conditions go to hout.csv. Embankments are filtered on
            // FloodConditions.RiverLevel.
            string fileName = Path.Combine(filePath, "hout.csv");
            
            // ファイル削除
            this.DeleteFile(fileName);

            // 水位によるファイル出力
            WriteOutSideCsv(fileName, FloodConditions.RiverLevel);
        }

        /// <summary>
        /// okabe用 外部流出条件ファイル作成
        /// </summary>
        /// <param name="filePath">出力先フォルダフルパス</param>
        /// <param name="writeClass">出力区分</param>
        private void WriteOutSideCsv(string filePath, FloodConditions writeClass)
        {
            // Builds the data rows first, so their count is known, and then the three header rows.
            // The header is placed in front of the rows before the file is written.
            StringBuilder csvTxt = new StringBuilder();

            // Running 1-based record number. After the loop it also serves as n_max in the second
            // header row.
            int index = 0;

            // 堤防情報レコードリスト
            List<EmbankmentGroup> embankments = _dataRoot.Enbankment.EnbankmentGroupRecords;

            // 桝目情報 コレクション
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // データ処理間隔
            IxravioTimeScale timeScale = _dataRoot.IxravioDataInterval;

            // 計算条件
            CalcCondition calConf = _dataRoot.IxravioCalcConitions;

            // 堤防外部出力データレコードを取得
            List<EmbankmentGroup> outSideEbRecords = embankments.Where(t => t.IxravioOutFlood != null)
                .Where(t => t.IxravioOutFlood != IxravioOutFloodRecord.Empty)
                .Where(t => t.IxravioOutFlood.IsValid && t.IxravioOutFlood.FloodCondition == writeClass).ToList();

            // Both conditions must hold. With no matching embankment, or with OutPutBank off in
            // _dataRoot, the stub in the else branch is written instead.
            if (outSideEbRecords.Any() && calConf.OutPutBank)
            {
                // All data rows collect in this one builder. Each row ends with a newline after
                // its trailing comma has been removed.
                StringBuilder line = new StringBuilder();
                outSideEbRecords.ForEach(t =>
                {
                    IxravioOutFloodRecord outSide = t.IxravioOutFlood;

                    // Numbering starts at 1. The first matching embankment gets no 1, the second
                    // no 2, and so on.
                    index++;
                    line.Append(Convert.ToString(index));
                    line.Append(",");
                    // Column and row indices come from the mesh the embankment sits on. The
                    // exception handler in ExportIxravioData catches any failure when the mesh is
                    // not found.
                    MeshRecord mesh = Utils.GetMeshRecord(meshTbl, t.MeshNumber);
                    // The mesh column index comes first, then the row index. This matches the ip,
                    // jp order of the column header.
                    line.Append(Convert.ToString(mesh.IxravioMeshColIndex));
                    line.Append(",");
                    line.Append(Convert.ToString(mesh.IxravioMeshRowIndex));
                    line.Append(",");

                    // 水位による流出条件出力
                    if (writeClass == FloodConditions.RiverLevel)
                    {
                        // 破堤天端高
                        line.Append(outSide.BreakDikeHeight.ToString("######0.00"));
                        // BreakDikeHeight uses two decimals, so 12.346 is written as 12.35.
                        // RiverBedSlope is rounded to a whole number by "####0", so 0.4 becomes 0.
                        // BreakWidth keeps one decimal.
                        line.Append(",");
                        // 床勾配
                        line.Append(outSide.RiverBedSlope.ToString("####0"));
                        line.Append(",");
                        // 越流or破堤幅
                        line.Append(outSide.BreakWidth.ToString("######0.0"));
                        line.Append(",");
                        // 流入方向
                        line.Append(Convert.ToString(InflowConditionClassification.ToIntValue(outSide.InflowCondition)));
                        line.Append(",");

                        // 水位時系列は逆にしない
                        outSide.Values.ForEach(wl =>
                        {
                            // Water levels are written in stored order, one comma-terminated field
                            // per time step, with two decimals.
                            line.Append(wl.WaterLevel.ToString("######0.00"));
                            line.Append(",");
                        });
                    }
                    else
                    {
                        outSide.Values.ForEach(fld =>
                        {
                            // In the flow-volume layout, flood volumes follow the mesh indices
                            // directly. There are no dike, slope, width or direction fields.
                            line.Append(fld.FloodVolume.ToString("######0.00"));
                            line.Append(",");
                        });
                    }

                    // Drops the comma after the last value. If Values is empty, the comma after
                    // the last fixed field is the one removed.
                    line.Remove(line.Length - 1, 1);
                    line.Append(Environment.NewLine);
                });

                // Header text is built separately so that it can be written before the rows, whose
                // count it contains.
                StringBuilder h = new StringBuilder();
                int coloums;

                // The column count is the number of output steps plus one. For 24 hours it is 25
                // at 60M, 24×6+1 = 145 at 10M and 24×60+1 = 1441 at 01M.
                int analyzeHour = timeScale.AnalyzePeriodHour;

                switch (timeScale.IntervalOutFlow)
                {
                    case IxravioOutFlowInterval.Interval60M:
                        coloums = analyzeHour + 1;
                        break;
                    case IxravioOutFlowInterval.Interval10M:
                        coloums = analyzeHour*6 + 1;
                        break;
                    case IxravioOutFlowInterval.Interval01M:
                        coloums = analyzeHour*60 + 1;
                        break;
                    default:
                        // Any other interval value throws here. ExportIxravioData catches it and
                        // reports failure, and the outflow file is left deleted.
                        throw new ArgumentOutOfRangeException();
                }

                if (writeClass == FloodConditions.RiverLevel)
                {
                    // The water-level layout has four more fixed fields per row (phmn, sb, b and
                    // the inflow direction), so its first header row is padded with extra empty
                    // fields.
                    h.Append("n_max,time_max,timestep,,,,,");
                }
                else
                {
                    h.Append("n_max,time_max,timestep");
                }
                h.Append(new string(',', coloums));
                h.Append(Environment.NewLine);
                // The second header row holds the record count, the column count and the step in
                // minutes, followed by empty padding fields.
                h.Append(Convert.ToString(index));
                h.Append(",");
                h.Append(Convert.ToString(coloums));
                h.Append(",");

                // The step comes from IxravioOutFlowIntervalClassification.ToMinutuValue and is
                // appended without formatting.
                h.Append(IxravioOutFlowIntervalClassification.ToMinutuValue(timeScale.IntervalOutFlow));

                h.Append(",");
                h.Append(new string(',', coloums));
                h.Append(Environment.NewLine);

                if (writeClass == FloodConditions.RiverLevel)
                {
                    // These labels name the fixed fields that the row loop writes before the time
                    // series.
                    h.Append("no,ip,jp,phmn,sb,b,破堤or溢水,");
                }
                else
                {
                    h.Append("no,ip,jp,");
                }

                // Time-step labels run from 0 to coloums-1, so a 24-hour run at 60M gives 0
                // through 24. Each label is followed by a comma.
                for (int i = 0; i < coloums; i++)
                {
                    h.Append(Convert.ToString(i));
                    h.Append(",");
                }

                h.Append(Environment.NewLine);

                // ヘッダと中身を入れ替える
                csvTxt.Append(h);
                // The header goes first, then the rows built in the loop above.
                csvTxt.Append(line);
            }
            else
            {
                // Stub for no data: a header line and the values 0,0,60, which give zero rows and
                // zero columns with a 60 step.
                csvTxt.Append("n_max,time_max,timestep");
                csvTxt.Append(Environment.NewLine);
                csvTxt.Append("0,0,60");
                csvTxt.Append(Environment.NewLine);
                csvTxt.Append("");
            }

            // WriteAllText replaces the whole file in Shift_JIS. The caller has already tried to
            // delete it.
            File.WriteAllText(filePath, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// okabe用 氾濫原a1.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダフルパス</param>
        private void WriteFloodCsv(string filePath)
        {
            // flood.csv is the concatenation of attribute blocks. Each block has its own name row,
            // grid rows and column-index row.
            StringBuilder csvTxt = new StringBuilder();

            // The embankment blocks are gated by the flag in _dataRoot, not by the CalcCondition
            // passed to ExportIxravioData.
            CalcCondition ixravioCalcConditions = _dataRoot.IxravioCalcConitions;

            #region ファイル出力

            // The name is fixed. The file is deleted before the new content is written.
            string fileName = Path.Combine(filePath, "flood.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // The four land-side blocks, idfd, zbfd, itfd and isfd, come first and are written
            // whatever the flags are.
            csvTxt.Append(CreateMeshAttrIdfd());
            csvTxt.Append(CreateMeshAttrZbfd());
            csvTxt.Append(CreateMeshAttrItfd());
            csvTxt.Append(CreateMeshAttrIsfd());

            // dmrd and hmrd are added only when banks are enabled and at least one embankment
            // group exists.
            if (ixravioCalcConditions.OutPutBank && _dataRoot.Enbankment.EnbankmentGroupRecords.Count > 0)
            {
                csvTxt.Append(CreateMeshAttrDmrd());
                csvTxt.Append(CreateMeshAttrHmrd());
            }

            // The five channel blocks use _wwDict. Meshes without a channel get each block's
            // fallback value.
            csvTxt.Append(CreateMeshAttrIdch());
            csvTxt.Append(CreateMeshAttrZbch());
            csvTxt.Append(CreateMeshAttrBxch());
            csvTxt.Append(CreateMeshAttrBych());
            csvTxt.Append(CreateMeshAttrRtch());
            #endregion

            // The complete block text is written in one call, so a failure in any builder leaves
            // the file absent.
            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// idfd用csv行作成
        /// </summary>
        private string CreateMeshAttrIdfd()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報 
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            // The name row gets meshCountX+1 commas, and the first trim in the loop removes one.
            // With meshCountX 3, "idfd,,,," becomes "idfd,,,", one name plus three empty fields.
            csvTxt.Append("idfd");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }
            csvTxt.Append(",");

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            // The grid rows are built from the order this list returns. A new line starts each
            // time IxravioMeshColIndex is 1, so the list must run row by row with columns starting
            // at 1.
            meshTbl.GetMeshList(true, out meshRecords);


            foreach (MeshRecord meshRecord in meshRecords)
            {
                // A column index of 1 starts a new grid row. The trailing comma of the previous
                // row is trimmed, a newline is written, and the new row begins with the mesh row
                // index.
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                // Each cell holds the CSV code of the mesh attribute from MeshTypeClassification.
                csvTxt.Append(MeshTypeClassification.ToStringCsvValue(meshRecord.IxravioMeshAttribute));
                csvTxt.Append(",");
            }
            // Trims the comma after the last cell. If the mesh list is empty, this removes a comma
            // from the name row instead.
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            // The closing row numbers the columns from 0 to meshCountX. For meshCountX 3 it reads
            // 0,1,2,3.
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// zbfd用csv行作成
        /// </summary>
        private string CreateMeshAttrZbfd()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報 クラス
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            // Same row-building scheme as idfd, including the extra comma after the name, but the
            // cells hold ground heights.
            csvTxt.Append("zbfd");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }
            csvTxt.Append(",");

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                // Meshes excluded from calculation get the fixed text 9999.000 instead of their
                // average ground height.
                if (meshRecord.IxravioMeshAttribute == IxravioMeshClass.UnCalculationMesh)
                {
                    csvTxt.Append("9999.000");
                }
                else
                {
                    // Three decimals are kept, so 5.1234 is written as 5.123. Values of 10000 or
                    // more simply print more digits.
                    csvTxt.Append(meshRecord.AverageGroundHigher.ToString("###0.000"));
                }
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// itfd用csv行作成
        /// </summary>
        private string CreateMeshAttrItfd()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報 クラス
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            csvTxt.Append("itfd");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }
            csvTxt.Append(",");

            // Scratch builder for one cell. It is cleared at the start of each iteration, so it
            // never carries over a previous mesh's value.
            StringBuilder value = new StringBuilder();

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                value.Remove(0, value.Length);

                // 土地利用
                if (meshRecord.IxravioMeshAttribute == IxravioMeshClass.UnCalculationMesh)
                {
                    // Meshes excluded from calculation get land-use code 0 and skip the
                    // combination below.
                    value.Append("0");
                }
                else
                {
                    // 混合する場合は10倍または数値を入れ替えて合成する
                    int ixravioLand;
                    // The two land-use codes form a two-digit value with the larger code in the
                    // tens place. Main 3 with sub 5 gives 53, main 5 with sub 3 also gives 53, and
                    // main 4 with sub 4 gives 40.
                    if (IxravioLandCategoryClassification.ToIntValue(meshRecord.IxravioLandCategoryMain)
                        == IxravioLandCategoryClassification.ToIntValue(meshRecord.IxravioLandCategorySub))
                    {
                        ixravioLand = IxravioLandCategoryClassification.ToIntValue(meshRecord.IxravioLandCategoryMain)*10;
                    }
                    else if (IxravioLandCategoryClassification.ToIntValue(meshRecord.IxravioLandCategoryMain)
                             > IxravioLandCategoryClassification.ToIntValue(meshRecord.IxravioLandCategorySub))
                    {
                        ixravioLand = IxravioLandCategoryClassification.ToIntValue(meshRecord.IxravioLandCategoryMain)*10 +
                                    IxravioLandCategoryClassification.ToIntValue(meshRecord.IxravioLandCategorySub);
                    }
                    else
                    {
                        ixravioLand = IxravioLandCategoryClassification.ToIntValue(meshRecord.IxravioLandCategorySub)*10 +
                                    IxravioLandCategoryClassification.ToIntValue(meshRecord.IxravioLandCategoryMain);
                    }

                    value.Append(Convert.ToString(ixravioLand));
                }

                csvTxt.Append(value);
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// isfd用csv行作成
        /// </summary>
        private string CreateMeshAttrIsfd()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報 クラス
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            csvTxt.Append("isfd");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }
            csvTxt.Append(",");

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                // Meshes excluded from calculation get building-rate code 0. Others get the
                // integer code of IxravioBuildingRate.
                if (meshRecord.IxravioMeshAttribute == IxravioMeshClass.UnCalculationMesh)
                {
                    csvTxt.Append("0");
                }
                else
                {
                    csvTxt.Append(
                        Convert.ToString(IxravioBuildingRateClassification.ToIntValue(meshRecord.IxravioBuildingRate)));
                }
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// dmrd用csv行作成
        /// </summary>
        private string CreateMeshAttrDmrd()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報 クラス
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            // With no embankment groups the block is dropped completely, so flood.csv gets no dmrd
            // section.
            if (_ebDict.Count == 0)
            {
                return "";
            }

            // Cell value for meshes that have no embankment group.
            var koashi = "0";

            csvTxt.Append("dmrd");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }
                EmbankmentGroup ebRecord;
                if (_ebDict.TryGetValue(meshRecord.MeshNumber, out ebRecord))
                {
                    StringBuilder value = new StringBuilder();
                    // The direction codes of a group's records are joined with no separator. Two
                    // records whose directions convert to 1 and 3 produce the single cell value
                    // 13.
                    foreach (EmbankmentRecord record in ebRecord.EmbankmentRecords)
                    {
                        MeshBase.IxravioMeshDirection direction = record.IxravioDirection;
                        int intValue = Convert.ToInt32(direction);
                        value.Append(Convert.ToString(intValue));
                    }
                    csvTxt.Append(value);
                }
                else
                {
                    csvTxt.Append(koashi);
                }
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// hmrd用csv行作成
        /// </summary>
        private string CreateMeshAttrHmrd()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報 クラス
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            csvTxt.Append("hmrd");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                EmbankmentGroup ebRecord;
                // TryGetValue sets ebRecord to null on a miss, so the null check below is
                // equivalent to testing the lookup result.
                _ebDict.TryGetValue(meshRecord.MeshNumber, out ebRecord);
                if (ebRecord != null)
                {
                    // Bank height uses Convert.ToString with no format, so the number of decimals
                    // follows the value. Meshes without an embankment get 0.
                    csvTxt.Append(Convert.ToString(ebRecord.IxravioBankHeight));
                }
                else
                {
                    csvTxt.Append("0");
                }
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// idch用csv行作成
        /// </summary>
        private string CreateMeshAttrIdch()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報 クラス
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            csvTxt.Append("idch");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }
            csvTxt.Append(",");

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);


            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                WaterWayDataGroup waterWayRecord;
                // Meshes with no channel group get 0. Meshes that have one get the attribute code
                // worked out below.
                bool has = _wwDict.TryGetValue(meshRecord.MeshNumber, out waterWayRecord);

                string waterWayAttr;
                if (has)
                {
                    //状態種別
                    waterWayAttr = IxravioWaterWayAttrClassification.ToStringCsvValue(IxravioWaterWayAttr.Nothing);
                    foreach (WaterWayDataRecord wayRecord in waterWayRecord.WaterWayRecords)
                    {
                        if (wayRecord.HasIxravioWaterWay)
                        {
                            waterWayAttr = IxravioWaterWayAttrClassification.ToStringCsvValue(
                                wayRecord.IxravioWaterWayAttribute);
                            break;
                        }
                    }
                }
                else
                {
                    waterWayAttr = "0";
                }

                csvTxt.Append(waterWayAttr);
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// zbch用csv行作成
        /// </summary>
        private string CreateMeshAttrZbch()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報 クラス
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            csvTxt.Append("zbch");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }
            csvTxt.Append(",");

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                WaterWayDataGroup waterWayRecord;
                bool has = _wwDict.TryGetValue(meshRecord.MeshNumber, out waterWayRecord);

                string waterWayHeight;
                if (has)
                {
                    // Uses record 0 if it has a waterway, otherwise record 1. Dictionary
                    // membership means some record has a waterway, so when record 0 lacks one
                    // there must be at least two records.
                    if (waterWayRecord.WaterWayRecords[0].HasIxravioWaterWay)
                    {
                        waterWayHeight = waterWayRecord.WaterWayRecords[0].IxravioWaterWayHeight.ToString("####0.000");
                    }
                    else
                    {
                        waterWayHeight = waterWayRecord.WaterWayRecords[1].IxravioWaterWayHeight.ToString("####0.000");
                    }
                }
                else
                {
                    // Meshes without a channel group get the fixed text 9999.999 instead of a
                    // channel height.
                    waterWayHeight = "9999.999";
                }

                csvTxt.Append(waterWayHeight);
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// bxch用csv行作成
        /// </summary>
        private string CreateMeshAttrBxch()
        {
            // Channel widths in the X direction. The shared width builder writes the "bxch" name
            // and reads _wwDict.
            return this.CreateSewageAttrWidth(false, true);
        }

        /// <summary>
        /// bych用csv行作成
        /// </summary>
        private string CreateMeshAttrBych()
        {
            // Channel widths in the Y direction through the same builder, which writes "bych".
            return this.CreateSewageAttrWidth(false, false);
        }

        /// <summary>
        /// rtch用csv行作成
        /// </summary>
        private string CreateMeshAttrRtch()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報 クラス
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            csvTxt.Append("rtch");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }
            csvTxt.Append(",");

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                WaterWayDataGroup waterWayRecord;
                bool has = _wwDict.TryGetValue(meshRecord.MeshNumber, out waterWayRecord);

                string waterWayRate;
                if (has)
                {
                    foreach (WaterWayDataRecord ixravioWaterWay in waterWayRecord.WaterWayRecords)
                    {
                        if (ixravioWaterWay.HasIxravioWaterWay)
                        {
                            break;
                        }
                    }

                    // The grating type of the group decides the value. The three fixed types take
                    // their table value from IxravioGratingClassification, and Free divides the
                    // stored value by 100 and rounds to two places, so 35 gives 0.35.
                    switch (waterWayRecord.IxravioWaterWayGrating)
                    {
                        case IxravioGrating.SideFlowOfGrating:
                        case IxravioGrating.UShapedGutter:
                        case IxravioGrating.Culvert:
                            waterWayRate = IxravioGratingClassification.ToDoubleValue(waterWayRecord.IxravioWaterWayGrating)
                                .ToString("####0.00");
                            break;
                        case IxravioGrating.Free:
                            double ixravioWaterWayRate =
                                Math.Round(Convert.ToDouble(waterWayRecord.IxravioWaterWayGratingValue/100d), 2);
                            waterWayRate = ixravioWaterWayRate.ToString("####0.00");
                            break;
                        default:
                            // An unknown grating type throws, which aborts flood.csv and the rest
                            // of the export.
                            throw new ArgumentOutOfRangeException();
                    }
                }
                else
                {
                    // Meshes without a channel group get 0.
                    waterWayRate = "0";
                }

                csvTxt.Append(waterWayRate);
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// wlfdini.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WritewlfdiniCsv(string filePath)
        {
            StringBuilder csvTxt = new StringBuilder();
            StringBuilder value = new StringBuilder();

            // ファイルパス
            string fileName = Path.Combine(filePath, "wlfdini.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // メッシュリストデータ
            MeshDataTable meshDataTable = _dataRoot.MeshMapData;

            // Counts the written rows for the leading count line.
            int rowCnt = 0;

            // Iterates MeshRecords directly rather than GetMeshList, so rows follow the table's
            // own order. Each row still carries its column and row index.
            foreach (MeshRecord meshRecord in meshDataTable.MeshRecords)
            {
                if (meshRecord.IxravioHasRiverOrLake)
                {
                    rowCnt++;
                    value.Append(Convert.ToString(meshRecord.IxravioMeshColIndex));
                    value.Append(",");
                    value.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    value.Append(",");
                    // Initial water surface is ground height plus initial depth, so 3.2 plus 0.5
                    // is written as 3.700.
                    double waterValue = meshRecord.AverageGroundHigher + meshRecord.IxravioInitDepth;
                    value.Append(waterValue.ToString("###0.000"));
                    value.Append("");
                    value.Append(Environment.NewLine);
                }
            }

            // The first line is the row count followed by three empty fields. The rows follow with
            // no column header.
            csvTxt.Append(rowCnt.ToString());
            csvTxt.Append(",,,");
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append(value);

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// wlchini.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteWlchiniCsv(string filePath)
        {
            MeshDataTable meshDataTable = _dataRoot.MeshMapData;
            WaterWayDataTable waterWayData = _dataRoot.WaterWayData;

            StringBuilder csvTxt = new StringBuilder();
            StringBuilder value = new StringBuilder();

            // ファイルパス
            string fileName = Path.Combine(filePath, "wlchini.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            int rowCnt = 0;

            foreach (WaterWayDataGroup workRecord in waterWayData.WaterWayGroup)
            {
                MeshRecord mesh;
                // Groups whose mesh is not found are skipped and are not counted.
                meshDataTable.GetMeshRecord(workRecord.MeshNumber, out mesh);
                if (mesh != null)
                {
                    value.Append(Convert.ToString(mesh.IxravioMeshColIndex));
                    value.Append(",");
                    value.Append(Convert.ToString(mesh.IxravioMeshRowIndex));
                    value.Append(",");

                    // Record 0's waterway height plus the group's initial channel depth. The group
                    // must have at least one record, or the indexer throws.
                    double waterValue = workRecord.WaterWayRecords[0].IxravioWaterWayHeight +
                                        workRecord.IxravioInitDepthWaterWay;
                    value.Append(waterValue.ToString("######0.000"));
                    value.Append("");
                    value.Append(Environment.NewLine);
                    rowCnt++;
                }
            }

            csvTxt.Append(rowCnt.ToString());
            csvTxt.Append(",,,");
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append(value);

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// ch_input.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteChInputCsv(string filePath)
        {
            WaterWayDataTable waterWayData = _dataRoot.WaterWayData;
            MeshDataTable meshDataTable = _dataRoot.MeshMapData;

            StringBuilder csvTxt = new StringBuilder();
            StringBuilder value = new StringBuilder();

            // ファイルパス
            string fileName = Path.Combine(filePath, "ch_input.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // Running record number. It also becomes the count line and decides whether a header
            // row follows.
            int recNo = 0;

            // 上河川のみが有効値です
            IEnumerable<WaterWayDataGroup> groups = waterWayData.WaterWayGroup
                .Where(grpRec => grpRec.IxravioIsFlow);

            // csvデータ行作成
            foreach (WaterWayDataGroup workRecord in groups)
            {
                MeshRecord mesh;
                meshDataTable.GetMeshRecord(workRecord.MeshNumber, out mesh);
                // Flowing groups whose mesh is missing are skipped without consuming a number.
                if (mesh != null)
                {
                    recNo++;
                    value.Append(Convert.ToString(recNo));
                    value.Append(",");
                    value.Append(Convert.ToString(mesh.IxravioMeshColIndex));
                    value.Append(",");
                    value.Append(Convert.ToString(mesh.IxravioMeshRowIndex));
                    value.Append(",");
                    // Catchment area is written with three decimals.
                    value.Append(workRecord.IxravioFlowCatchArea.ToString("######0.000"));
                    value.Append("");
                    value.Append(Environment.NewLine);
                }
            }

            // 件数情報
            csvTxt.Append(recNo);
            csvTxt.Append(",,,");
            csvTxt.Append(Environment.NewLine);

            // With no rows the file holds only the count line, and the column header is left out.
            if (recNo == 0) // 河川、河川流出口なし
            {
                File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
                return;
            }

            // ヘッダ
            csvTxt.Append("no,ip_ch,jp_ch,areach");
            csvTxt.Append(Environment.NewLine);

            csvTxt.Append(value);

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// himon.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteHimonCsv(string filePath)
        {
            StringBuilder csvTxt = new StringBuilder(); // 出力csv文字列
            StringBuilder workTxt = new StringBuilder(); // csv作業用

            // 計算時間
            int calcTime;

            // 水路測
            List<WaterWayDataGroup> waterWayDataRecords = _dataRoot.WaterWayData.WaterWayGroup;

            // ポンプ
            PumpDataTable pumpRecords = _dataRoot.PumpData;

            // メッシュ 
            MeshDataTable meshRecords = _dataRoot.MeshMapData;

            // 処理間隔
            IxravioTimeScale ixravioTimeScale = _dataRoot.IxravioDataInterval;

            // ファイルパス
            string fileName = Path.Combine(filePath, "himon.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            #region csvデータ行作成

            // Collects the groups marked as sluices. Their count goes first and decides whether
            // anything else is written.
            List<WaterWayDataGroup> slicedatas = new List<WaterWayDataGroup>();

            foreach (WaterWayDataGroup waterWayRecord in waterWayDataRecords)
            {
                if (waterWayRecord.IxravioIsSulice)
                {
                    slicedatas.Add(waterWayRecord);
                }
            }

            int count = slicedatas.Count;

            // The count line has no trailing commas, unlike the count lines of the other point
            // files.
            csvTxt.Append(count);
            csvTxt.Append(Environment.NewLine);

            if (count == 0)
            {
                File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
                return;
            }

            // ヘッダー 
            csvTxt.Append("no,i,j,kdir,pp,bb");
            csvTxt.Append(Environment.NewLine);

            // Holds the number of sluice operation states. It is overwritten for each sluice, so
            // the last sluice's count is written and sizes the time row.
            calcTime = 0;

            int num = 1;
            foreach (WaterWayDataGroup slice in slicedatas)
            {
                csvTxt.Append(Convert.ToString(num));
                csvTxt.Append(",");

                // 桝目情報の取得
                MeshRecord meshRecord;
                // The mesh result is not checked for null. A sluice on a mesh missing from the
                // table throws NullReferenceException, and the export reports failure.
                meshRecords.GetMeshRecord(slice.MeshNumber, out meshRecord);

                csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshColIndex));
                csvTxt.Append(",");
                csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                csvTxt.Append(",");
                // The direction is written as its integer enum value, then the width with three
                // decimals.
                csvTxt.Append(Convert.ToString(Convert.ToInt32(slice.IxravioSulice.SuliceDirection)));
                csvTxt.Append(",");
                csvTxt.Append(slice.IxravioSulice.SuliceWidth.ToString("####0.000"));
                csvTxt.Append(Environment.NewLine);

                // State rows collect separately and are written after the definition rows and the
                // count line.
                workTxt.Append(Convert.ToString(num));
                workTxt.Append(",");


                IxravioSuliceRecord dataRecord = slice.IxravioSulice;
                calcTime = dataRecord.IxravioSuliceOpeStatus.Count;
                foreach (IxravioSuliceState list in dataRecord.IxravioSuliceOpeStatus)
                {
                    // Operating states are written as 1 and others as 0, one field per time step.
                    int operation = list.IsOperation ? 1 : 0;
                    workTxt.Append(operation);
                    workTxt.Append(",");
                }
                // Removes the comma after the last state. A sluice with no states loses the comma
                // after its number instead.
                workTxt.Remove(workTxt.Length - 1, 1);
                workTxt.Append("");
                workTxt.Append(Environment.NewLine);
                num++;
            }
            // This writes the sluice state count.
            csvTxt.Append(Convert.ToString(calcTime));
            csvTxt.Append(Environment.NewLine);

            // 時間集計        
            StringBuilder calcString = new StringBuilder();
            calcString.Append("時刻,");

            // Both values start at the same instant, so the span measured from start is the
            // elapsed time of the loop.
            DateTime start = new DateTime(1, 1, 1, 0, 0, 0);
            DateTime worker = new DateTime(1, 1, 1, 0, 0, 0);
            // At 60M the labels are whole hours starting at 1, so three states give 時刻,1,2,3.
            if (ixravioTimeScale.IntervalPumpAndSluice == IxravioPumpBaseInterval.Interval60M)
            {
                for (int i = 0; i < calcTime; i++)
                {
                    worker = worker.AddHours(1.0);
                    TimeSpan span = worker - start;
                    calcString.Append(span.TotalHours.ToString("#0"));
                    calcString.Append(",");
                }
                calcString.Remove(calcString.Length - 1, 1);
            }
            else
            {
                for (int i = 0; i < calcTime; i++)
                {
                    TimeSpan span = worker - start;
                    calcString.Append(span.TotalHours.ToString("#0"));
                    calcString.Append(":");
                    calcString.Append(span.Minutes.ToString("#0"));
                    calcString.Append(",");
                    worker = worker.AddHours(1.0);
                }
                calcString.Remove(calcString.Length - 1, 1);
            }

            // The state rows come first and then the time row, which has no closing newline.
            csvTxt.Append(workTxt);
            csvTxt.Append(calcString);
            #endregion
            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// sewerage.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteSewerageCsv(string filePath)
        {
            // sewerage.csv holds six grid blocks in fixed order: idse, idry, zbse, oxse, oyse and
            // asse.
            StringBuilder csvTxt = new StringBuilder();

            #region ファイル出力

            // ファイルパス
            string fileName = Path.Combine(filePath, "sewerage.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // Each builder returns a complete block with its own index row, so the order of these
            // calls is the section order in the file.
            csvTxt.Append(CreateSewageAttrIdse());
            csvTxt.Append(CreateSewageAttrIdry());
            csvTxt.Append(CreateSewageAttrZbse());
            csvTxt.Append(CreateSewageAttrWidth(true, true));
            csvTxt.Append(CreateSewageAttrWidth(true, false));
            csvTxt.Append(CreateSewageAsse());

            #endregion

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// 下水位置、人孔、下排けい、下排ポンプ情報のDictionaryを初期化
        /// </summary>
        private void InitDictionary()
        {
            // Rebuilds every lookup from the current DataManager state. Each dictionary is cleared
            // first, so repeated exports start fresh.
            ManHoleDataTable mhDataTable = _dataRoot.ManHoleData;
            List<ManHoleRecord> mhRecords = mhDataTable.ManHoleRecords;
            this._mhDict.Clear();
            foreach (ManHoleRecord ixravioManholeRecord in mhRecords)
            {
                // Throws ArgumentException if two manholes share a mesh number.
                this._mhDict.Add(ixravioManholeRecord.ManHoleMeshNumber, ixravioManholeRecord);
            }

            this._wwDict.Clear();
            this._sewageDict.Clear();
            List<WaterWayDataGroup> wwDataRecords = _dataRoot.WaterWayData.WaterWayGroup;
            foreach (WaterWayDataGroup waterWayDataRecord in wwDataRecords)
            {
                IEnumerable<WaterWayDataRecord> waterWayDataRecords =
                    waterWayDataRecord.WaterWayRecords.Where(
                        wwRec => wwRec.HasIxravioWaterWay);

                // A group can be added to both _wwDict and _sewageDict, since one group may hold
                // channel and sewage records.
                if (waterWayDataRecords.Any())
                {
                    this._wwDict.Add(waterWayDataRecord.MeshNumber, waterWayDataRecord);
                }

                IEnumerable<WaterWayDataRecord> sewageDataRecords =
                    waterWayDataRecord.WaterWayRecords.Where(
                        wwRec => wwRec.HasIxravioSewage);

                if (sewageDataRecords.Any())
                {
                    this._sewageDict.Add(waterWayDataRecord.MeshNumber, waterWayDataRecord);
                }
            }

            this._ebDict.Clear();
            List<EmbankmentGroup> enbankmentRecords = _dataRoot.Enbankment.EnbankmentGroupRecords;
            foreach (EmbankmentGroup ebRecord in enbankmentRecords)
            {
                // Two embankment groups on the same mesh make Add throw, and the export then
                // reports failure.
                this._ebDict.Add(ebRecord.MeshNumber, ebRecord);
            }

            this._waterWaypumpDict.Clear();
            this._sewageWaypumpDict.Clear();
            List<PumpDataRecord> ixravioWaterWayPumpRecords = _dataRoot.IxravioWaterWayPumpBase.PumpDataRecords;
            foreach (PumpDataRecord ixravioWaterWayPump in ixravioWaterWayPumpRecords)
            {
                // Pump positions must be unique within each pump table, because Add throws on a
                // repeated PumpPositionMesh.
                this._waterWaypumpDict.Add(ixravioWaterWayPump.PumpPositionMesh, ixravioWaterWayPump);
            }

            List<PumpDataRecord> ixravioSewagePumpRecords = _dataRoot.IxravioSewagePumpBase.PumpDataRecords;
            foreach (PumpDataRecord sewageWayPump in ixravioSewagePumpRecords)
            {
                this._sewageWaypumpDict.Add(sewageWayPump.PumpPositionMesh, sewageWayPump);
            }
        }

        /// <summary>
        /// idse用csv行作成
        /// </summary>
        private string CreateSewageAttrIdse()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            // xベクトル下水
            csvTxt.Append("idse");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                WaterWayDataGroup sewageRecord;
                // Same lookup as the idch block, but against _sewageDict and the sewage attribute.
                bool has = _sewageDict.TryGetValue(meshRecord.MeshNumber, out sewageRecord);

                //状態種別
                string sewageAttr;
                if (has)
                {
                    // Group membership guarantees a record with HasIxravioSewage, so this default
                    // gives way to the first such record's sewage attribute.
                    sewageAttr = IxravioWaterWayAttrClassification.ToStringCsvValue(IxravioWaterWayAttr.Nothing);
                    foreach (WaterWayDataRecord wayRecord in sewageRecord.WaterWayRecords)
                    {
                        if (wayRecord.HasIxravioSewage)
                        {
                            sewageAttr = IxravioWaterWayAttrClassification.ToStringCsvValue(
                                wayRecord.IxravioSewageAttribute);
                            break;
                        }
                    }
                }
                else
                {
                    // Meshes without a sewage group get 0.
                    sewageAttr = "0";
                }

                csvTxt.Append(sewageAttr);
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// idry用csv行作成
        /// </summary>
        private string CreateSewageAttrIdry()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            // Keyが桝目ID、Valueが人孔ID
            Dictionary<int, int> tmpureCatchAreas = new Dictionary<int, int>();

            // Maps each catchment mesh to the number of the manhole that drains it. A mesh listed
            // in two manholes' catchments makes Add throw.
            ManHoleDataTable ixravioManhole = _dataRoot.ManHoleData;
            foreach (ManHoleRecord ixravioManholeRecord in ixravioManhole.ManHoleRecords)
            {
                foreach (MeshRecord manholeCatchAreaMesh in ixravioManholeRecord.IxravioCatchAreaMeshes)
                {
                    // The key is the catchment mesh's number, and the value is ManHoleNumber, not
                    // a running index.
                    tmpureCatchAreas.Add(manholeCatchAreaMesh.MeshNumber, ixravioManholeRecord.ManHoleNumber);
                }
            }

            // ydベクトル下水
            csvTxt.Append("idry");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                int tmpureId;

                // Meshes outside every catchment get 0.
                bool has = (tmpureCatchAreas.TryGetValue(meshRecord.MeshNumber, out tmpureId));
                csvTxt.Append(has ? Convert.ToString(tmpureId) : "0");
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// zbse用csv行作成
        /// </summary>
        private string CreateSewageAttrZbse()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            csvTxt.Append("zbse");
            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                // 水路
                string sewageHeight = "100.0";
                // The default 100.0 is kept for meshes without a sewage group, and for two-record
                // groups with no north-side record.
                WaterWayDataGroup sewageRecord;
                bool has = _sewageDict.TryGetValue(meshRecord.MeshNumber, out sewageRecord);

                if (has)
                {

                    // メッシュ表現として下水の上限のみ考慮すればよい
                    if (sewageRecord.WaterWayRecords.Count == 2)
                    {
                        // With exactly two records, the north-side record's sewage height is used.
                        // Any other count uses record 0.
                        foreach (WaterWayDataRecord waterWayDataRecord in sewageRecord.WaterWayRecords)
                        {
                            if (waterWayDataRecord.WaterWayPosition == MeshBase.MeshDirection.北側)
                            {
                                // 北側があれば北側とする
                                sewageHeight = waterWayDataRecord.IxravioSewageHeight.ToString("###0.000");
                                break;
                            }
                        }
                    }
                    else
                    {
                        // 1件しか見ていない
                        sewageHeight = sewageRecord.WaterWayRecords[0].IxravioSewageHeight.ToString("###0.000");
                    }

                }

                csvTxt.Append(sewageHeight);
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// 下水、水路用幅用csv行作成
        /// </summary>
        /// <param name="isSewage">真の場合下水梅桝、ではない場合水路枡</param>
        /// <param name="isVectorX">真の場合X幅、ではない場合Y幅</param>
        private string CreateSewageAttrWidth(bool isSewage, bool isVectorX)
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            // The four block names cover sewage or channel in the X or Y direction: oxse, oyse,
            // bxch and bych.
            if (isSewage)
            {
                csvTxt.Append(isVectorX ? "oxse" : "oyse");
            }
            else
            {
                csvTxt.Append(isVectorX ? "bxch" : "bych");
            }

            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }

            // Gets the mesh list through Utils.GetMeshList instead of the out-parameter call used
            // by the other builders. The same row-start rule on column index 1 applies.
            IList<MeshRecord> meshRecords = Utils.GetMeshList(meshTbl, true);

            string sewageWidthValue;
            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                bool has;
                WaterWayDataGroup sewageRecord;
                if (isSewage)
                {
                    // The dictionary is chosen by isSewage. The lookup result is then narrowed by
                    // direction below.
                    has = (_sewageDict.TryGetValue(meshRecord.MeshNumber, out sewageRecord));
                }
                else
                {
                    has = (_wwDict.TryGetValue(meshRecord.MeshNumber, out sewageRecord));
                }

                if (has)
                {
                    // An X width counts only if the group has an east-side record, and a Y width
                    // only if it has a north-side record. A group with just a south record writes
                    // 0.000 in both blocks.
                    if (isVectorX)
                    {
                        // X幅が東方向であるかのチェック
                        // 東方向がなければ非対象とする
                        int xCnt =
                            sewageRecord.WaterWayRecords.Count(
                                rec => rec.WaterWayPosition == MeshBase.MeshDirection.東側);
                        if (xCnt == 0)
                        {
                            has = false;
                        }
                    }
                    else
                    {
                        // Y幅が北方向であるかのチェック
                        // 北方向がなければ非対象とする
                        int xCnt =
                            sewageRecord.WaterWayRecords.Count(
                                rec => rec.WaterWayPosition == MeshBase.MeshDirection.北側);
                        if (xCnt == 0)
                        {
                            has = false;
                        }
                    }
                }


                if (!has)
                {
                    // The fallback for meshes with no matching group or no record on the needed
                    // side.
                    sewageWidthValue = "0.000";
                }
                else if (isSewage)
                {
                    if (isVectorX)
                    {
                        // Widths are stored on the group, not on the records, so the direction
                        // check above only decides whether a value is written.
                        sewageWidthValue = sewageRecord.IxravioSewageWidthX.ToString("###0.000");
                    }
                    else
                    {
                        sewageWidthValue = sewageRecord.IxravioSewageWidthY.ToString("###0.000");
                    }
                }
                else
                {
                    if (isVectorX)
                    {
                        sewageWidthValue = sewageRecord.IxravioWaterWayWidthX.ToString("###0.000");
                    }
                    else
                    {
                        sewageWidthValue = sewageRecord.IxravioWaterWayWidthY.ToString("###0.000");
                    }
                }

                csvTxt.Append(sewageWidthValue);
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// asse用csv行作成
        /// </summary>
        private string CreateSewageAsse()
        {
            // 一行当たりの要素数 - x
            int meshCountX = _dataRoot.MeshDivInfo.DivisionCountX;

            // 桝目情報
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            // 出力テキスト
            StringBuilder csvTxt = new StringBuilder();

            csvTxt.Append("asse");

            for (int cnt = 0; cnt < meshCountX; cnt++)
            {
                csvTxt.Append(",");
            }

            // 桝目位置情報リストを取得
            IList<MeshRecord> meshRecords;
            meshTbl.GetMeshList(true, out meshRecords);

            string slotWidthValue;

            foreach (MeshRecord meshRecord in meshRecords)
            {
                if (meshRecord.IxravioMeshColIndex == 1)
                {
                    csvTxt.Remove(csvTxt.Length - 1, 1);
                    csvTxt.Append(Environment.NewLine);
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");
                }

                bool has;
                WaterWayDataGroup sewageRecord;
                // Only _sewageDict is consulted. Channel groups without sewage get 0.
                has = _sewageDict.TryGetValue(meshRecord.MeshNumber, out sewageRecord);

                if (has)
                {
                    // Slot width is rounded to a whole number, so 2.6 is written as 3.
                    slotWidthValue = sewageRecord.IxravioSlotWidth.ToString("#0");
                }
                else
                {
                    slotWidthValue = "0";
                }

                csvTxt.Append(slotWidthValue);
                csvTxt.Append(",");
            }
            csvTxt.Remove(csvTxt.Length - 1, 1);
            csvTxt.Append(Environment.NewLine);

            // 最終行出力
            int finalRowValues = meshCountX + 1;
            StringBuilder finalRow = new StringBuilder();
            for (int cnt = 0; cnt < finalRowValues; cnt++)
            {
                finalRow.Append(Convert.ToString(cnt));
                finalRow.Append(",");
            }
            finalRow.Remove(finalRow.Length - 1, 1);
            finalRow.Append(Environment.NewLine);

            csvTxt.Append(finalRow);

            return csvTxt.ToString();
        }

        /// <summary>
        /// manhole.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteManHoleCsv(string filePath)
        {
            StringBuilder csvTxt = new StringBuilder();
            // 桝目情報
            MeshDataTable meshRecords = _dataRoot.MeshMapData;
            // 人孔情報
            ManHoleDataTable manHoleRecords = _dataRoot.ManHoleData;

            // ファイルパス
            string fileName = Path.Combine(filePath, "manhole.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // The count comes from the manhole table, not from _mhDict. With zero manholes the
            // file holds only the count line.
            int count = manHoleRecords.ManHoleRecords.Count;


            csvTxt.Append(Convert.ToString(count));
            csvTxt.Append(",,,");
            csvTxt.Append(Environment.NewLine);

            if (count == 0)
            {
                File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
                return;
            }

            // The column header is written only when at least one manhole exists.
            csvTxt.Append("no_mn,ip_mn,jp_mn,rt");
            csvTxt.Append(Environment.NewLine);

            int no = 0;
            foreach (ManHoleRecord ixravioManhole in manHoleRecords.ManHoleRecords)
            {
                MeshRecord mesh;
                meshRecords.GetMeshRecord(ixravioManhole.ManHoleMeshNumber, out mesh);

                // A manhole whose mesh is missing stops the export with an ArgumentException. Its
                // message is shown in the box raised by ExportIxravioData.
                if (mesh == null)
                {
                    string msg = "人孔がメッシュ上にありません。";
                    throw new ArgumentException(msg);
                }

                no++;
                csvTxt.Append(Convert.ToString(no));
                csvTxt.Append(",");
                csvTxt.Append(Convert.ToString(mesh.IxravioMeshColIndex));
                csvTxt.Append(",");
                csvTxt.Append(Convert.ToString(mesh.IxravioMeshRowIndex));
                csvTxt.Append(",");
                // Outflow rate is written with two decimals. The number column counts manholes in
                // table order.
                csvTxt.Append(ixravioManhole.IxravioFlowOutRate.ToString("###0.00"));
                csvTxt.Append("");
                csvTxt.Append(Environment.NewLine);
            }
            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// wlseini.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteWlseiniCsv(string filePath)
        {
            MeshDataTable meshDataTable = _dataRoot.MeshMapData;
            WaterWayDataTable waterWayData = _dataRoot.WaterWayData;

            StringBuilder csvTxt = new StringBuilder();
            StringBuilder value = new StringBuilder();

            // ファイルパス
            string fileName = Path.Combine(filePath, "wlseini.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            int rowCnt = 0;

            foreach (WaterWayDataGroup workRecord in waterWayData.WaterWayGroup)
            {
                // 1つでも下水値が有効であれば対象とする
                IEnumerable<WaterWayDataRecord> sewageDatas =
                    workRecord.WaterWayRecords.Where(
                        wwRec => wwRec.HasIxravioSewage);
                // A group qualifies if any of its records has a sewage value.
                if (sewageDatas.Any())
                {
                    MeshRecord mesh;
                    meshDataTable.GetMeshRecord(workRecord.MeshNumber, out mesh);
                    if (mesh != null)
                    {
                        value.Append(Convert.ToString(mesh.IxravioMeshColIndex));
                        value.Append(",");
                        value.Append(Convert.ToString(mesh.IxravioMeshRowIndex));
                        value.Append(",");

                        // Record 0's waterway height minus the initial sewage depth, so 5.0 minus
                        // 1.2 is written as 3.800. The channel file adds its depth instead.
                        double waterValue = workRecord.WaterWayRecords[0].IxravioWaterWayHeight -
                                            workRecord.IxravioInitDepthSewage;
                        value.Append(waterValue.ToString("######0.000"));
                        value.Append("");
                        value.Append(Environment.NewLine);
                        rowCnt++;
                    }
                }
            }

            csvTxt.Append(rowCnt.ToString());
            csvTxt.Append(",,,");
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append(value);

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// drponp_se.csv及びdrponp_ch.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        /// <param name="isSewage">
        /// drponp_se.csv作成ならばtrue
        /// drponp_ch.csv作成ならばfalse
        /// </param>
        private void WriteDrPonpCsv(string filePath, bool isSewage)
        {
            // Writes both pump files. isSewage picks the file name, the pump table, the neighbour
            // test and the column layout.
            StringBuilder csvTxt = new StringBuilder();
            StringBuilder worker = new StringBuilder();

            // 処理間隔
            IxravioTimeScale ixravioTimeScale = _dataRoot.IxravioDataInterval;

            // ファイルパス
            string fileName;
            if (isSewage)
            {
                fileName = Path.Combine(filePath, "drponp_se.csv");
            }
            else
            {
                fileName = Path.Combine(filePath, "drponp_ch.csv");
            }

            // ファイル削除
            this.DeleteFile(fileName);

            MeshDataTable meshDataTable = _dataRoot.MeshMapData;

            int rowCnt = 0;
            int calcTime = 0;
            int cnt;
            int statusCount;

            // 岡部用下水ポンプリストの初期化
            List<PumpDataRecord> ixravioSewageRecords = new List<PumpDataRecord>();

            // 水路系
            WaterWayDataTable waterWayRecords = _dataRoot.WaterWayData;

            // Keyが桝目位置、Valueが水路データレコード
            Dictionary<int, WaterWayDataGroup> meshRecords = new Dictionary<int, WaterWayDataGroup>();

            // Keyが桝目位置、Valueが下水が流れてくる水路データレコード
            Dictionary<int, WaterWayDataGroup> sewageRecords = new Dictionary<int, WaterWayDataGroup>();

            // Keyが桝目位置、Valueが水路が流れてくる水路データレコード
            Dictionary<int, WaterWayDataGroup> chRecords = new Dictionary<int, WaterWayDataGroup>();

            // Add throws if two groups share a mesh number, which aborts the export.
            foreach (WaterWayDataGroup ixravioWaterWayRecord in waterWayRecords.WaterWayGroup)
            {
                meshRecords.Add(ixravioWaterWayRecord.MeshNumber, ixravioWaterWayRecord);
                // These two dictionaries mirror the membership rules of _sewageDict and _wwDict,
                // rebuilt locally from the same waterway data.
                foreach (WaterWayDataRecord record in ixravioWaterWayRecord.WaterWayRecords)
                {
                    // 下水が有効な場合
                    if (record.HasIxravioSewage && !sewageRecords.ContainsKey(ixravioWaterWayRecord.MeshNumber))
                    {
                        sewageRecords.Add(ixravioWaterWayRecord.MeshNumber, ixravioWaterWayRecord);
                    }

                    // 水路が有効な場合
                    if (record.HasIxravioWaterWay && !chRecords.ContainsKey(ixravioWaterWayRecord.MeshNumber))
                    {
                        chRecords.Add(ixravioWaterWayRecord.MeshNumber, ixravioWaterWayRecord);
                    }
                }
            }

            // 計算対象のみのレコードを抽出
            PumpDataTable pumpRecords = isSewage ? _dataRoot.IxravioSewagePumpBase : _dataRoot.IxravioWaterWayPumpBase;
            // A pump is kept when at least one of its four neighbouring meshes holds a sewage
            // group (sewage file) or a channel group (channel file).
            foreach (PumpDataRecord ixravioPump in pumpRecords.PumpDataRecords)
            {
                MeshRecord ixravioMeshRecord;
                // The pump's own mesh is not checked for null. A pump on a missing mesh throws
                // here and stops the export.
                meshDataTable.GetMeshRecord(ixravioPump.PumpPositionMesh, out ixravioMeshRecord);

                // Counts the matching neighbours. Only whether the count is above zero matters.
                int empty = 0;

                if (isSewage) // drponp_se.csv
                {
                    if (sewageRecords.ContainsKey(ixravioMeshRecord.ConnectMeshNorth))
                    {
                        empty++;
                    }
                    if (sewageRecords.ContainsKey(ixravioMeshRecord.ConnectMeshEast))
                    {
                        empty++;
                    }
                    if (sewageRecords.ContainsKey(ixravioMeshRecord.ConnectMeshSouth))
                    {
                        empty++;
                    }
                    if (sewageRecords.ContainsKey(ixravioMeshRecord.ConnectMeshWest))
                    {
                        empty++;
                    }
                }
                else // drponp_ch.csv
                {
                    if (chRecords.ContainsKey(ixravioMeshRecord.ConnectMeshNorth))
                    {
                        empty++;
                    }
                    if (chRecords.ContainsKey(ixravioMeshRecord.ConnectMeshEast))
                    {
                        empty++;
                    }
                    if (chRecords.ContainsKey(ixravioMeshRecord.ConnectMeshSouth))
                    {
                        empty++;
                    }
                    if (chRecords.ContainsKey(ixravioMeshRecord.ConnectMeshWest))
                    {
                        empty++;
                    }
                }

                if (empty > 0)
                {
                    ixravioSewageRecords.Add(ixravioPump);
                }
            }

            // The number of kept pumps is the first value of the file and decides whether anything
            // else follows.
            rowCnt = ixravioSewageRecords.Count;

            #region csvデータ行作成

            csvTxt.Append(rowCnt.ToString());

            // calcTime is the first pump's state count plus one, taken from the whole pump table
            // rather than the kept list. Padding is calcTime-1 commas with a minimum of 7, so 24
            // states give 24 commas and 5 states give 7.
            if (rowCnt > 0)
            {
                calcTime = pumpRecords.PumpDataRecords[0].IxravioPumpOpeStatus.Count + 1;
                cnt = calcTime - 1;
                if (cnt < 7)
                {
                    cnt = 7;
                }

                for (int i = 0; i < cnt; i++)
                {
                    csvTxt.Append(",");
                }
            }
            csvTxt.Append(Environment.NewLine);

            if (rowCnt == 0)
            {
                File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
                return;
            }

            int num;

            // Header padding is calcTime minus 5 for sewage and minus 8 for channel. With calcTime
            // 25 that is 20 or 17 commas, and a negative value adds none.
            if (isSewage)
            {
                csvTxt.Append("no.,idrch,jdrch,vdrse,pdse");
                num = calcTime - 5;
            }
            else
            {
                csvTxt.Append("no.,idrch,jdrch,vdrch,pdrch,idrfd,jdrfd,inorout");
                num = calcTime - 8;
            }

            for (int i = 0; i < num; i++)
            {
                csvTxt.Append(",");
            }
            csvTxt.Append(Environment.NewLine);

            statusCount = 0;
            int cntNum = 1;
            foreach (PumpDataRecord ixravioSewage in ixravioSewageRecords)
            {
                csvTxt.Append(Convert.ToString(cntNum));
                csvTxt.Append(",");

                MeshRecord ixravioMeshRecord;
                meshDataTable.GetMeshRecord(ixravioSewage.PumpPositionMesh, out ixravioMeshRecord);

                csvTxt.Append(Convert.ToString(ixravioMeshRecord.IxravioMeshColIndex));
                csvTxt.Append(",");
                csvTxt.Append(Convert.ToString(ixravioMeshRecord.IxravioMeshRowIndex));
                csvTxt.Append(",");
                // Tank volume uses default formatting, and drain ability uses three decimals.
                csvTxt.Append(Convert.ToString(ixravioSewage.IxravioRecvTankVolume));
                csvTxt.Append(",");
                csvTxt.Append(ixravioSewage.IxravioDrainAbility.ToString("####0.000"));

                // The channel file adds the drain destination's column and row and the integer
                // drainage setting. The destination mesh must exist, or the dereference throws.
                if (!isSewage)
                {
                    csvTxt.Append(",");

                    MeshRecord meshRecord;
                    meshDataTable.GetMeshRecord(ixravioSewage.IxravioDrainMeshNo, out meshRecord);

                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshColIndex));
                    csvTxt.Append(",");
                    csvTxt.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    csvTxt.Append(",");

                    int ixravioDraini = IxravioPumpDrainageClassification.ToIntValue(ixravioSewage.IxravioPumpDrainageSetting);
                    csvTxt.Append(ixravioDraini);
                }
                else
                {
                    // The sewage file fills the same positions with ",0,0,," so the padding below
                    // starts at the same offset.
                    csvTxt.Append(",");
                    csvTxt.Append("0,");
                    csvTxt.Append("0,");
                    csvTxt.Append(",");
                }

                // Row padding uses the same offsets as the header, calcTime-5 or calcTime-8, but
                // with a minimum of 7.
                if (isSewage)
                {
                    cnt = calcTime - 5;
                }
                else
                {
                    cnt = calcTime - 8;
                }

                if (cnt < 7)
                {
                    cnt = 7;
                }

                for (int i = 0; i < cnt; i++)
                {
                    csvTxt.Append(",");
                }

                csvTxt.Append(Environment.NewLine);

                // 時間集計        
                worker.Append(Convert.ToString(cntNum));
                worker.Append(",");
                // Overwritten for each pump, so the last kept pump's state count sets the number
                // of time labels.
                statusCount = ixravioSewage.IxravioPumpOpeStatus.Count;
                foreach (IxravioPumpBaseState ixravioSewageStatus in ixravioSewage.IxravioPumpOpeStatus)
                {
                    // Operating is written as 1 and stopped as 0, matching the sluice file.
                    int operation = ixravioSewageStatus.IsOperation ? 1 : 0;
                    worker.Append(operation);
                    worker.Append(",");
                }
                worker.Remove(worker.Length - 1, 1);
                worker.Append("");
                worker.Append(Environment.NewLine);
                cntNum++;
            }

            // 時間集計        
            StringBuilder calcString = new StringBuilder();
            calcString.Append("時刻,");

            DateTime start = new DateTime(1, 1, 1, 0, 0, 0);
            DateTime work = new DateTime(1, 1, 1, 0, 0, 0);
            // 60M produces whole-hour labels from 1. Any other interval steps 10 minutes from
            // 00:10, so the sixth label is 1:00 and the seventh 1:10.
            if (ixravioTimeScale.IntervalPumpAndSluice == IxravioPumpBaseInterval.Interval60M)
            {
                for (int i = 0; i < statusCount; i++)
                {
                    work = work.AddHours(1.0);
                    TimeSpan span = work - start;
                    calcString.Append(span.TotalHours.ToString("#0"));
                    calcString.Append(",");
                }
                calcString.Remove(calcString.Length - 1, 1);
            }
            else
            {
                for (int i = 0; i < statusCount; i++)
                {
                    work = work.AddMinutes(10);
                    TimeSpan span = work - start;
                    if (span.Hours > 0)
                    {
                        calcString.Append(span.Hours.ToString("#0"));
                    }
                    else
                    {
                        calcString.Append("00");
                    }
                    calcString.Append(":");
                    if (span.Minutes > 0)
                    {
                        calcString.Append(span.Minutes.ToString("#0"));
                    }
                    else
                    {
                        calcString.Append("00");
                    }
                    calcString.Append(",");
                }
                calcString.Remove(calcString.Length - 1, 1);
            }
            calcString.Append(Environment.NewLine);


            // Writes calcTime-1, the step count, then at least seven padding commas. calcTime 25
            // gives "24" followed by 24 commas.
            cnt = calcTime - 1;
            csvTxt.Append(Convert.ToString(cnt));

            if (cnt < 7)
            {
                cnt = 7;
            }

            for (int i = 0; i < cnt; i++)
            {
                csvTxt.Append(",");
            }
            csvTxt.Append(Environment.NewLine);

            // Final order: count row, column header, pump rows, step-count row, state rows, time
            // row.
            csvTxt.Append(worker);
            csvTxt.Append(calcString);

            #endregion

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// drponp_se.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteDrPonpSeCsv(string filePath)
        {
            // Sewage variant: pumps next to sewage meshes, written to drponp_se.csv.
            this.WriteDrPonpCsv(filePath, true);
        }

        /// <summary>
        /// drponp_ch.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteDrPonpChCsv(string filePath)
        {
            // Channel variant: pumps next to channel meshes, written to drponp_ch.csv with
            // drain-destination columns.
            this.WriteDrPonpCsv(filePath, false);
        }

        /// <summary>
        /// nonconnection_se.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        public void WriteNonConnectionSeCsv(string filePath)
        {
            // ファイルパス
            string fileName = Path.Combine(filePath, "nonconnection_se.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // The builder returns the complete text, so the file is written in one call after the
            // delete.
            string file = this.CreateNonConnectionCsv(true);

            File.WriteAllText(fileName, file, WriteStringEncoding());
        }

        /// <summary>
        /// nonconnection_ch.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        public void WriteNonConnectionChCsv(string filePath)
        {
            // ファイルパス
            string fileName = Path.Combine(filePath, "nonconnection_ch.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // Same builder with isSewage false, so the channel cut directions are used.
            string file = this.CreateNonConnectionCsv(false);

            File.WriteAllText(fileName, file, WriteStringEncoding());
        }

        /// <summary>
        /// nonconnection_se.csv及びnonconnection_ch.csv作成
        /// </summary>
        /// <param name="isSewage">
        /// nonconnection_se.csv作成ならばtrue
        /// nonconnection_ch.csv作成ならばfalse
        /// </param>
        private string CreateNonConnectionCsv(bool isSewage)
        {
            StringBuilder csvTxt = new StringBuilder();
            StringBuilder value = new StringBuilder();

            WaterWayDataTable ixravioWaterWayTable = _dataRoot.WaterWayData;
            MeshDataTable meshTbl = _dataRoot.MeshMapData;

            int rowCnt = 0;

            // 対象データ抽出            
            IEnumerable<WaterWayDataGroup> extractsDgs;
            // Groups with an empty cut-direction collection are left out before any mesh lookup.
            if (isSewage)
            {
                extractsDgs = ixravioWaterWayTable.WaterWayGroup.Where(
                    ww => ww.IxravioCutDirectionOfSewage.Count > 0);
            }
            else
            {
                extractsDgs = ixravioWaterWayTable.WaterWayGroup.Where(
                    ww => ww.IxravioCutDirectionOfWaterWay.Count > 0);
            }

            foreach (WaterWayDataGroup groupRecord in extractsDgs)
            {
                MeshRecord meshRecord;
                // Groups whose mesh is not in the table are skipped without adding rows.
                meshTbl.GetMeshRecord(groupRecord.MeshNumber, out meshRecord);

                if (meshRecord != null)
                {
                    IEnumerable<MeshBase.MeshDirection> directions;

                    if (isSewage)
                    {
                        // A mesh with several cut directions produces one row per direction, each
                        // with its own running number.
                        directions = groupRecord.IxravioCutDirectionOfSewage.Values;
                    }
                    else
                    {
                        directions = groupRecord.IxravioCutDirectionOfWaterWay.Values;
                    }

                    foreach (MeshBase.MeshDirection direction in directions)
                    {
                        rowCnt++;
                        value.Append(Convert.ToString(rowCnt));
                        value.Append(",");
                        value.Append(Convert.ToString(meshRecord.IxravioMeshColIndex));
                        value.Append(",");
                        value.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                        value.Append(",");
                        // The mesh direction is converted to the engine's direction type and
                        // written as its integer value.
                        value.Append(Convert.ToString(Convert.ToInt32(direction.ConvertToIxravioDirection())));
                        value.Append(Environment.NewLine);
                    }
                }
            }
            // Unlike ch_input.csv, the column header is written even when no rows follow.
            csvTxt.Append(rowCnt.ToString());
            csvTxt.Append(",,,");
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append("no,i,j,kdir");
            csvTxt.Append(Environment.NewLine);
            if (rowCnt > 0)
            {
                csvTxt.Append(value);
            }

            return csvTxt.ToString();
        }

        /// <summary>
        /// rain.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteRainCsv(string filePath)
        {
            StringBuilder csvTxt = new StringBuilder();

            // 雨量
            IxravioRainFall rainFalls = _dataRoot.IxravioRainFall;
            
            // 処理間隔
            IxravioTimeScale ixravioTimeScale = _dataRoot.IxravioDataInterval;

            // ファイルパス
            string fileName = Path.Combine(filePath, "rain.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // The first line is the number of rainfall values followed by a single comma.
            int minuteCnt = rainFalls.Values.Count;

            csvTxt.Append(minuteCnt);
            csvTxt.Append(",");
            csvTxt.Append(Environment.NewLine);

            // 開始時間 csvの初期値は60です！！ご注意ください。
            int minute = IxravioRainFallIntervalClassification.ToIntValue(ixravioTimeScale.IntervalRain);

            // 出力間隔
            int span = IxravioRainFallIntervalClassification.ToIntValue(ixravioTimeScale.IntervalRain);

            // At 60M both the start and the step are divided by 60. The first label equals the
            // step, not 0.
            if (ixravioTimeScale.IntervalRain == IxravioRainFallInterval.Interval60M)
            {
                minute = minute/60;
                span = span/60;
            }

            foreach (IxravioRainFallRecord rainFallRecord in rainFalls.Values)
            {
                csvTxt.Append(Convert.ToString(minute));
                csvTxt.Append(",");
                // One decimal is always written and a second only when it is non-zero, so 12.5
                // stays 12.5 and 3.456 becomes 3.46.
                csvTxt.Append(rainFallRecord.RainFallValue.ToString("###0.0#"));
                csvTxt.Append("");
                csvTxt.Append(Environment.NewLine);
                // Labels grow by one step per record. Three records with step 10 are labelled 10,
                // 20 and 30.
                minute += span;
            }

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// htide.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteHTide(string filePath)
        {
            StringBuilder csvTxt = new StringBuilder();

            // 潮位
            IxravioSeaTide ixravioSeaTide = _dataRoot.IxravioSeaTide;
            
            // 処理間隔
            IxravioTimeScale ixravioTimeScale = _dataRoot.IxravioDataInterval;

            // ファイルパス
            string fileName = Path.Combine(filePath, "htide.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // The first line is the record count and the interval code.
            int minuteCnt = ixravioSeaTide.Values.Count;

            csvTxt.Append(minuteCnt);
            csvTxt.Append(",");

            // Interval Time
            int span = IxravioSeaTideIntervalClassification.ToMinutuValue(ixravioTimeScale.IntervalSeaTide);

            // A 10M interval writes that interval's code. Every other setting writes the 60M code.
            csvTxt.Append(ixravioTimeScale.IntervalSeaTide ==
                          IxravioSeaTideInterval.Interval10M
                              ? IxravioSeaTideIntervalClassification.ToIntValue(IxravioSeaTideInterval.Interval10M).ToString("0")
                              : IxravioSeaTideIntervalClassification.ToIntValue(IxravioSeaTideInterval.Interval60M).ToString("0"));
            csvTxt.Append(Environment.NewLine);

            // At 60M the minute step is divided by 60 before labelling.
            if (ixravioTimeScale.IntervalSeaTide == IxravioSeaTideInterval.Interval60M)
            {
                span = span/60;
            }

            // Tide labels start at 0, while rain labels start at one step.
            int minute = 0;
            foreach (IxravioSeaTideRecord ixravioSeaTideRecord in ixravioSeaTide.Values)
            {
                csvTxt.Append(Convert.ToString(minute));
                csvTxt.Append(",");
                // Tide level is written with three decimals, one record per line.
                csvTxt.Append(ixravioSeaTideRecord.SeaTideLevel.ToString("###0.000"));
                csvTxt.Append(Environment.NewLine);
                minute += span;
            }

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// secross.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteSeCrossCsv(string filePath)
        {
            // 桝目
            MeshDataTable meshDataTable = _dataRoot.MeshMapData;
            // 水路系
            WaterWayDataTable waterWayRecords = _dataRoot.WaterWayData;

            StringBuilder csvTxt = new StringBuilder();
            StringBuilder value = new StringBuilder();

            // ファイルパス
            string fileName = Path.Combine(filePath, "secross.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // 常に０件を出力する
            int rowCnt = 0;

            // The count is fixed at zero, and the file holds just the count line and the column
            // header.
            csvTxt.Append(rowCnt.ToString());
            csvTxt.Append(",,,");
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append("no_crse,icrse,jcrse,zbsex,zbsey"); // ヘッダ
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append(value);

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// mesh.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteMeshCsv(string filePath)
        {
            StringBuilder csvTxt = new StringBuilder();

            // メッシュ情報
            MeshDivision ixravioMesh = _dataRoot.MeshDivInfo;

            // ファイルパス
            string fileName = Path.Combine(filePath, "mesh.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // 出力
            csvTxt.Append(Convert.ToString(ixravioMesh.DivisionCountX));
            // The first line is the cell counts in X then Y. The second line is the cell sizes.
            csvTxt.Append(",");
            csvTxt.Append(Convert.ToString(ixravioMesh.DivisionCountY));
            csvTxt.Append(Environment.NewLine);
            // Sizes are rounded to whole numbers and ".d0" is appended, so 50 becomes 50.d0 and
            // any fraction is lost.
            csvTxt.Append(ixravioMesh.DivisionWidth.ToString("###0") + ".d0"); //メッシュ幅[ｍ]
            csvTxt.Append(",");
            csvTxt.Append(ixravioMesh.DivisionHeight.ToString("###0") + ".d0"); //メッシュ高[ｍ]
            csvTxt.Append(Environment.NewLine);

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// features.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteFeaturesCsv(string filePath)
        {
            StringBuilder csvTxt = new StringBuilder();

            CalcCondition ixravioCalcConditions = _dataRoot.IxravioCalcConitions;


            // ファイルパス
            string fileName = Path.Combine(filePath, "features.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            // 下水道解析(1:あり、0:無し)
            csvTxt.Append(ixravioCalcConditions.OutPutSewage
                              ? Convert.ToString("1")
                              : Convert.ToString("0"));
            // Each flag takes one line: sewage 1 or 0, bank 1 or 0, sea side t or o. They are read
            // from _dataRoot, not from the export argument.
            csvTxt.Append(Environment.NewLine);

            // 堤防システム(1:あり、0:無し)
            csvTxt.Append(ixravioCalcConditions.OutPutBank
                              ? Convert.ToString("1")
                              : Convert.ToString("0"));
            csvTxt.Append(Environment.NewLine);

            // 海岸外力(t:全域、o:一部)
            csvTxt.Append(ixravioCalcConditions.OutPutSeaSide
                              ? Convert.ToString("t")
                              : Convert.ToString("o"));
            csvTxt.Append(Environment.NewLine);

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// interval.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteIntervalCsv(string filePath)
        {
            StringBuilder csvTxt = new StringBuilder();

            // 処理間隔
            IxravioTimeScale timeScale = _dataRoot.IxravioDataInterval;

            // ファイルパス
            string fileName = Path.Combine(filePath, "interval.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            #region csvデータ行作成

            // 計算時間間隔[s]
            csvTxt.Append(timeScale.CalculationTimeDistance.ToString("#####0.000") + "d0");
            // The calculation step keeps three decimals, with "d0" appended directly, so 0.5
            // becomes 0.500d0.
            csvTxt.Append(Environment.NewLine);

            // 解析対象時間
            csvTxt.Append(timeScale.AnalyzePeriodHour.ToString("#0"));
            // The analysis period is written as a whole number of hours.
            csvTxt.Append(Environment.NewLine);

            // 出力時間間隔
            csvTxt.Append(timeScale.OutputTimeDistance.ToString("#####0") + ".d0");
            // The output interval is rounded to an integer and ".d0" is appended.
            csvTxt.Append(Environment.NewLine);

            // 降雨データ間隔
            csvTxt.Append(IxravioRainFallIntervalClassification.ToIntValue(timeScale.IntervalRain).ToString("##0") +
                          ".d0");
            // The rain interval is written as its integer code with ".d0" appended.
            csvTxt.Append(Environment.NewLine);

            // 下水ポンプ、下水樋門作動間隔
            csvTxt.Append(IxravioPumpBaseIntervalClassification.ToIntValue(timeScale.IntervalPumpAndSluice).ToString("##0")
                          + ".d0");
            // A single interval is shared by pumps and sluices. It is written as an integer code
            // plus ".d0".
            csvTxt.Append(Environment.NewLine);

            #endregion

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// fixation.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteFixationCsv(string filePath)
        {
            MeshDataTable meshDataTable = _dataRoot.MeshMapData;

            StringBuilder csvTxt = new StringBuilder();
            StringBuilder value = new StringBuilder();

            // ファイルパス
            string fileName = Path.Combine(filePath, "fixation.csv");

            // ファイル削除
            this.DeleteFile(fileName);

            int rowCnt = 0;

            // Meshes qualify only when a river or lake is present and the depth is fixed.
            foreach (MeshRecord meshRecord in meshDataTable.MeshRecords)
            {
                // 条件としては初期水位の存在があること、水成値の固定化が有効になっていること
                if (meshRecord.IxravioHasRiverOrLake && meshRecord.IxravioIsFixedDepth)
                {
                    value.Append(Convert.ToString(meshRecord.IxravioMeshColIndex));
                    value.Append(",");
                    value.Append(Convert.ToString(meshRecord.IxravioMeshRowIndex));
                    value.Append(",");
                    // Only the initial depth is written here. wlfdini.csv adds the ground height
                    // to it.
                    double waterValue = meshRecord.IxravioInitDepth;
                    value.Append(waterValue.ToString("######0.000"));
                    value.Append("");
                    value.Append(Environment.NewLine);
                    rowCnt++;
                }
            }

            csvTxt.Append(rowCnt.ToString());
            csvTxt.Append(",,,");
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append(value);

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// spatial.csv作成
        /// </summary>
        /// <param name="filePath">出力先フォルダパス</param>
        private void WriteSpatialCsv(string filePath)
        {
            MeshDivision mesh = _dataRoot.MeshDivInfo;

            StringBuilder csvTxt = new StringBuilder();

            string fileName = Path.Combine(filePath, "adress.txt");

            this.DeleteFile(fileName);

            // Writes the coordinate ID, then height and width, the two corner points and the cell
            // counts, one item per line, using default number formatting.
            csvTxt.Append(Convert.ToString(mesh.CoordinateId));
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append(Convert.ToString(mesh.DivisionHeight));
            csvTxt.Append(",");
            csvTxt.Append(Convert.ToString(mesh.DivisionWidth));
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append(Convert.ToString(mesh.BotoomLeft.X));
            csvTxt.Append(",");
            csvTxt.Append(Convert.ToString(mesh.BotoomLeft.Y));
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append(Convert.ToString(mesh.TopRight.X));
            csvTxt.Append(",");
            csvTxt.Append(Convert.ToString(mesh.TopRight.Y));
            csvTxt.Append(Environment.NewLine);
            csvTxt.Append(Convert.ToString(mesh.DivisionCountX));
            csvTxt.Append(",");
            csvTxt.Append(Convert.ToString(mesh.DivisionCountY));
            csvTxt.Append(Environment.NewLine);

            File.WriteAllText(fileName, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// address_in.txt、address_out.txt作成
        /// </summary>
        /// <param name="enginePath">エンジン配置フォルダパス</param>
        /// <param name="indataFolderPath">入力パス</param>
        /// <param name="outdataFolderPath">出力パス</param>
        private void WriteAddressText(string enginePath, string indataFolderPath, string outdataFolderPath)
        {
            StringBuilder csvTxt = new StringBuilder();
            string address;
            string path;

            // address_in.txtへの書込み
            path = Path.Combine(enginePath, "address_in.txt");
            this.DeleteFile(path);
            // Ensures a trailing backslash, so "D:\in" becomes "D:\in\" and a path that already
            // ends with one is left unchanged.
            if (indataFolderPath.EndsWith("\\"))
            {
                address = indataFolderPath;
            }
            else
            {
                address = indataFolderPath + "\\";
            }
            csvTxt.Append(address);
            csvTxt.Append(Environment.NewLine);
            File.WriteAllText(path, csvTxt.ToString(), WriteStringEncoding());

            // address_out.txtへの書込み
            path = Path.Combine(enginePath, "address_out.txt");
            // The builder is emptied and reused, so address_out.txt holds only the output folder.
            csvTxt.Remove(0, csvTxt.Length);
            this.DeleteFile(path);
            if (outdataFolderPath.EndsWith("\\"))
            {
                address = outdataFolderPath;
            }
            else
            {
                address = outdataFolderPath + "\\";
            }

            csvTxt.Append(address);
            csvTxt.Append(Environment.NewLine);
            File.WriteAllText(path, csvTxt.ToString(), WriteStringEncoding());
        }

        /// <summary>
        /// 既にファイルが存在していたら削除する。
        /// ※エラー発生時にはエラーファイルを出力してエラー表示を行わない。
        /// </summary>
        /// <param name="fileFillPath">ファイルの存在するパス</param>
        private void DeleteFile(string fileFillPath)
        {
            // A failed delete is logged rather than rethrown. The caller then tries to write the
            // file anyway, and that write can throw.
            try
            {
                if (File.Exists(fileFillPath))
                {
                    File.Delete(fileFillPath);
                }
            }
            catch (Exception e)
            {
                // The log holds the time, the message and the stack trace, written in UTF-8 to a
                // timestamped file in a fixed folder. If that write fails, its exception
                // propagates to the caller.
                string format = DateTime.Now.ToString(@"yyyy/MM/dd HH:mm:ss");
                // エラー出力先ファイルパス
                string fileName = Path.Combine(@"C:\quaromex\",
                                               @"CF2Err" + DateTime.Now.ToString(@"yyyyMMddHHmmss") + ".txt");
                StringBuilder msg = new StringBuilder();
                msg.Append(format);
                msg.Append(Environment.NewLine);
                msg.Append(e.Message);
                msg.Append(Environment.NewLine);
                msg.Append("-");
                msg.Append(e.StackTrace);
                msg.Append(Environment.NewLine);
                File.WriteAllText(fileName, msg.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// ファイル書き込みの文字列エンコーディング
        /// </summary>
        /// <returns>SJIS</returns>
        private static Encoding WriteStringEncoding()
        {
            // Every export file except the error log uses this encoding.
            return Encoding.GetEncoding("shift_jis");
        }
    }
}
