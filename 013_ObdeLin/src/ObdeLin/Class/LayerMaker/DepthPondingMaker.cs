/*
 * Loads flood-depth simulation output from one of two text formats and keeps it as time-ordered
 * frames of per-mesh depth records, plus one set of maximum-depth records. It turns a chosen
 * frame, or the maximum set, into coloured mesh polygons on the layer named "DepthPond".
 * DecodeObnodorData parses one result file in full and, for most analysis classes, also the
 * manhole and duct files beside it, while DecodeIxravioData rebuilds the frame list and fills only
 * the requested frame or the maximum grid from the outdata folder. The _isIxravio flag, set by
 * whichever decoder ran last, routes the Draw methods through CreateDepthPondDataSource to the
 * matching builder. Each builder zeroes the layer totals, colours every selected mesh through
 * GetDepthColor, which sums depth and volume figures onto the layer, and then pushes the total to
 * the legend. Colours come from the DepthLevelColors bands, which the constructor creates before
 * any decoding can run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SharpMap.Layers;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Extensions.DRAMEFEN;
using ObdeLin.Data.Graph;
using ObdeLin.Data;
using System.Drawing;
using ObdeLin.Class.Ixravio;
using FileHelpers;
using System.IO;
using System.Globalization;
using Point = SharpMap.Geometries.Point;


namespace ObdeLin.Class.LayerMaker
{
    /// <summary>
    /// TimeOrderIndex is checked against AnalyzeOrderTime, while the depth lookup indexes
    /// TimeOrderCalculationResult. Both decoders build the two lists from the same start, step and
    /// end, so one index addresses the same instant in each.
    /// </summary>
    public class DepthPondingMaker : LayerMakerBase
    {
        private frmMain _parentForm;
        private DataManager _dataMgr;
        private MeshDataTable _meshDataRef;
        /// <summary>
        /// Set to true by DecodeIxravioData and to false by DecodeObnodorData.
        /// CreateDepthPondDataSource reads it to pick the builder, so the Draw methods follow
        /// whichever format was decoded last.
        /// </summary>
        private bool _isIxravio;
        /// <summary>
        /// A single space, used with StringSplitOptions.RemoveEmptyEntries by the callers, so runs
        /// of spaces between columns produce no empty fields.
        /// </summary>
        private readonly char[] _charSeparators = new char[] { ' ' };

        /// <summary>
        /// The base constructor runs first. _dataMgr has to be assigned before InitDefaultColors,
        /// because that method reads the alpha from _dataMgr.ProjectStat and writes the band list
        /// back to it.
        /// </summary>
        public DepthPondingMaker(frmMain myParent, DataManager editMgr, LayerManager layerMgr, FormManagerTable formMgr) : base(myParent, editMgr, layerMgr, formMgr)
        {
            _parentForm = myParent;
            _meshDataRef = _parentForm.EditManager.MeshMapData;
            _dataMgr = _parentForm.EditManager;
            AnalyzeOrderTime = new List<DateTime>();
            TimeOrderCalculationResult = new List<FloodCalculationResult>();
            MaxDepthPondingRecords = new List<DepthPondingRecord>();
            TimeOrderIndex = 0;

            InitDefaultColors();
        }

        /// <summary>
        /// One entry per output step. Its Count bounds TimeOrderIndex in DrawNext and DrawLast.
        /// </summary>
        public List<DateTime> AnalyzeOrderTime
        {
            get;
            set;
        }

        public Int32 TimeOrderIndex
        {
            get;
            set;
        }

        public List<ColorOfDepthPonding> DepthLevelColors
        {
            get;
            set;
        }

        /// <summary>
        /// Per-mesh maximum depths. They are filled from hsmax.txt for one format and from flag-2
        /// records for the other, and are searched by mesh number when the maximum view is drawn.
        /// </summary>
        private List<DepthPondingRecord> MaxDepthPondingRecords
        {
            get;
            set;
        }

        /// <summary>
        /// Frames in ascending OutputTimeSecond order. Each frame holds a MeshRecordsDict keyed by
        /// mesh number, and a mesh missing from it is drawn as unflooded.
        /// </summary>
        public List<FloodCalculationResult> TimeOrderCalculationResult
        {
            get;
            set;
        }

        /// <summary>
        /// Replaced as a whole by SetManHoleRecords, so it stays null until a manhole file has been
        /// decoded.
        /// </summary>
        public List<ManHoleWaterLvRecord> ManHoleRecords
        {
            get;
            private set;
        }

        public List<DuctLineWaterLvTable> DuctLineRecords
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns null when no layer is named "DepthPond" or that layer is not a DepthPonding;
        /// every caller returns early in that case.
        /// </summary>
        private DepthPonding GetDepthLayer()
        {
            return _layerMgr.GetLayerByName("DepthPond") as DepthPonding;
        }

        /// <summary>
        /// Rounds to three decimals away from zero, then picks the band whose half-open range
        /// MinWaterLevel &lt;= depth &lt; MaxWaterLevel holds the result. With the default bands,
        /// 0.0996 rounds to 0.1 and lands in the 0.1-0.2 band, while 0.0994 becomes 0.099 and stays
        /// transparent. NaN matches no band and gives Transparent.
        /// </summary>
        private Color GetDepthColor(Double depthPondWaterLevel)
        {
            Double depthLevel = Math.Round(depthPondWaterLevel, 3, MidpointRounding.AwayFromZero);
            Color result;

            List<ColorOfDepthPonding> colorDepthList = (from record in DepthLevelColors
                                                        where (record.MaxWaterLevel > depthLevel && record.MinWaterLevel <= depthLevel)
                                                        select record).ToList();
            switch (colorDepthList.Count)
            {
                case 0:
                    result = Color.Transparent;
                    break;
                case 1:
                    result = colorDepthList[0].DepthColor;
                    break;
                case 2:
                    result = colorDepthList[1].DepthColor;
                    break;
                default:
                    result = Color.Transparent;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Fills one DepthPondMesh with colour, depth and volume for the chosen view, and folds
        /// positive volumes into the layer's MaxPondWater, MaxFloodingVolume and
        /// TotalFloodingVolume. Those figures only accumulate, so the caller has to zero them
        /// before walking the meshes, as both builders do. timeOrderIndex is used only for the
        /// time-series view and must lie within TimeOrderCalculationResult.
        /// </summary>
        private void GetDepthColor(DepthPondMesh meshRecord, Int32 meshNumber, Boolean isMaxDepthPond, Int32 timeOrderIndex)
        {
            Color newColor;
            Double newPondingVolume;
            Double newPondingWaterLevel;

            DepthPonding depthLayer = _layerMgr.GetLayerByName("DepthPond") as DepthPonding;
            if (depthLayer == null)
            {
                return;
            }

            //最大浸水深データをセットします。
            if (isMaxDepthPond)
            {
                // Each call scans the whole list, so drawing the maximum view costs one comparison
                // per record for every mesh.
                List<DepthPondingRecord> recordList =
                    (from record in MaxDepthPondingRecords
                     where record.MeshNumber == meshNumber
                     select record).ToList();
                // A mesh with no maximum record gets the first band's colour and zero depth and
                // volume, the same as an unflooded mesh in the time-series view.
                if (!recordList.Any())
                {
                    newColor = DepthLevelColors[0].DepthColor;
                    newPondingVolume  = 0;
                    newPondingWaterLevel = 0;
                }
                else
                {
                    //メッシュ番号は一意であるはずだから、Firstで取得。
                    DepthPondingRecord record = (from temprecord in recordList.ToList() select temprecord).First();
                    newColor = record.DepthColor;
                    newPondingVolume = record.VolumePondWater;
                    newPondingWaterLevel = record.DepthPondWaterLevel;
                }
            }
            //通常時系列浸水深データをセットします。
            else 
            {
                DepthPondingRecord record;
                //時系列データ格納オブジェクトを取得し、その中から、条件にあう者を取得します。
                FloodCalculationResult newResult = TimeOrderCalculationResult[timeOrderIndex];
                // TryGetValue lets meshes absent from this frame fall through to the unflooded
                // branch instead of throwing; which meshes are present depends only on the decoded
                // file.
                Boolean get = newResult.MeshRecordsDict.TryGetValue(meshNumber, out record);
                if (get)
                {
                    newColor = record.DepthColor;
                    newPondingVolume = record.VolumePondWater;
                    newPondingWaterLevel = record.DepthPondWaterLevel;
                }
                //データの無いメッシュは浸水なしとして扱う。
                else
                {
                    newColor = DepthLevelColors[0].DepthColor;
                    newPondingVolume = 0;
                    newPondingWaterLevel = 0;
                }
            }

            meshRecord.FillColor = newColor;
            meshRecord.DepthPandWater = newPondingWaterLevel;
            meshRecord.VolumePondWater = newPondingVolume;
            // Only positive volume reaches the layer statistics, so zero or negative depths leave
            // all three figures untouched. Example: volumes 25 and 40 on two meshes give
            // MaxFloodingVolume 40 and TotalFloodingVolume 65.
            if (0 < newPondingVolume)
            {
                depthLayer.MaxPondWater = Math.Max(depthLayer.MaxPondWater, newPondingWaterLevel);
                depthLayer.MaxFloodingVolume = Math.Max(depthLayer.MaxFloodingVolume, newPondingVolume);
                depthLayer.TotalFloodingVolume += newPondingVolume;
            }

        }

        /// <summary>
        /// 浸水シミュレーションデータからデータソースを作成する
        /// </summary>
        /// <param name="isMaxDepthPonding"></param>
        /// <param name="timeOrderIndex"></param>
        private void CreateDepthPondDataSource(Boolean isMaxDepthPonding, Int32 timeOrderIndex)
        {
            if (_isIxravio)
            {
                CreateIxravioDepthPondDataSource(isMaxDepthPonding, timeOrderIndex);
            }
            else
            {
                CreateObnodorDepthPondDataSource(isMaxDepthPonding, timeOrderIndex);
            }
        }

        /// <summary>
        /// Root folder of the Ixravio output, reread by CreateIxravioDepthPondDataSource on each
        /// draw. DecodeObnodorData also stores the result file path here.
        /// </summary>
        public String IxravioRootFolder
        {
            get;
            set;
        }


        /// <summary>
        /// 時系列解析の時刻リストを作成する
        /// </summary>
        /// <param name="timeListDict"></param>
        /// <param name="writeRecordDict"></param>
        /// <param name="timeDistance"></param>
        private void CreateTimeOrderList(Dictionary<Int32, Int32> timeListDict, Dictionary<Int32, FloodCalculationResult> writeRecordDict, Int32 timeDistance)
        {
            Int32 sec = 0;
            DateTime edtStartDateTime = _dataMgr.IxravioDataInterval.StartDateTime;
            //最大時刻
            DateTime analyzeEndTime = edtStartDateTime.AddHours(_dataMgr.IxravioDataInterval.AnalyzePeriodHour);
            while(true)
            {
                DateTime nowDateTime = edtStartDateTime.AddSeconds(sec);
                if (nowDateTime > analyzeEndTime)
                {
                    break;
                }
                timeListDict.Add(sec, sec);
                FloodCalculationResult newResult = new FloodCalculationResult();
                newResult.OutputTimeSecond = sec;
                newResult.OutputTime = nowDateTime;
                this.TimeOrderCalculationResult.Add(newResult);
                writeRecordDict.Add(sec, newResult);
                AnalyzeOrderTime.Add(nowDateTime);
                //次の時間
                sec += timeDistance;
            }
        }


        /// <summary>
        /// This rebuilds the whole frame list but loads the grid for only one frame, or for the
        /// maximum. It runs again on every navigation step, through
        /// CreateIxravioDepthPondDataSource.
        /// </summary>
        public Boolean DecodeIxravioData(String ixravioRootPath, Int32 timeIndex, Boolean isMax = false)
        {
            // Marks the object as holding Ixravio data, so later Draw calls come back into this
            // method through CreateDepthPondDataSource. OutputTimeDistance is in minutes and is
            // turned into seconds below.
            _isIxravio = true;
            //浸水深の計算間隔
            Int32 outputIntervalM = _dataMgr.IxravioDataInterval.OutputTimeDistance;

            //保存しているデータの初期化
            this.TimeOrderCalculationResult = new List<FloodCalculationResult>();
            // Because the list is cleared here, the maximum view finds no records when hsmax.txt
            // is absent and treats every mesh as unflooded.
            this.MaxDepthPondingRecords.Clear();

            //メモリの強制開放
            Utils.ForceGarbageCollect();
            
            //計算間隔を秒に変更
            Int32 intervalS = outputIntervalM * 60;

            // Refreshed from the data manager so that the builder walks the mesh table current at
            // decode time.
            _meshDataRef = _dataMgr.MeshMapData;

            Dictionary<Int32, Int32> timeDict = new Dictionary<Int32, Int32>();
            Dictionary<Int32, FloodCalculationResult> writeRecordDict = new Dictionary<Int32, FloodCalculationResult>();
            AnalyzeOrderTime = new List<DateTime>();

            //時系列解析の時刻リストを作成する
            CreateTimeOrderList(timeDict, writeRecordDict, intervalS);

            // timeIndex must be a valid index into the frames just built, because the decoder
            // indexes TimeOrderCalculationResult with it directly. In the maximum case timeIndex
            // is not used.
            if (!isMax)
            {
                //浸水シミュレーションの計算結果を読み込む
                DecodeIxravioFloodData(ixravioRootPath, timeIndex);
            }
            else
            {
                DecodeIxravioMaxFloodData(ixravioRootPath);
            }

            // Exceptions from file access, such as a missing outdata folder, propagate to the
            // caller. Otherwise the method returns true.
            _parentForm.ProgressReset();

            return true;
        }

        /// <summary>
        /// Reads the one frame file for timeOrderIndex from the outdata folder and adds one record
        /// per calculation mesh to that frame's MeshRecordsDict. The file name is "fno_hsfd" plus
        /// the text from Utils.GetIxravioOutputFileTime plus ".txt". When no file matches, the
        /// frame stays empty and every mesh draws as unflooded.
        /// </summary>
        private void DecodeIxravioFloodData(String ixravioRootPath, Int32 timeOrderIndex)
        {
            float dx = (float)_dataMgr.MeshDivInfo.DivisionWidth;
            float dy = (float)_dataMgr.MeshDivInfo.DivisionHeight;
            // Area of one mesh cell; depth times this area gives the ponded volume. Example: a 10
            // by 10 cell with depth 0.25 gives a volume of 25.
            float rough = dy * dx;

            MeshDataTable meshData = _dataMgr.MeshMapData;

            String wkPath = Path.Combine(ixravioRootPath, "outdata");
            String target = "fno_hsfd" + Utils.GetIxravioOutputFileTime(this._dataMgr, timeOrderIndex) + ".txt";

            // The built name is used as a search pattern. EnumerateFiles throws when the outdata
            // folder does not exist.
            IEnumerable<String> filePasses = Directory.EnumerateFiles(wkPath, target);
            // Materialises the lazy enumeration once, so the progress count and the loop see the
            // same files.
            IList<String> fp = filePasses as IList<String> ?? filePasses.ToList();

            _parentForm.ProgressInit(fp.Count(), 0, 0);

            foreach (var filePass in fp)
            {
                _parentForm.ProgressUpdate(1);

                //1ファイルをすべて読み込んでしまう
                String[] fileDataAll = File.ReadAllLines(filePass, Encoding.GetEncoding(932));
                FloodCalculationResult newResult = this.TimeOrderCalculationResult[timeOrderIndex];
                //各メッシュデータを回す
                //2行目までは読み飛ばす
                for (int fileLineIndex = 0; fileLineIndex < fileDataAll.Count(); fileLineIndex++)
                {
                    if (fileLineIndex < 2)
                    {
                        continue;
                    }
                    String fileLineData = fileDataAll[fileLineIndex];

                    String readLineData = Utils.ReplaceDoubleFailString(fileLineData);
                    //置き換えしたものを一時保持
                    String[] dataArray = readLineData.Split(this._charSeparators, StringSplitOptions.RemoveEmptyEntries);

                    //先頭の行番号と列数からメッシュ番号を計算する
                    int mergeCount = dataArray.Count() - 1;
                    // Mesh numbers count from the last data row. mergeCount is the number of
                    // values in this row, totalMergeCount is the number of data rows, and
                    // topMergeCount is the row number in column 0. Example: a file of 102 lines
                    // has 100 data rows. In the row numbered 100 with 50 values, the first value
                    // is mesh 1 + (100 - 100) * 50 = 1; in row 99 it is mesh 1 + 1 * 50 = 51. The
                    // width used is that of the current row, so rows are expected to be equal in
                    // length.
                    int totalMergeCount = fileDataAll.Count() - 2;
                    // Convert.ToInt32 throws on a non-numeric first column. A blank line splits to
                    // an empty array and fails at index 0.
                    int topMergeCount = Convert.ToInt32(dataArray[0]);

                    //dataArrayの[1]から数えたいので
                    for (int dataRecordIndex = 1; dataRecordIndex < dataArray.Count(); dataRecordIndex++ )
                    {
                        DepthPondingRecord newRecord = new DepthPondingRecord();
                        Single changeData = 0;
                        newRecord.IsMaxcDepth = false;
                        // Parses with the invariant culture and allows thousands separators. An
                        // unparsable value becomes depth 0, which falls in the transparent first
                        // band and adds no volume.
                        if (Single.TryParse(dataArray[dataRecordIndex], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out changeData))
                        {
                            newRecord.DepthPondWaterLevel = changeData;
                        }
                        else
                        {
                            newRecord.DepthPondWaterLevel = 0;  
                        }
                        newRecord.VolumePondWater = newRecord.DepthPondWaterLevel * rough;
                        newRecord.MeshNumber = dataRecordIndex + ((totalMergeCount - topMergeCount) * mergeCount);
                        // Utils.GetMeshRecord has to return a record for every number the formula
                        // produces, because its IxravioMeshAttribute is read straight away.
                        MeshRecord meshRecord = Utils.GetMeshRecord(meshData, newRecord.MeshNumber);
                        //範囲外のメッシュデータも存在している
                        switch (meshRecord.IxravioMeshAttribute)
                        {                                
                            // A continue inside this switch continues the value loop.
                            // Unclassified, sea and river-or-lake meshes are therefore dropped,
                            // and only CalculationMesh, or any attribute not listed, reaches the
                            // frame.
                            case IxravioMeshClass.UnCalculationMesh:
                                continue;
                            case IxravioMeshClass.CalculationMesh:
                                break;
                            case IxravioMeshClass.SeaSide:
                                continue;
                            case IxravioMeshClass.RiverOrLake:
                                continue;
                        }
                        newRecord.DepthColor = this.GetDepthColor(newRecord.DepthPondWaterLevel);
                        // Dictionary.Add throws if two values in one file map to the same mesh
                        // number.
                        newResult.MeshRecordsDict.Add(newRecord.MeshNumber, newRecord);
                    }
                }   


            }
        }

        /// <summary>
        /// Reads outdata/hsmax.txt, which uses the same row layout and mesh numbering as the frame
        /// files. It appends each calculation mesh's maximum depth, volume and colour to
        /// MaxDepthPondingRecords, marked with IsMaxcDepth. When the file is absent, the list stays
        /// as the caller cleared it.
        /// </summary>
        private void DecodeIxravioMaxFloodData(String ixravioRootPath)
        {
            MeshDataTable meshData = _dataMgr.MeshMapData;

            float dx = (float)_dataMgr.MeshDivInfo.DivisionWidth;
            float dy = (float)_dataMgr.MeshDivInfo.DivisionHeight;
            float rough = dy * dx;

            String outDatafolderPath = Path.Combine(ixravioRootPath, "outdata");
            String targetFilePath = Path.Combine(outDatafolderPath, "hsmax.txt");
                        
            //浸水していないと、ファイルが無い。
            if(File.Exists(targetFilePath))
            {
                // MaxDepthPondingRecords is appended to rather than keyed, so clearing it again
                // keeps repeated calls from stacking records.
                this.MaxDepthPondingRecords.Clear();
                //1ファイルをすべて読み込んでしまう
                String[] fileDataAll = File.ReadAllLines(targetFilePath, Encoding.GetEncoding(932));
                //各メッシュデータを回す
                //2行目までは読み飛ばす
                for (int fileLineIndex = 0; fileLineIndex < fileDataAll.Count(); fileLineIndex++)
                {
                    if (fileLineIndex < 2)
                    {
                        continue;
                    }
                    String fileLineData = fileDataAll[fileLineIndex];

                    String readLineData = Utils.ReplaceDoubleFailString(fileLineData);
                    //置き換えしたものを一時保持
                    String[] dataArray = readLineData.Split(this._charSeparators, StringSplitOptions.RemoveEmptyEntries);

                    //先頭の行番号と列数からメッシュ番号を計算する
                    int mergeCount = dataArray.Count() - 1;
                    int totalMergeCount = fileDataAll.Count() - 2;
                    // Same numbering as the frame files: value index plus (data rows minus row
                    // number) times row width.
                    int topMergeCount = Convert.ToInt32(dataArray[0]);

                    //dataArrayの[1]から数えたいので
                    for (int dataRecordIndex = 1; dataRecordIndex < dataArray.Count(); dataRecordIndex++)
                    {
                        DepthPondingRecord newRecord = new DepthPondingRecord();
                        Single changeData = 0;
                        if (Single.TryParse(dataArray[dataRecordIndex], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out changeData))
                        {
                            newRecord.DepthPondWaterLevel = changeData;
                        }
                        else
                        {
                            newRecord.DepthPondWaterLevel = 0;
                        }
                        newRecord.VolumePondWater = newRecord.DepthPondWaterLevel * rough;
                        newRecord.MeshNumber = dataRecordIndex + ((totalMergeCount - topMergeCount) * mergeCount);
                        MeshRecord meshRecord = Utils.GetMeshRecord(meshData, newRecord.MeshNumber);
                        //範囲外のメッシュデータも存在している
                        switch (meshRecord.IxravioMeshAttribute)
                        {
                            case IxravioMeshClass.UnCalculationMesh:
                                continue;
                            case IxravioMeshClass.CalculationMesh:
                                break;
                            case IxravioMeshClass.SeaSide:
                                continue;
                            case IxravioMeshClass.RiverOrLake:
                                continue;
                        }
                        newRecord.DepthColor = this.GetDepthColor(newRecord.DepthPondWaterLevel);
                        newRecord.IsMaxcDepth = true;
                        // Unlike a frame's dictionary, this list accepts repeated mesh numbers;
                        // GetDepthColor then uses the first match.
                        this.MaxDepthPondingRecords.Add(newRecord);
                    }
                }

            }

        }


        /// <summary>
        /// 浸水結果ファイルを読み込む
        /// </summary>
        /// <param name="hclFileName">HCLファイルのフルパス</param>
        /// <returns>読み込みに成功したらtrue</returns>
        public Boolean DecodeObnodorData(String hclFileName)
        {
            // Parses the whole result file: the second line as a FileHelpers header record and
            // lines three onward as DepthPondFileDataDef records. It builds the frame grid from
            // TimeDefinition, files flag-1 records into frames by OutputTime and flag-2 records
            // into MaxDepthPondingRecords, then sorts the frames. A read or parse failure returns
            // false before the held frames are replaced.
            Boolean result = true;
            _isIxravio = false;
            
            MeshDataTable meshData = _dataMgr.MeshMapData; 
            // The file path is stored in the property that holds the Ixravio root; the Obnodor
            // builder does not read it.
            this.IxravioRootFolder = hclFileName;


            //変数定義
            String readTxt = "";
            String readTxt2ndLine;

            String hclFileFullPath = hclFileName;
            String[] readTxtAll = new String[0];

            StringBuilder sb = new StringBuilder();
            MeshDataTable meshDataTable = _dataMgr.MeshMapData;
            _meshDataRef = this._dataMgr.MeshMapData;

            //日本語を含むため、コードページ932で読み込む
            try
            {
                // IOException also covers FileNotFoundException and DirectoryNotFoundException.
                // Other exceptions, such as UnauthorizedAccessException, propagate to the caller.
                readTxtAll = File.ReadAllLines(hclFileFullPath, Encoding.GetEncoding(932));
            }
            catch (IOException)
            {
                result = false;
                return result;
            }
            catch (OutOfMemoryException)
            {
                result = false;
                return result;
            }

            if (result == false)
            {
                return result;
            }

            DepthPondFileHeaderDef[] depthPondFileHeaderUnit = new DepthPondFileHeaderDef[0];
            DepthPondFileDataDef[] depthPondFileDataUnit = new DepthPondFileDataDef[0];

            FileHelperEngine<DepthPondFileDataDef> dataEngine = new FileHelperEngine<DepthPondFileDataDef>();
            FileHelperEngine<DepthPondFileHeaderDef> headEngine = new FileHelperEngine<DepthPondFileHeaderDef>();
            //先頭からの出力時刻行かどうかの判別

            Boolean startPosFlg = true;
            Int32 lastRemarkTime = -1;

            //最初の２行はヘッダー用
            try
            {
                // A file of fewer than two lines throws IndexOutOfRangeException here, and the
                // catch turns that into false. Only the second line is parsed as the header.
                readTxt = readTxtAll[0];
                readTxt2ndLine = readTxtAll[1];
                depthPondFileHeaderUnit = headEngine.ReadString(readTxt2ndLine);

            }
            catch (Exception)
            {
                result = false;
                return result;
            }

            if (result == false)
            {
                return result;
            }

            //三行目以降の実データをつなげる
            Int32 addLineCount;
            addLineCount = readTxtAll.Count();
            // Data lines are rejoined with Environment.NewLine so that FileHelpers parses them as
            // one string; any record that fails to parse fails the whole load.
            for (Int32 addLineIndex = 2; addLineIndex < addLineCount; addLineIndex++)
            {
                sb.Append(readTxtAll[addLineIndex] + Environment.NewLine);
            }

            try
            {
                depthPondFileDataUnit = dataEngine.ReadString(sb.ToString());
            }
            catch (Exception)
            {
                result = false;
                return result;
            }
            
            if (result == false)
            {
                return result;
            }

            FloodCalculationResult newResult = new FloodCalculationResult();
            this.TimeOrderCalculationResult = new List<FloodCalculationResult>();
            this.MaxDepthPondingRecords.Clear();
            //メッシュ番号が切り替わっているかどうかを判定します。
            Boolean isSwitchMesh;
            // When ObnodorToCfMeshIsEmpty is false, mesh numbers from the file are passed through
            // ObnodorToCfMeshNumber before use.
            if (this._meshDataRef.ObnodorToCfMeshIsEmpty == true)
            {
                isSwitchMesh = false;
            }
            else
            {
                isSwitchMesh = true;
            }


            TimeDefinitionTable timeTable = this._dataMgr.TimeDefinition;
            DateTime dataStartTime = timeTable.DataStartTime;
            // A copy of DataStartTime with any fraction of a second dropped. The output times in
            // the file are seconds added to this value.
            DateTime onlyStartDateTime = new DateTime(dataStartTime.Year,dataStartTime.Month,dataStartTime.Day,dataStartTime.Hour,dataStartTime.Minute,dataStartTime.Second);
            Dictionary<Int32, Int32> timeDict = new Dictionary<Int32, Int32>();
            Dictionary<Int32, FloodCalculationResult> writeRecordDict = new Dictionary<Int32, FloodCalculationResult>();
            // OutputTimeDistance is in minutes. secondForTime starts one step below zero, so the
            // first pass of the loop below lands on offset 0.
            Int32 intervalS = timeTable.OutputTimeDistance * 60;
            Int32 secondForTime = -intervalS;
            //最大時刻
            DateTime timeMax = timeTable.DataEndTime;
            
            this.AnalyzeOrderTime = new List<DateTime>();
            //条件チェック
            List<DateTime> interDateTimeArray = this._dataMgr.DateTimeArray;
            Dictionary<DateTime, DateTime> dateDict = new Dictionary<DateTime, DateTime>();
            // _isIxravio was set to false at the top of this method, so only the else branch runs
            // here.
            if (this._isIxravio == true)
            {
                interDateTimeArray.ForEach(delegate(DateTime t) 
                { 
                    dateDict.Add(t, t); 
                });
            }
            else
            {
                //出力間隔ごとの時刻を作成する
                DateTime modyfyTime = new DateTime(dataStartTime.Year, dataStartTime.Month, dataStartTime.Day, dataStartTime.Hour, dataStartTime.Minute, dataStartTime.Second);
                // Starts one step before the start time, so the first iteration yields the start
                // itself, and the grid runs to DataEndTime inclusive. Example: start 10:00, end
                // 11:00 and 10-minute steps give 10:00, 10:10, ..., 11:00, which is seven times.
                modyfyTime = modyfyTime.AddSeconds(-intervalS);
                Int32 second = 0;
                while (true)
                {
                    second += intervalS;
                    DateTime newDateTime = modyfyTime.AddSeconds(second);

                    if (newDateTime > timeMax)
                    {
                        break;
                    }

                    dateDict.Add(newDateTime, newDateTime);
                    this.AnalyzeOrderTime.Add(newDateTime);
                }
            }

            // Builds one empty placeholder frame per grid time, keyed by second offset.
            // targetDateTime comes from the untruncated DataStartTime while dateDict keys are
            // whole-second times, so frames match only when DataStartTime has no fraction of a
            // second.
            while (true)
            {
                secondForTime += intervalS;
                DateTime targetDateTime = dataStartTime.AddSeconds(secondForTime);

                if (targetDateTime > timeMax)
                {
                    break;
                }

                if (this._isIxravio == false)
                {
                    if (dateDict.ContainsKey(targetDateTime) == false)
                    {
                        continue;
                    }
                }


                timeDict.Add(secondForTime, secondForTime);
                newResult = new FloodCalculationResult() { OutputTimeSecond = secondForTime, OutputTime = targetDateTime };
                this.TimeOrderCalculationResult.Add(newResult);
                writeRecordDict.Add(secondForTime, newResult);
            }

            // Flag-1 records must arrive grouped by OutputTime. A new frame object starts whenever
            // the time changes, and the finished one is written over its placeholder in
            // writeRecordDict. A time that reappears after another starts a fresh frame that
            // replaces the earlier one. A time off the output grid has no placeholder, so its
            // records are dropped.
            Boolean target;
            if (depthPondFileDataUnit != null)
            {
                foreach (DepthPondFileDataDef depthPondFileData in depthPondFileDataUnit)
                {

                    DepthPondingRecord newResult2 = new DepthPondingRecord();

                    newResult2.DepthPondWaterLevel = (Single)depthPondFileData.DepthPondWaterLevel;
                    newResult2.DepthPondWaterLevelGround = (Single)depthPondFileData.DepthPondWaterLevelGround;
                    newResult2.MeshHeight = (Single)depthPondFileData.GroundHeight;
                    // Volume uses the mesh table's MeshHeight times MeshWidth, whereas the Ixravio
                    // decoders use the division width and height.
                    newResult2.VolumePondWater = (Single)(depthPondFileData.DepthPondWaterLevel * meshDataTable.MeshHeight * meshDataTable.MeshWidth);


                    //メッシュ番号の切り替え
                    if (isSwitchMesh == true)
                    {
                        FuncResult<Int32> meshRecord = meshDataTable.ObnodorToCfMeshNumber(depthPondFileData.MeshNumber);
                        newResult2.MeshNumber = meshRecord.Value;
                    }
                    else
                    {
                        newResult2.MeshNumber = depthPondFileData.MeshNumber;
                    }
                    // Meshes typed UnCalculationMesh or Empty are skipped before colouring; the
                    // continue applies to the record loop.
                    MeshRecord newMeshRecord = Utils.GetMeshRecord(meshData, newResult2.MeshNumber);

                    switch (newMeshRecord.MeshType)
                    {
                        case MeshDataTable.MeshType.UnCalculationMesh:
                            //浸水深解析範囲外のメッシュは出力しない
                            continue;
                        case MeshDataTable.MeshType.Empty:
                            continue;
                    }


                    newResult2.DepthColor = this.GetDepthColor(newResult2.DepthPondWaterLevel);
                    switch (depthPondFileData.TimeOrderFlag)
                    {
                        case 1:
                            // timeDict collects every OutputTime seen in the file, including times
                            // off the grid, and is passed on to the duct decoder.
                            if (timeDict.ContainsKey(depthPondFileData.OutputTime) == false)
                            {
                                timeDict.Add(depthPondFileData.OutputTime, depthPondFileData.OutputTime);
                            }

                            //出力時刻が変わったら、オブジェクトを確定させて記録して、次のを作る。
                            if (lastRemarkTime != depthPondFileData.OutputTime)
                            {
                                // The first time change has no finished frame to store. At that
                                // point newResult still holds the last placeholder from the grid
                                // loop.
                                if (startPosFlg == true)
                                {
                                    startPosFlg = false;
                                }
                                else 
                                {
                                    target = writeRecordDict.ContainsKey(lastRemarkTime);
                                    if (true == target)
                                    {
                                        writeRecordDict[newResult.OutputTimeSecond] = newResult;
                                    }
                                }

                                newResult = new FloodCalculationResult();
                                newResult.OutputTime = onlyStartDateTime.AddSeconds(depthPondFileData.OutputTime);
                                newResult.OutputTimeSecond = depthPondFileData.OutputTime;
                                lastRemarkTime = depthPondFileData.OutputTime;
                            }

                            newResult2.IsMaxcDepth = false;
                            // Add throws if the same mesh appears twice within one output time.
                            newResult.MeshRecordsDict.Add(newResult2.MeshNumber, newResult2);
                            break;
                        case 2:
                            newResult2.IsMaxcDepth = true;
                            this.MaxDepthPondingRecords.Add(newResult2);
                            break;
                        default:
                            //規格に無いフラグは読み飛ばす
                            continue;
                    }
                }
            }

            // Stores the frame that was still open when the records ran out. If no flag-1 record
            // was read, newResult is the last grid placeholder and is written back unchanged.
            target = writeRecordDict.ContainsKey(newResult.OutputTimeSecond);
            if (true == target)
            {
                writeRecordDict[newResult.OutputTimeSecond] = newResult;
            }

            //時系列順に並べ替えたリストを作成する
            var orderedList = writeRecordDict.Values.OrderBy(depthRecord => depthRecord.OutputTimeSecond);
            TimeOrderCalculationResult = new List<FloodCalculationResult>();
            foreach (FloodCalculationResult item in orderedList)
            {
                TimeOrderCalculationResult.Add(item);
            }
            
            // For the two analysis classes tested below, no manhole or duct file is read, and
            // ManHoleRecords and DuctLineRecords keep whatever an earlier load left.
            ProjectStatTable.AnalyzeClassSet conType = this._editMgr.ProjectStat.AnalyzeClass;
            //外水、河道水位の場合はマンホールと管きょのファイルを読み取る必要が無い
            if (conType == ProjectStatTable.AnalyzeClassSet.外水 ||
                conType == ProjectStatTable.AnalyzeClassSet.河道水位)
            {

                return true;
            }

            // Both extra files are read with the truncated start time. A false from either is
            // returned after the depth frames have already been replaced.
            result = DecodeObnodorManHole(hclFileName, onlyStartDateTime);

            if (result == false)
            {
                return result;
            }
            result = DecodeObnodorDuctLine(_editMgr, hclFileName, timeDict, onlyStartDateTime);
            if (result == false)
            {
                return result;
            }


            return true;
        }

        /// <summary>
        /// Builds the path of qh_man.dat in the folder of the result file and hands it to
        /// DecodeMhOutputFile. Only a failure while building the path returns false. When the
        /// decoder reports failure, ManHoleRecords keeps its previous contents and true is still
        /// returned.
        /// </summary>
        private Boolean DecodeObnodorManHole(String hclFileName, DateTime startDateTime)
        {
            Boolean result = true;
            String targetFullPath = "";
            try
            {
                targetFullPath = Path.GetDirectoryName(hclFileName);
                targetFullPath += "\\" + "qh_man.dat";
            }
            catch(ArgumentException)
            {
                result = false;
            }
            catch(PathTooLongException)
            {
                result = false;
            }
            catch (System.Security.SecurityException)
            {
                result = false;
            }
            catch (NotSupportedException)
            {
                result = false;
            }


            if (result == false)
            {
                return result;
            }

            DecodeMhOutputFile targetFile = new DecodeMhOutputFile();
            result = targetFile.DecodeManHoleFile(targetFullPath, startDateTime);
            if (result == true)
            {
                SetManHoleRecords(targetFile.ManHoleRecords);
            }

            return true;
        }

        /// <summary>
        /// Same pattern for qh_kan.dat through DecodeDuctOutputFile, which also receives the data
        /// manager and the output times gathered from the result file.
        /// </summary>
        private Boolean DecodeObnodorDuctLine(DataManager datamgr, String hclFileName, Dictionary<Int32, Int32> timeDict, DateTime startDateTime)
        {
            Boolean result = true;
            String targetFullPath = "";
            try
            {
                targetFullPath = Path.GetDirectoryName(hclFileName);
                targetFullPath += "\\" + "qh_kan.dat";
            }
            catch (ArgumentException)
            {
                result = false;
            }
            catch (PathTooLongException)
            {
                result = false;
            }
            catch (System.Security.SecurityException)
            {
                result = false;
            }
            catch (NotSupportedException)
            {
                result = false;
            }


            if (result == false)
            {
                return result;
            }
            DecodeDuctOutputFile targetFile = new DecodeDuctOutputFile();

            result = targetFile.DecodeDuctLineFile(datamgr, targetFullPath, startDateTime, timeDict);
            if (result == true)
            {
                SetDuctLineRecords(targetFile.DuctRecords);
            }

            return true;
        }

        /// <summary>
        /// Swaps in a provider over an empty collection so the layer draws nothing. The decoded
        /// frames stay loaded, so a later Draw call can show them again.
        /// </summary>
        public void DrawErase()
        {
            DepthPonding depthLayer = GetDepthLayer();
            if (depthLayer == null)
            {
                return;
            }
            GeometryCollection eraseMeshs = new GeometryCollection();
            depthLayer.DataSource = new GeometryProvider(eraseMeshs);
            Utils.ForceGarbageCollect();
        }

        /// <summary>
        /// Resets the index and shows frame 0. For Obnodor data with no frames, nothing is drawn.
        /// </summary>
        public void DrawFirst()
        {
            TimeOrderIndex = 0;
            CreateDepthPondDataSource(false, 0);

        }

        /// <summary>
        /// Steps back one frame and holds at 0.
        /// </summary>
        public void DrawPrevious()
        {
            TimeOrderIndex--;
            if (TimeOrderIndex < 0)
            {
                TimeOrderIndex = 0;
            }
            CreateDepthPondDataSource(false, TimeOrderIndex);
        }

        /// <summary>
        /// Shows moveIndex without storing or clamping it, so a later DrawNext or DrawPrevious
        /// steps from the previously stored TimeOrderIndex.
        /// </summary>
        public void DrawMove(Int32 moveIndex)
        {
            CreateDepthPondDataSource(false, moveIndex);
        }

        /// <summary>
        /// Clamps against AnalyzeOrderTime.Count, so the last frame repeats once the end is
        /// reached. Example: with 7 times, index 6 stays 6.
        /// </summary>
        public void DrawNext()
        {
            TimeOrderIndex++;
            if (AnalyzeOrderTime.Count <= TimeOrderIndex)
            {
                TimeOrderIndex = AnalyzeOrderTime.Count - 1;
            }
            CreateDepthPondDataSource(false, TimeOrderIndex);
        }

        public void DrawLast()
        {
            Int32 lastIndex = AnalyzeOrderTime.Count - 1;
            TimeOrderIndex = lastIndex;
            CreateDepthPondDataSource(false, TimeOrderIndex);
        }

        /// <summary>
        /// The depth lookup ignores the index in the maximum view; 0 only fills the parameter.
        /// </summary>
        public void DrawMaxDepthPond()
        {
            CreateDepthPondDataSource(true, 0);
        }

        /// <summary>
        /// Rounds the total to two decimals away from zero for the legend, so 12.3456 becomes
        /// 12.35, and hands the legend the same DepthLevelColors list instance. Does nothing when
        /// there is no parent form or no layer named "LegendOfDepth".
        /// </summary>
        private void SetTotalDelpthOnLegend(Double totalFloodingVolume)
        {
            if (_parentForm == null)
            {
                return;
            }
            LayerManager mapLayers = _parentForm.MapLayerManager;
            LegendOfDepthLayer legend = mapLayers.GetLayerByName("LegendOfDepth") as LegendOfDepthLayer;
            if (legend == null)
            {
                return;
            }
            legend.TotalFloodingVolume = Math.Round(totalFloodingVolume, 2, MidpointRounding.AwayFromZero);
            legend.DepthLevelColors = DepthLevelColors;
        }

        /// <summary>
        /// デフォルトの浸水深の色設定を作成する
        /// </summary>
        public void InitDefaultColors()
        {
            //デフォルトの水深は<=0.1以下無色(水あり水深なし)
            ColorOfDepthPonding dataUnit = new ColorOfDepthPonding();
            // An existing list object is cleared and reused rather than replaced, so any holder of
            // that instance sees the rebuilt bands.
            if (this.DepthLevelColors == null)
            {
                this.DepthLevelColors = new List<ColorOfDepthPonding>();
            }
            else
            {
                this.DepthLevelColors.Clear();
            }

            //色の色規定は変わることがあるので、色番号も記録しておく。
            Int32 ColorNumber = 0;
            // Every band after the first uses this alpha, read from the project's display options,
            // with its own RGB values.
            Int32 alphaNumber = _dataMgr.ProjectStat.DepthPondingDisplayOptions.Alpha;

            // Band 0 covers everything below 0.1, down to Double.MinValue, and is transparent. The
            // unflooded and no-data paths in GetDepthColor both use its colour.
            dataUnit.ColorNumber = ColorNumber;
            dataUnit.MinWaterLevel = Double.MinValue;
            dataUnit.MaxWaterLevel = 0.1;
            dataUnit.DepthColor = Color.Transparent;
            this.DepthLevelColors.Add(dataUnit);
            ColorNumber++;

            // 0.1 -   0.2 .. 紫
            // 0.2 -   0.3 .. 青
            // 0.3 -   0.4 .. 緑
            // 0.4 -   0.5 .. 黄色
            // 0.5 -   1.0 .. 桃色
            // 1.0 -       .. 桃色
            dataUnit = new ColorOfDepthPonding()
            {
                ColorNumber = ColorNumber,
                MinWaterLevel = 0.1,
                MaxWaterLevel = 0.2,
                DepthColor = Color.FromArgb(alphaNumber, 197, 190, 249)
            };
            // The bands are contiguous half-open ranges, with each MaxWaterLevel equal to the next
            // band's MinWaterLevel, so a rounded depth falls in exactly one band.
            this.DepthLevelColors.Add(dataUnit);
            ColorNumber++;

            dataUnit = new ColorOfDepthPonding()
            {
                ColorNumber = ColorNumber,
                MinWaterLevel = 0.2,
                MaxWaterLevel = 0.3,
                DepthColor = Color.FromArgb(alphaNumber, 0, 141, 249)
            };
            this.DepthLevelColors.Add(dataUnit);
            ColorNumber++;

            dataUnit = new ColorOfDepthPonding()
            {
                ColorNumber = ColorNumber,
                MinWaterLevel = 0.3,
                MaxWaterLevel = 0.4,
                DepthColor = Color.FromArgb(alphaNumber, 0, 249, 0)
            };
            this.DepthLevelColors.Add(dataUnit);
            ColorNumber++;

            dataUnit = new ColorOfDepthPonding()
            {
                ColorNumber = ColorNumber,
                MinWaterLevel = 0.4,
                MaxWaterLevel = 0.5,
                DepthColor = Color.FromArgb(alphaNumber, 249, 249, 0)
            };
            this.DepthLevelColors.Add(dataUnit);
            ColorNumber++;

            dataUnit = new ColorOfDepthPonding()
            {
                ColorNumber = ColorNumber,
                MinWaterLevel = 0.5,
                MaxWaterLevel = 1.0,
                DepthColor = Color.FromArgb(alphaNumber, 249, 136, 203)
            };
            this.DepthLevelColors.Add(dataUnit);
            ColorNumber++;

            dataUnit = new ColorOfDepthPonding()
            {
                ColorNumber = ColorNumber,
                MinWaterLevel = 1.0,
                MaxWaterLevel = Double.MaxValue,
                DepthColor = Color.FromArgb(alphaNumber, 249, 136, 203)
            };
            // The top band runs to Double.MaxValue and shares the 0.5-1.0 colour, so depths of 1.0
            // and above look the same as 0.5-1.0 but keep their own ColorNumber.
            this.DepthLevelColors.Add(dataUnit);
            // The display options receive this same list instance, so later edits through either
            // reference are shared.
            _dataMgr.ProjectStat.DepthPondingDisplayOptions.DepthLevelColors = this.DepthLevelColors;
        }


        /// <summary>
        /// 浸水シミュレーションのデータソースを作り直す
        /// </summary>
        /// <param name="timeOrderIndex"></param>
        private void CreateObnodorDepthPondDataSource(Boolean isMaxDepthPonding, Int32 timeOrderIndex)
        {

            // Walks the whole MeshRecords grid and builds a closed five-point ring for each
            // CalculationMesh cell, coloured for the chosen view. Every calculation mesh is drawn,
            // with unflooded meshes in the transparent first band.
            GeometryCollection newGeomCollect = new GeometryCollection();
            DepthPonding depthLayer = GetDepthLayer();
            if (depthLayer == null)
            {
                return;
            }

            // When no records are loaded for the requested view, nothing is drawn and the totals
            // keep their previous values.
            if (isMaxDepthPonding ? MaxDepthPondingRecords.Count > 0 : TimeOrderCalculationResult.Count > 0)
            {
                // The totals are zeroed before the walk because GetDepthColor only adds to them.
                newGeomCollect.Collection.Clear();
                depthLayer.DataSource = new GeometryProvider(newGeomCollect);
                depthLayer.MaxPondWater = 0;
                depthLayer.MaxFloodingVolume = 0;
                depthLayer.TotalFloodingVolume = 0;

                MeshRecord[,] meshRecords = this._meshDataRef.MeshRecords;
                // These hold the last index of each dimension, not a count, so the loops run with
                // <=.
                Int32 meshXCount = meshRecords.GetUpperBound(0);
                Int32 meshYCount = meshRecords.GetUpperBound(1);

                for (Int32 meshXIndex = meshRecords.GetLowerBound(0);
                    meshXIndex <= meshXCount;
                    meshXIndex++)
                {

                    for (Int32 meshYIndex = meshRecords.GetLowerBound(1);
                        meshYIndex <= meshYCount;
                        meshYIndex++)
                    {

                        MeshRecord row = meshRecords[meshXIndex, meshYIndex];
                        if (row.MeshType == MeshDataTable.MeshType.CalculationMesh)
                        {

                            List<Point> verticeList = new List<Point>();

                            verticeList.Add(new Point(row.MapWorldTopLeft.X, row.MapWorldTopLeft.Y));
                            verticeList.Add(new Point(row.MapWorldTopRight.X, row.MapWorldTopRight.Y));
                            verticeList.Add(new Point(row.MapWorldBottomRight.X, row.MapWorldBottomRight.Y));
                            verticeList.Add(new Point(row.MapWorldBottomLeft.X, row.MapWorldBottomLeft.Y));
                            // Repeating the first corner closes the ring.
                            verticeList.Add(new Point(row.MapWorldTopLeft.X, row.MapWorldTopLeft.Y));

                            DepthPondMesh targetIndex;
                            targetIndex = new DepthPondMesh(new LinearRing(verticeList));
                            targetIndex.MeshPosition = new System.Drawing.Point(row.MeshHorizontalIndex, row.MeshVerticalIndex);
                            targetIndex.MeshNumber = row.MeshNumber;

                            if (isMaxDepthPonding == true)
                            {
                                this.GetDepthColor(targetIndex, row.MeshNumber, true, 0);
                            }
                            else
                            {
                                this.GetDepthColor(targetIndex, row.MeshNumber, false, timeOrderIndex);
                            }
                            newGeomCollect.Collection.Add(targetIndex);
                        }
                    }
                }
            }


            // The legend gets the total summed during this walk, or the layer's previous total
            // when nothing was loaded.
            SetTotalDelpthOnLegend(depthLayer.TotalFloodingVolume);

            //描画インスタンス作成
            depthLayer.DataSource = new GeometryFeatureProvider(newGeomCollect.Collection);
            // Records which view built the current data source.
            depthLayer.DisplayState = isMaxDepthPonding == true ? DepthPandingDisplayState.MaxDepthPonding : DepthPandingDisplayState.TimeSeries;

        }

        /// <summary>
        /// 浸水シミュレーションのデータソースを作り直す
        /// </summary>
        /// <param name="timeOrderIndex"></param>
        private void CreateIxravioDepthPondDataSource(Boolean isMaxDepthPonding, Int32 timeOrderIndex)
        {

            // Decodes the depth files again for this index, or the maximum file, and has
            // CurrentVelocityMaker decode its output for the same index before building polygons,
            // so every navigation step reads from disk. Unlike the Obnodor builder, this one
            // selects meshes by IxravioMeshAttribute and, in the maximum view, leaves out meshes
            // whose depth is not above zero.
            GeometryCollection newGeomCollect = new GeometryCollection();
            CurrentVelocityMaker vecMaker = _myParent.CurrentVelocityMaker;

            DecodeIxravioData(this.IxravioRootFolder, timeOrderIndex, isMaxDepthPonding);
            vecMaker.DecodeOutputFiles(this.IxravioRootFolder, timeOrderIndex, isMaxDepthPonding);
                
            
            DepthPonding depthLayer = GetDepthLayer();
            if (depthLayer == null)
            {
                return;
            }
                newGeomCollect.Collection.Clear();
                depthLayer.DataSource = new GeometryProvider(newGeomCollect);
                depthLayer.MaxPondWater = 0;
                depthLayer.MaxFloodingVolume = 0;
                depthLayer.TotalFloodingVolume = 0;


                //メッシュの絞り込みを行う
                List<MeshRecord> meshNumbs = (from MeshRecord rec in this._meshDataRef.MeshRecords
                                          where rec.IxravioMeshAttribute == IxravioMeshClass.CalculationMesh
                                          select rec).ToList();
                // The query enumerates the two-dimensional MeshRecords array in row-major order.
                foreach (MeshRecord record in meshNumbs)
                {

                        // Corners run top-left, top-right, bottom-right, bottom-left.
                        List<Point> verticeList = new List<Point>(){
                            new Point(record.MapWorldTopLeft.X, record.MapWorldTopLeft.Y),
                            new Point(record.MapWorldTopRight.X, record.MapWorldTopRight.Y),
                            new Point(record.MapWorldBottomRight.X, record.MapWorldBottomRight.Y),
                            new Point(record.MapWorldBottomLeft.X, record.MapWorldBottomLeft.Y)
                        };

                        DepthPondMesh targetIndex;
                        targetIndex = new DepthPondMesh(new LinearRing(verticeList));
                        targetIndex.MeshPosition = new System.Drawing.Point(record.MeshHorizontalIndex, record.MeshVerticalIndex);
                        targetIndex.MeshNumber = record.MeshNumber;

                        if (isMaxDepthPonding == true)
                        {
                            this.GetDepthColor(targetIndex, record.MeshNumber, true, 0);
                            // The check comes after GetDepthColor. A mesh left out here has depth,
                            // and so volume, not above zero, so it has added nothing to the
                            // totals.
                            if (targetIndex.DepthPandWater <= 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            this.GetDepthColor(targetIndex, record.MeshNumber, false, timeOrderIndex);
                        }
                                        

                        newGeomCollect.Collection.Add(targetIndex);   
                        
                    
                }

            SetTotalDelpthOnLegend(depthLayer.TotalFloodingVolume);

            //描画インスタンス作成
            depthLayer.DataSource = new GeometryFeatureProvider(newGeomCollect.Collection);
            depthLayer.DisplayState = isMaxDepthPonding == true ? DepthPandingDisplayState.MaxDepthPonding : DepthPandingDisplayState.TimeSeries;

        }

        #region ManHoleRecords (System.Collections.Generic.List<ObdeLin... プロパティ)

        /// <summary>
        /// Replaces ManHoleRecords with the result of GlobalMethod.DeepClone on the source list.
        /// The old list is cleared first, so any other holder of it sees it emptied.
        /// </summary>
        public void SetManHoleRecords(List<ObdeLin.Data.Graph.ManHoleWaterLvRecord> sourceRecords)
        {
            if (this.ManHoleRecords == null)
            {
                this.ManHoleRecords = new List<ObdeLin.Data.Graph.ManHoleWaterLvRecord>();
            }
            else
            {
                this.ManHoleRecords.Clear();
            }

            Object cloneObj = GlobalMethod.DeepClone(sourceRecords);
            this.ManHoleRecords = (List<ObdeLin.Data.Graph.ManHoleWaterLvRecord>)cloneObj;
        }

        /// <summary>
        /// Same as SetManHoleRecords, applied to DuctLineRecords.
        /// </summary>
        public void SetDuctLineRecords(List<ObdeLin.Data.Graph.DuctLineWaterLvTable> sourceRecords)
        {
            if (this.DuctLineRecords == null)
            {
                this.DuctLineRecords = new List<ObdeLin.Data.Graph.DuctLineWaterLvTable>();
            }
            else
            {
                this.DuctLineRecords.Clear();
            }
            Object cloneObj = GlobalMethod.DeepClone(sourceRecords);
            this.DuctLineRecords = (List<ObdeLin.Data.Graph.DuctLineWaterLvTable>)cloneObj;
        }
        #endregion




    }
}
