/*
 * Reads flood-simulation result text files from an outdata folder and turns them into two map
 * layers: mesh squares colored by current velocity and water depth, and arrows showing flow
 * direction scaled against the fastest mesh. DecodeOutputFiles builds one result slot per output
 * time step and loads either the per-time-step files or the maximum files.
 * CreateCurrentVelocityView and CreateCurrentDirectionView then decode again from the stored root
 * folder where needed, fill a FeatureDataTable and hand it to a named VectorLayer before
 * redrawing. Parsed records live in shared list and dictionary fields keyed by mesh number, so the
 * decode steps must run in order: depth, then velocity, then direction, then registration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Text;
using RenvoZa.Drawing;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using ObdeLin.Class.LayerMaker;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Extensions.DRAMEFEN;
using SharpMap.Geometries;
using SharpMap.Layers;
using Point = SharpMap.Geometries.Point;


namespace ObdeLin.Class.LayerMaker
{
    /// <summary>
    /// Keeps the most recently decoded time-step and maximum records between calls;
    /// DecodeOutputFiles must run before either Create method, since it sets IxravioRootFolder and
    /// builds the time-step list those methods index into.
    /// </summary>
    public class CurrentVelocityMaker : LayerMakerBase
    {
        /// <summary>
        /// One slot per output time step; slot i is i output intervals after the start time, and
        /// only the slot last decoded holds mesh records.
        /// </summary>
        List<FloodCalculationResult> _TimeOrderCalculationResult;
        Dictionary<int, FloodCalculationResult> _TimeOrderCalculationResultDict;

        /// <summary>
        /// Maximum depth records as read from the file, kept both as a list in file order and as a
        /// dictionary keyed by mesh number.
        /// </summary>
        List<DepthPondingRecord> _MaxDepthPondingRecords;
        /// <summary>
        /// This dictionary decides which meshes enter the maximum velocity records, which are drawn
        /// in maximum view and what depth their colors use.
        /// </summary>
        Dictionary<int, DepthPondingRecord> _MaxDepthPondingRecordsDict;
        /// <summary>
        /// Maximum velocity records in mesh-number order, filled by RegistMaxCurrentVelocity and
        /// drawn by both Create methods in maximum view.
        /// </summary>
        List<CurrentVelocityRecord> _MaxCurrentVelocityRecords;
        private readonly CurrentVelocityColors _cvColors;
        /// <summary>
        /// Staging area for maximum velocity records: DecodeMaxOfVelocity fills it,
        /// DecodeMaxOfDirection sets their directions, and RegistMaxCurrentVelocity moves them into
        /// the list and empties it.
        /// </summary>
        private Dictionary<int, CurrentVelocityRecord> _tempDict;
        /// <summary>
        /// Largest velocity among staged maximum records; reset to double.MinValue on each maximum
        /// velocity decode, so it stays there when nothing is staged.
        /// </summary>
        private double _maxCurrentVelocity;


        /// <summary>
        /// Creates empty containers so the decode methods can clear them without null checks;
        /// IxravioRootFolder stays null until the first DecodeOutputFiles call.
        /// </summary>
        public CurrentVelocityMaker(frmMain myParent, DataManager editMgr, LayerManager layerMgr, FormManagerTable formMgr)
            : base(myParent, editMgr, layerMgr, formMgr)
        {
            _cvColors = new CurrentVelocityColors();
            _tempDict = new Dictionary<int, CurrentVelocityRecord>();

            _MaxDepthPondingRecords = new List<DepthPondingRecord>();
            _TimeOrderCalculationResult = new List<FloodCalculationResult>();
            _TimeOrderCalculationResultDict = new Dictionary<int, FloodCalculationResult>();

            _MaxDepthPondingRecordsDict = new Dictionary<int, DepthPondingRecord>();
            _MaxCurrentVelocityRecords = new List<CurrentVelocityRecord>();

        }

        /// <summary>
        /// Folder whose outdata subfolder holds the result files; the Create methods read from it,
        /// and Path.Combine throws ArgumentNullException while it is still null.
        /// </summary>
        public string IxravioRootFolder {get; set; }

        #region LoadMethod

        /// <summary>
        /// 計算出力データを読み込む
        /// </summary>
        /// <param name="exportIxravioRootPath"></param>
        /// <param name="timeOrderIndex"></param>
        /// <param name="isMax"></param>
        public void DecodeOutputFiles(string exportIxravioRootPath, int timeOrderIndex, bool isMax = false)
        {
            // Only the first path is kept; later calls decode from their own argument, but the
            // Create methods go on reading from this first folder.
            if (IxravioRootFolder == null) // 初めて出力データを読み込んだときだけフォルダ格納
            {
                IxravioRootFolder = exportIxravioRootPath;
            }

            // These clears must come before InitTimeOrderList, which only appends; without them
            // each call would add another full set of time-step slots.
            _TimeOrderCalculationResult.Clear();
            _MaxDepthPondingRecords.Clear();
            _MaxCurrentVelocityRecords.Clear();
            _tempDict.Clear();  // 範囲データが存在しないとき用の一時格納領域

            InitTimeOrderList();

            // The slots are rebuilt even for a maximum load, so timeOrderIndex has no effect in
            // that branch.
            if (isMax)
            {

                // Order matters: velocity keeps only meshes present in the maximum depth
                // dictionary, direction updates only meshes staged by velocity, and registration
                // empties the staging dictionary.
                DecodeMaxOfDepth(exportIxravioRootPath);
                DecodeMaxOfVelocity(exportIxravioRootPath);
                DecodeMaxOfDirection(exportIxravioRootPath);
                RegistMaxCurrentVelocity(); // 浸水深データ、最大流速、流向データの格納リストへの格納
            }
            else
            {
                // Depth goes first because the velocity step copies each mesh's depth from the
                // slot's depth dictionary, and the depth step empties the velocity dictionaries.
                DecodeTimeOrderOfDepth(exportIxravioRootPath, timeOrderIndex);
                DecodeTimeOrderOfVelocityAndDirection(exportIxravioRootPath, timeOrderIndex);
            }
        }

        /// <summary>
        /// 各タイムオーダーの配列を初期化する
        /// </summary>
        void InitTimeOrderList()
        {
            // The interval is in minutes and the analysis period in hours; slots run from the
            // start time up to and including the end time.
            int outputDistance = _editMgr.IxravioDataInterval.OutputTimeDistance;   // 出力間隔の分
            int analyzeHourPeriod = _editMgr.IxravioDataInterval.AnalyzePeriodHour; // 流出計算時間の分

            DateTime startTime = _editMgr.IxravioDataInterval.StartDateTime;
            DateTime lastTime = startTime.AddHours(analyzeHourPeriod);

            int outputDistanceSec = outputDistance * 60;    // 出力時間間隔の秒計算
            Dictionary<int, int> secs = new Dictionary<int, int>();
            Dictionary<int, FloodCalculationResult> recDict = new Dictionary<int, FloodCalculationResult>();

            // 流出計算開始から算出終了までの出力座標時間配列を求める
            for (int sec = 0; ; sec += outputDistanceSec)
            {
                // Example: a 10-minute interval (600 s) and a 1-hour period give slots at 0, 600,
                // ..., 3600 s, seven in all, because the loop breaks only once the time passes the
                // end.
                DateTime time = startTime.AddSeconds(sec);
                // 終了時間を超えたらループを抜ける
                if (time > lastTime)
                {
                    break;
                }

                // 計算開始からの 秒/ 時間 配列
                secs.Add(sec, sec); // key、vityキー

                // Each slot starts with empty mesh dictionaries that the time-step decoders fill.
                FloodCalculationResult rec = new FloodCalculationResult
                {
                    OutputTimeSecond = sec,  // 出力秒
                    OutputTime = time,
                };
                _TimeOrderCalculationResult.Add(rec);
                recDict.Add(sec, rec);     // 同じ
            }
        }

        /// <summary>
        /// タイムオーダー依存の浸水深データを抽出
        /// </summary>
        /// <param name="okbRootPath"></param>
        /// <param name="timeOrderIndex"></param>
        private void DecodeTimeOrderOfDepth(string okbRootPath, int timeOrderIndex)
        {
            // timeOrderIndex must lie within the slots built by InitTimeOrderList, or the list
            // indexer throws ArgumentOutOfRangeException.
            DateTime startTime = _editMgr.IxravioDataInterval.StartDateTime;
            var outputDistance = _editMgr.IxravioDataInterval.OutputTimeDistance;   // 出力間隔の分

            // 出力間隔を秒に直す
            int outputSecDistance = outputDistance * 60;
            DateTime outputTime = startTime.AddSeconds(outputSecDistance * timeOrderIndex);

            // 出力時間を流出計算開始時間から差引きして経過時間を求める
            var outputTimeSec = outputTime - startTime;

            // The file name carries a time string that Utils.GetIxravioOutputFileTime builds from
            // the index, so each slot has its own depth file.
            var filename = "fno_hsfd" + Utils.GetIxravioOutputFileTime(_editMgr, timeOrderIndex) + ".txt";

            // データディレクトリパスを作成
            var path = Path.Combine(okbRootPath, "outdata");
            // Throws DirectoryNotFoundException when outdata does not exist; a missing file yields
            // no matches and leaves the slot empty.
            var matchingDatas = Directory.EnumerateFiles(path, filename);

            // SIMAL毎メッシュデータテーブル
            MeshDataTable meshInfoTable = _editMgr.MeshMapData;

            IList<string> matchingFilenames = matchingDatas as IList<string> ?? matchingDatas.ToList();
            MeshDivision meshDiv = _editMgr.MeshDivInfo;
            // Turns a depth into a stored volume; e.g. a 10 by 10 cell with depth 0.5 gives a
            // volume of 50.
            double divArea = meshDiv.DivisionHeight * meshDiv.DivisionWidth;  // 1メッシュの区画面積
            // Every slot's dictionaries are emptied, not only the requested one, so afterward only
            // the slot at timeOrderIndex holds depth data and its velocity dictionary must be
            // refilled.
            _TimeOrderCalculationResultDict.Clear();
            foreach (var tmpResult in _TimeOrderCalculationResult)
            {
                tmpResult.MeshRecordsDict.Clear();
                tmpResult.IxravioCurrentVelocityMeshRecordsDict.Clear();    // はじめてなのでクリア
            }

            // ディレクトリから取得したパスからデータを抽出していく
            foreach (var matchingFilename in matchingFilenames)
            {
                // Code page 932 is the Japanese Windows encoding.
                var targetText = File.ReadAllLines(matchingFilename, Encoding.GetEncoding(932));

                // タイムオーダーの打ち出しの計算結果配列を取得する
                var timeOrderResult = _TimeOrderCalculationResult[timeOrderIndex];

                // 読み出したテキストのすべての行
                for (int i = 0; i < targetText.Count(); i++)
                {
                    // 最初の2行はヘッダ情報がはいっているので飛ばす
                    if (i < 2)
                    {
                        continue;
                    }

                    // 3行目はデータ部

                    // 下側が盛り上がるので、上から詰めて格納するために一番したの計算メッシュ番号で計算し、上から詰める
                    var rawData = Utils.ReplaceDoubleFailString(targetText[i]);

                    // Characters 1 to 7 hold the mesh row number, and the rest is cut into
                    // 8-character value fields, one per mesh column starting at column 1.
                    int divY = Utils.ToInt32(rawData.Substring(1, 7));  // この行は 行数単位のメッシュ番号
                    var datas = Utils.SubStringAtStringCount(rawData.Substring(7), 8);

                    for (int j = 1; j < datas.Count() + 1; j++)
                    {
                        // 左からのメッシュ番号
                        int indX = (j);

                        // Rows are flipped so the file's highest row maps to the first mesh row;
                        // with 100 columns and 50 rows, row 50 column 3 gives mesh 3 and row 1
                        // column 3 gives mesh 4903.
                        int meshNumber = (indX) + (meshDiv.DivisionCountY - divY) * meshDiv.DivisionCountX; // ((下限)メッシュ番号の次のメッシュ番号)
                        MeshRecord meshRec = Utils.GetMeshRecord(meshInfoTable, meshNumber);

                        // Cells outside the calculation area are skipped, so the dictionary holds
                        // only calculation meshes.
                        if (meshRec.IxravioMeshAttribute != IxravioMeshClass.CalculationMesh)
                        {
                            continue;
                        }

                        var indDepth = j - 1;
                        DepthPondingRecord depthRec = new DepthPondingRecord
                        {
                            IsMaxcDepth = false,  // 最大かどうか
                            DepthPondWaterLevel = float.Parse(datas[indDepth], CultureInfo.InvariantCulture),
                            DepthColor = Color.Transparent,
                            MeshNumber = meshNumber,
                        };

                        // 貯留量を算出
                        depthRec.VolumePondWater = (float)(depthRec.DepthPondWaterLevel * divArea);

                        // Dictionary.Add throws ArgumentException if a mesh number repeats within
                        // the file.
                        timeOrderResult.MeshRecordsDict.Add(depthRec.MeshNumber, depthRec);
                    }
                }
            }
        }

        /// <summary>
        /// 最大浸水深データをデータ取得する
        /// </summary>
        private void DecodeMaxOfDepth(string okbRootPath)
        {
            // SIMAL毎メッシュデータ
            MeshDataTable meshInfoTable = _editMgr.MeshMapData;

            // 計算実行結果格納ディクショナリを初期化する
            _MaxDepthPondingRecords.Clear();
            // Both containers are emptied first, so a missing hsmax.txt leaves no meshes for the
            // maximum velocity step to keep.
            _MaxDepthPondingRecordsDict.Clear();

            // SIMAL 単位のメッシュ情報
            MeshDivision meshDiv = _editMgr.MeshDivInfo;
            double divArea = meshDiv.DivisionHeight * meshDiv.DivisionWidth;  // 1メッシュの区画面積
            var path = Path.Combine(okbRootPath, "outdata");
            var maxHeightFile = Path.Combine(path, "hsmax.txt");
            if (File.Exists(maxHeightFile))
            {
                _MaxDepthPondingRecords.Clear();

                // 最大浸水深のテキストを読み取る
                string[] targetText = File.ReadAllLines(maxHeightFile, Encoding.GetEncoding(932));
                for (int i = 0; i < targetText.Count(); i++)
                {
                    // 最初の2行はヘッダ情報がはいっているので飛ばす
                    if (i < 2)
                    {
                        continue;
                    }

                    // 3行目はデータ部

                    // 下側が盛り上がるので、上から詰めて格納するために一番したの計算メッシュ番号で計算し、上から詰める
                    string rawData = Utils.ReplaceDoubleFailString(targetText[i]);
                    // Same gridded layout as the time-step depth file: two header lines, a row
                    // number in characters 1 to 7, then 8-character value fields.
                    int divY = Utils.ToInt32(rawData.Substring(1, 7));  // この行は 行数単位のメッシュ番号
                    var datas = Utils.SubStringAtStringCount(rawData.Substring(7), 8);

                    var dataCount = datas.Count();
                    for (int j = 1; j < dataCount + 1; j++)
                    {
                        // Same flipped-row mapping as the time-step depth file.
                        int meshNumber = j + (meshDiv.DivisionCountY - divY) * meshDiv.DivisionCountX; // ((下限)メッシュ番号の上のメッシュ番号)
                        MeshRecord meshRec = Utils.GetMeshRecord(meshInfoTable, meshNumber);

                        if (meshRec.IxravioMeshAttribute != IxravioMeshClass.CalculationMesh)
                        {
                            continue;
                        }

                        int depthInd = j - 1;
                        // Flagged as maximum and given the same depth-times-area volume as the
                        // time-step records.
                        DepthPondingRecord depthRec = new DepthPondingRecord
                        {
                            IsMaxcDepth = true,  // 最大かどうか
                            DepthPondWaterLevel = float.Parse(datas[depthInd], CultureInfo.InvariantCulture),
                            DepthColor = Color.Transparent,
                        };
                        depthRec.VolumePondWater = (float)(depthRec.DepthPondWaterLevel * divArea);
                        depthRec.MeshNumber = meshNumber;

                        _MaxDepthPondingRecords.Add(depthRec);
                        // A repeated mesh number throws ArgumentException here.
                        _MaxDepthPondingRecordsDict.Add(meshNumber, depthRec);
                    }
                }
            }
        }

        /// <summary>
        /// 流向・流速の時刻ごとのデータを抽出する
        /// </summary>
        /// <param name="okbRootPath"></param>
        /// <param name="timeOrderIndex"></param>
        private void DecodeTimeOrderOfVelocityAndDirection(string okbRootPath, int timeOrderIndex)
        {
            // Velocity file for the same time string as the depth file; unlike the gridded files
            // it holds one mesh per line.
            var filename = "fno_uvc" + Utils.GetIxravioOutputFileTime(_editMgr, timeOrderIndex) + ".txt";
            var path = Path.Combine(okbRootPath, "outdata");

            // データディレクトリパスを作成
            var matchingDatas = Directory.EnumerateFiles(path, filename);

            MeshDataTable meshInfoTable = _editMgr.MeshMapData;

            foreach (var matchingFilename in matchingDatas)
            {
                // 列ごとに格納してあげる
                var allTexts = File.ReadAllLines(matchingFilename, Encoding.GetEncoding(932));

                var splitRecords = allTexts.ToList();
                var timeOrderResult = _TimeOrderCalculationResult[timeOrderIndex];
                // Emptied for each matching file, so decoding the same index again does not trip
                // the duplicate check below.
                timeOrderResult.IxravioCurrentVelocityMeshRecordsDict.Clear();

                MeshDivision meshDiv = _editMgr.MeshDivInfo;

                // Starts at 1, so only one header line is skipped in this file.
                for (int i = 1; i < splitRecords.Count(); i++)
                {
                    string data = Utils.ReplaceDoubleFailString(splitRecords[i]);
                    // Fixed columns: characters 1 to 7, 7 to 14, 15 to 25 and 26 to 36 hold the
                    // two mesh indices, direction and velocity; int.Parse and float.Parse throw
                    // FormatException on a non-numeric field.
                    var yLine = int.Parse(data.Substring(1, 7));
                    var xRow = int.Parse(data.Substring(7, 8));
                    var direction = float.Parse(data.Substring(15, 11), CultureInfo.InvariantCulture);
                    var curentVelocity = float.Parse(data.Substring(26, 11), CultureInfo.InvariantCulture);

                    // 下側が盛り上がるので、上から詰めて格納するために一番したの計算メッシュ番号で計算し、上から詰める
                    int meshNumber = yLine + (meshDiv.DivisionCountY - xRow) * meshDiv.DivisionCountX; // ((下限)メッシュ番号の上のメッシュ番号)
                    // yLine acts as the column offset and xRow as the flipped row, the same
                    // mapping as the gridded files.
                    MeshRecord meshRec = Utils.GetMeshRecord(meshInfoTable, meshNumber);

                    // 本来の計算範囲の外側のデータは処理しないように(メッシュ種別が 4 とか)
                    if (meshRec.IxravioMeshAttribute != IxravioMeshClass.CalculationMesh)
                    {
                        continue;
                    }

                    CurrentVelocityRecord recCurrent = new CurrentVelocityRecord
                    {
                        IsMaxCurrentVelocity = false,      // 最大流速かどうか
                        CurrentDirection = direction,
                        CurrentVelocityValue = curentVelocity,
                        MeshNumber = meshNumber,
                        DrawColor = Color.Transparent
                    };

                    // 浸水水位データの表示
                    DepthPondingRecord depthPondLevelData;
                    // Depth comes from the slot filled by DecodeTimeOrderOfDepth for the same
                    // index; if the mesh has no depth record, WaterDepth is left unset.
                    if (timeOrderResult.MeshRecordsDict.TryGetValue(recCurrent.MeshNumber, out depthPondLevelData))
                    {
                        recCurrent.WaterDepth = depthPondLevelData.DepthPondWaterLevel;
                    }

                    CurrentVelocityRecord ret1;
                    // A mesh appearing twice in one file raises ArgumentException instead of
                    // overwriting the first record.
                    if (timeOrderResult.IxravioCurrentVelocityMeshRecordsDict.TryGetValue(recCurrent.MeshNumber, out ret1))
                    {
                        throw new ArgumentException();
                    }
                    timeOrderResult.IxravioCurrentVelocityMeshRecordsDict.Add(recCurrent.MeshNumber, recCurrent);
                }
            }
        }

        /// <summary>
        /// 流速の最大データを抽出する
        /// </summary>
        private void DecodeMaxOfVelocity(string okbRootPath)
        {
            // SIMAL毎メッシュデータ
            MeshDataTable meshInfoTable = _editMgr.MeshMapData;

            var maxVeloFilePath = Path.Combine(okbRootPath, "outdata");
            // Reset before the file check, so a missing uvmax.txt leaves an empty staging
            // dictionary and nothing to register.
            _maxCurrentVelocity = double.MinValue;
            _tempDict = new Dictionary<int, CurrentVelocityRecord>();
            var maxFile = Path.Combine(maxVeloFilePath, "uvmax.txt");
            if (File.Exists(maxFile))
            {
                // The display list is cleared only when the file exists.
                _MaxCurrentVelocityRecords.Clear();

                List<string> splitRecords = File.ReadAllLines(maxFile, Encoding.GetEncoding(932)).ToList();

                MeshDivision meshDiv = _editMgr.MeshDivInfo;

                for (int i = 0; i < splitRecords.Count(); i++)
                {
                    if (i < 2)
                    {
                        continue;
                    }

                    string data = Utils.ReplaceDoubleFailString(splitRecords[i]);
                    int divY = Utils.ToInt32(data.Substring(1, 7));  // この行は 行数単位のメッシュ番号
                    var datas = Utils.SubStringAtStringCount(data.Substring(7), 8);

                    var dataCount = datas.Count();
                    for (int j = 1; j < dataCount + 1; j++)
                    {
                        int depthInd = j - 1;
                        int meshNumber = j + (meshDiv.DivisionCountY - divY) * meshDiv.DivisionCountX; // ((下限)メッシュ番号の上のメッシュ番号)
                        MeshRecord meshRec = Utils.GetMeshRecord(meshInfoTable, meshNumber);

                        // 本来の計算範囲の外側のデータは処理しないように(メッシュ種別が 4 とか)
                        if (meshRec.IxravioMeshAttribute != IxravioMeshClass.CalculationMesh)
                        {
                            continue;
                        }

                        // Direction starts at 0 and is filled later by DecodeMaxOfDirection.
                        CurrentVelocityRecord rec = new CurrentVelocityRecord
                        {
                            IsMaxCurrentVelocity = true,  // 最大流速かどうか
                            CurrentVelocityValue = float.Parse(datas[depthInd], CultureInfo.InvariantCulture),
                            CurrentDirection = 0,
                            MeshNumber = meshNumber
                        };

                        DepthPondingRecord ret;
                        // Looks up the maximum depth dictionary, so DecodeMaxOfDepth must run
                        // first.
                        if (_MaxDepthPondingRecordsDict.TryGetValue(meshNumber, out ret))
                        {
                            rec.WaterDepth = ret.DepthPondWaterLevel;
                        }

                        // ret stays null when the lookup fails, so only meshes with a maximum
                        // depth record are staged; all others are dropped.
                        if (ret != null)
                        {

                            // Example: staged velocities 0.4, 1.1 and 0.7 leave 1.1 here.
                            if (this._maxCurrentVelocity < rec.CurrentVelocityValue)
                            {
                                this._maxCurrentVelocity = rec.CurrentVelocityValue;
                            }

                            // Add throws ArgumentException on a repeated mesh number.
                            this._tempDict.Add(rec.MeshNumber, rec);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 流向の最大データを抽出する
        /// </summary>
        private void DecodeMaxOfDirection(string okbRootPath)
        {
            var maxVeloFilePath = Path.Combine(okbRootPath, "outdata");
            var dirFilePath = maxVeloFilePath;

            // SIMAL毎メッシュデータ
            MeshDataTable meshInfoTable = _editMgr.MeshMapData;

            var maxFile = Path.Combine(dirFilePath, "dirmax.txt");
            if (File.Exists(maxFile))
            {
                MeshDivision meshDiv = _editMgr.MeshDivInfo;

                // The display list is cleared here as well; RegistMaxCurrentVelocity refills it
                // from the staged records afterward.
                _MaxCurrentVelocityRecords.Clear();

                List<string> splitRecords = File.ReadAllLines(maxFile, Encoding.GetEncoding(932)).ToList();

                for (int i = 0; i < splitRecords.Count; i++)
                {
                    if (i < 2)
                    {
                        continue;
                    }

                    string data = Utils.ReplaceDoubleFailString(splitRecords[i]);
                    int divY = Utils.ToInt32(data.Substring(1, 7));  // この行は 行数単位のメッシュ番号
                    var datas = Utils.SubStringAtStringCount(data.Substring(7), 8);

                    for (int j = 1; j < datas.Count() + 1; j++)
                    {
                        int depthInd = j - 1;
                        // Parsed before the mesh-type check, so a malformed field throws even for
                        // a mesh outside the calculation area.
                        var dirValue = float.Parse(datas[depthInd], CultureInfo.InvariantCulture);

                        int meshNumber = j + (meshDiv.DivisionCountY - divY) * meshDiv.DivisionCountX; // ((下限)メッシュ番号の上のメッシュ番号)
                        MeshRecord meshRec = Utils.GetMeshRecord(meshInfoTable, meshNumber);

                        // 本来の計算範囲の外側のデータは処理しないように(メッシュ種別が 4 とか)
                        if (meshRec.IxravioMeshAttribute != IxravioMeshClass.CalculationMesh)
                        {
                            continue;
                        }

                        CurrentVelocityRecord tmp;
                        // Directions for meshes not staged by DecodeMaxOfVelocity are dropped;
                        // this must run before RegistMaxCurrentVelocity empties the staging
                        // dictionary.
                        if (_tempDict.TryGetValue(meshNumber, out tmp))
                        {
                            tmp.CurrentDirection = dirValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 最大浸水深、流速と流向データを画面表示用格納リストに格納する
        /// </summary>
        void RegistMaxCurrentVelocity()
        {
            // Orders staged records by mesh number, so the list follows mesh numbering rather than
            // file order.
            var dirs = _tempDict.Values.OrderBy(t => t.MeshNumber);

            foreach (CurrentVelocityRecord dir in dirs)
            {
                // 最大浸水深データから貯留水位データを格納する
                DepthPondingRecord ret;
                // Copies depth again from the current maximum depth dictionary, the same value
                // staging already set.
                if (_MaxDepthPondingRecordsDict.TryGetValue(dir.MeshNumber, out ret))
                {
                    dir.WaterDepth = ret.DepthPondWaterLevel;
                }

                // Appends without clearing, relying on the earlier clears in DecodeOutputFiles and
                // the maximum decode methods.
                _MaxCurrentVelocityRecords.Add(dir);
            }

            // After this, DecodeMaxOfDirection finds nothing to update until velocity is decoded
            // again.
            _tempDict.Clear();
        }

        #endregion

        /// <summary>
        /// 表示する流速コンターデータを地図レイヤーに登録
        /// </summary>
        /// <param name="isMaxView"></param>
        /// <param name="timeIndex"></param>
        public void CreateCurrentVelocityView(bool isMaxView = true, int timeIndex = 0)
        {
            // 表示示するタイムオーダー配列時間が不正なら処理を抜ける。
            if (timeIndex == -1)
            {
                // 終わり
                return;
            }

            // --------------------------
            // 第４層の「流速コンター図」
            // --------------------------
            FeatureDataTable newDt = new FeatureDataTable();
            // Each row stores its fill color as a 32-bit ARGB integer in this column.
            newDt.Columns.Add("CurrentDirectionDrawColor", typeof(int));
            MeshDataTable meshInfoTable = _editMgr.MeshMapData;

            List<CurrentVelocityRecord> drawingRecords;

            // 最大データを表示するかどうか
            if (isMaxView)
            {
                // Maximum view reads hsmax.txt and uvmax.txt again from the stored root folder;
                // direction is not loaded because this layer only fills squares.
                DecodeMaxOfDepth(IxravioRootFolder);
                DecodeMaxOfVelocity(IxravioRootFolder);
                RegistMaxCurrentVelocity(); // 浸水深データ、最大流速データの格納リストへの格納

                drawingRecords = _MaxCurrentVelocityRecords;
            }
            else
            {
                // Time view decodes depth and then velocity for timeIndex, which also empties
                // every other slot's dictionaries.
                DecodeTimeOrderOfDepth(IxravioRootFolder, timeIndex);
                DecodeTimeOrderOfVelocityAndDirection(IxravioRootFolder, timeIndex); // 指定したインデックスの貯留水位、流向流速データを読み出し、格納する
                // timeIndex must lie within the slots built by InitTimeOrderList, or the list
                // indexer throws ArgumentOutOfRangeException.
                drawingRecords = _TimeOrderCalculationResult[timeIndex].IxravioCurrentVelocityMeshRecordsDict.Values.ToList();
            }

            // The legend range comes from positive velocities only; e.g. values 0, 0.3 and 1.2
            // give 0.3 and 1.2, and with no positive value both stay 0.
            var records = drawingRecords.Where(t => t.CurrentVelocityValue > 0).ToList();
            var sortedMin = records.OrderBy(t => t.CurrentVelocityValue);
            var sortedMax = records.OrderByDescending(t => t.CurrentVelocityValue);

            double minVelo = 0;
            double maxVelo = 0;
            if (sortedMin.Any())
            {
                minVelo = sortedMin.First().CurrentVelocityValue;
            }
            if (sortedMax.Any())
            {
                maxVelo = sortedMax.First().CurrentVelocityValue;
            }

            // Every record gets a square, including zero-velocity ones, which GetDrawColor returns
            // as transparent.
            foreach (CurrentVelocityRecord rec in drawingRecords)
            {
                MeshRecord meshRec = Utils.GetMeshRecord(meshInfoTable, rec.MeshNumber);

                // 描画データの色を計算する
                Color crColor = GetDrawColor(rec, isMaxView, timeIndex);

                LinearRing lnRing;
                if(isMaxView)    // 最大を表示しているのならば、水位が浸水していなければ飛ばす
                {
                    // 最大の水深データがないなら処理しない
                    DepthPondingRecord maxDepthRec;
                    // In maximum view a mesh without a maximum depth record gets no square.
                    if (!_MaxDepthPondingRecordsDict.TryGetValue(rec.MeshNumber, out maxDepthRec))
                    {
                        continue;
                    }

                    lnRing = CreateLinearRing(meshRec);  //　浸水深と計算メッシュもので特有な配置
                }
                else
                {
                    lnRing = CreateLinearRing(meshRec);  //　浸水深と計算メッシュもので特有な配置
                }

                Polygon poly = new Polygon(lnRing);

                var row = newDt.NewRow();
                //// 描画色
                row["CurrentDirectionDrawColor"] = crColor.ToArgb();
                row.Geometry = poly;
                newDt.AddRow(row);
            }

            // The finally block redraws the map on every way out of the try, including the early
            // returns when a layer is missing.
            try  // layerMgr.ReDrawMapの箇所で
            {
                var layer = _layerMgr.GetLayerByName("CurrentVelocity") as VectorLayer;
                if (layer == null)
                {
                    return;
                }

                var p = new GeometryFeatureProvider(newDt);
                layer.DataSource = p;

                // The velocity layer already has its new data source by now; a missing legend
                // layer only leaves the old range shown.
                var legend = _layerMgr.GetLayerByName("LegendOfCurrentVelocity") as LegendOfCurrentVelocityLayer;
                if (legend == null)
                {
                    return;
                }

                legend.MaxCurrentVelocity = maxVelo;
                legend.MinCurrentVelocity = minVelo;
            }
            finally
            {
                _layerMgr.ReDrawMap(false);
            }

        }

        /// <summary>
        /// 流向コンター図のデータを作成する
        /// </summary>
        /// <param name="isMaxView"></param>
        /// <param name="timeIndex"></param>
        public void CreateCurrentDirectionView(bool isMaxView = true, int timeIndex = 0)
        {
            // 表示示するタイムオーダー配列時間が不正なら処理を抜ける。
            if (timeIndex == -1)
            {
                // 終わり
                return;
            }


            FeatureDataTable newDt = new FeatureDataTable();
            newDt.Columns.Add("CurrentDirectionDrawColor", typeof(int));
            MeshDataTable meshInfoTable = this._editMgr.MeshMapData;

            List<CurrentVelocityRecord> drawingRecords;
            if (isMaxView)
            {
                // Maximum view loads depth, velocity and direction in that order before
                // registering, so arrows use the directions from dirmax.txt.
                DecodeMaxOfDepth(IxravioRootFolder);
                DecodeMaxOfVelocity(IxravioRootFolder);
                DecodeMaxOfDirection(IxravioRootFolder);
                RegistMaxCurrentVelocity();
                drawingRecords = _MaxCurrentVelocityRecords;
            }
            else
            {
                // Time view does not decode; it uses what the last time-step decode left in this
                // slot, which is empty unless that decode used the same index.
                drawingRecords = _TimeOrderCalculationResult[timeIndex].IxravioCurrentVelocityMeshRecordsDict.Values.ToList();
            }

            // The fastest record sets the arrow scale; an empty set falls back to a zero-velocity
            // record.
            var rec = drawingRecords.OrderByDescending(t => t.CurrentVelocityValue).FirstOrDefault();
            if (rec == null)
            {
                rec = new CurrentVelocityRecord() { CurrentVelocityValue = 0 };
            }


            foreach (CurrentVelocityRecord cur in drawingRecords)
            {
                MeshRecord meshRec = Utils.GetMeshRecord(meshInfoTable, cur.MeshNumber);

                // ポジション計算
                Point pos = meshRec.MapWorldCenterLocation;

                // Zero and negative velocities get no arrow; since the scale record is the fastest
                // of the same set, every arrow drawn has a ratio between 0 and 1.
                if (cur.CurrentVelocityValue <= 0) // 浸水していない箇所ならスキップ
                {
                    continue;
                }

                LineString line;
                if (isMaxView)    // 最大を表示しているのならば、水位が浸水していなければ飛ばす
                {
                    // 最大の水深データがないなら処理しない
                    DepthPondingRecord maxDepthRec;
                    if (!_MaxDepthPondingRecordsDict.TryGetValue(cur.MeshNumber, out maxDepthRec))
                    {
                        continue;
                    }

                    line = CreateLineString(cur, pos, cur.CurrentVelocityValue, rec.CurrentVelocityValue);
                }
                else
                {
                    line = CreateLineString(cur, pos, cur.CurrentVelocityValue, rec.CurrentVelocityValue);
                }


                // Arrows are drawn in black, and only records that produced a line reach the
                // table.
                if (line != null)
                {
                    var row = newDt.NewRow();
                    //// 描画色
                    row["CurrentDirectionDrawColor"] = Color.Black.ToArgb();
                    row.Geometry = line;
                    newDt.AddRow(row);
                }
            }


            // The map is redrawn even when the CurrentDirection layer is missing.
            try  // layerMgr.ReDrawMapの箇所で
            {
                var layer = _layerMgr.GetLayerByName("CurrentDirection") as VectorLayer;
                if (layer == null)
                {
                    return;
                }

                GeometryFeatureProvider p = new GeometryFeatureProvider(newDt);
                layer.DataSource = p;
            }
            finally
            {
                _layerMgr.ReDrawMap(false);
            }
        }

        /// <summary>
        /// 描画データの矢印の色を返す
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="isMaxcCurrentVelocity"></param>
        /// <returns></returns>
        private Color GetDrawColor(CurrentVelocityRecord rec, bool isMaxcCurrentVelocity, int timeIndex = 0)
        {
            // A mesh with no matching depth data falls through and stays transparent.
            Color tmpCol = Color.Transparent;

            if (isMaxcCurrentVelocity)
            {
                // 最大データ
                DepthPondingRecord depthPondRec;
                if (this._MaxDepthPondingRecordsDict.TryGetValue(rec.MeshNumber, out depthPondRec))
                {
                    // Comparing against double.Epsilon only catches values that are exactly zero,
                    // so any nonzero velocity with any nonzero depth gets a color.
                    if (Math.Abs(rec.CurrentVelocityValue - 0) < double.Epsilon || Math.Abs(depthPondRec.DepthPondWaterLevel - 0) < double.Epsilon)
                    {
                        return Color.Transparent;
                    }
                    tmpCol = this._cvColors.GetCurrentVelocityColor(rec.CurrentVelocityValue, depthPondRec.DepthPondWaterLevel);
                }
            }
            else
            {
                DepthPondingRecord depthPondRec;
                // Time view colors by the depth copied into the record, and needs the mesh in both
                // of the slot's dictionaries for timeIndex.
                var depthRecordDict = this._TimeOrderCalculationResult[timeIndex].MeshRecordsDict;
                var velocityRecordDict = this._TimeOrderCalculationResult[timeIndex].IxravioCurrentVelocityMeshRecordsDict;

                if (Math.Abs(rec.CurrentVelocityValue - 0) < double.Epsilon || Math.Abs(rec.WaterDepth - 0) < double.Epsilon)
                {
                    return Color.Transparent;
                }

                tmpCol = Color.Transparent;
                CurrentVelocityRecord velocityRec;
                if (depthRecordDict.TryGetValue(rec.MeshNumber, out depthPondRec) &&
                    velocityRecordDict.TryGetValue(rec.MeshNumber, out velocityRec))
                {
                    tmpCol = this._cvColors.GetCurrentVelocityColor(rec.CurrentVelocityValue, rec.WaterDepth);
                }

            }
            return tmpCol;
        }

        /// <summary>
        /// Scales the mesh size by the velocity ratio rounded to two decimals; e.g. 0.6 against a
        /// 1.2 maximum on a 10-unit mesh gives 0.5 and a length of 5, while a ratio under 0.005
        /// rounds to 0.
        /// </summary>
        private double GetArrowLength(double currentVelocity, double maxCurrentVelocity, double meshWidth)
        {
            double lenArrow;
            try
            {
                double velocity = currentVelocity / maxCurrentVelocity;

                // 0.01 単位で丸め込む
                velocity = Math.Round(velocity, 2);

                lenArrow = meshWidth * velocity;
            }
            catch (Exception)
            {
                // Any exception yields a zero length, which CreateLineString replaces with its
                // minimum.
                lenArrow = 0;
            }

            return lenArrow;
        }

        /// <summary>
        /// 抽出したデータから矢印を作成して返す
        /// </summary>
        private LineString CreateLineString(CurrentVelocityRecord rec, Point centerPos, double currentVelocity, double maxCurrentVelocity)
        {
            var divWidth = _editMgr.MeshDivInfo.DivisionWidth;
            var divHeight = _editMgr.MeshDivInfo.DivisionHeight;

            LineString line = new LineString();

            // The longer cell side is the arrow length for the fastest mesh.
            double _maxMeshCell = Math.Max(divWidth, divHeight);

            // 線の長さを計算
            double len = GetArrowLength(currentVelocity, maxCurrentVelocity, _maxMeshCell);
            if (len <= 0)
            {
                // Arrows that round to zero still get a 0.1 stub, so every flowing mesh shows a
                // direction.
                len = 0.1;
            }

            // 線作成方向を決定する
            float radian = rec.CurrentDirection;
            // Utils.RadianToPosition turns the length and the stored direction into an offset from
            // the mesh center.
            PointD startPos = Utils.RadianToPosition(len, radian);

            double lastLen = len;

            if (lastLen <= 0)
            {
                return null;
            }

            // X（横）メッシュ位置、Y（縦）メッシュ位置から線の描画位置を計算する
            PointD start;
            PointD end;
            // CalcPosition returns the center as end and a point offset from it, stretched by 1.2,
            // as start.
            CalcPosition(centerPos, startPos, out start, out end);
            // Vertices are added end first, so the line runs from the mesh center outward.
            line.Vertices.Add(new Point(end.X, end.Y));
            line.Vertices.Add(new Point(start.X, start.Y));

            return line;

        }

        /// <summary>
        /// メッシュ情報から四角形を生成して返す
        /// </summary>
        private LinearRing CreateLinearRing(MeshRecord meshRec)
        {
            // Uses the mesh's world-coordinate corners in top-left, top-right, bottom-right,
            // bottom-left order to form the square drawn for one mesh.
            LinearRing lnRing = new LinearRing();

            lnRing.Vertices.Add(new Point(meshRec.MapWorldTopLeft.X, meshRec.MapWorldTopLeft.Y));
            lnRing.Vertices.Add(new Point(meshRec.MapWorldTopRight.X, meshRec.MapWorldTopRight.Y));
            lnRing.Vertices.Add(new Point(meshRec.MapWorldBottomRight.X, meshRec.MapWorldBottomRight.Y));
            lnRing.Vertices.Add(new Point(meshRec.MapWorldBottomLeft.X, meshRec.MapWorldBottomLeft.Y));
            lnRing.Vertices.Add(new Point(meshRec.MapWorldTopLeft.X, meshRec.MapWorldTopLeft.Y)); // 始点を閉じるポイントに加える
            return lnRing;
        }

        /// <summary>
        /// 矢印の描画位置を線の角度で補正して返す
        /// </summary>
        /// <param name="centerPos"></param>
        /// <param name="lastPoint"></param>
        /// <param name="startPos"></param>
        /// <param name="endPos"></param>
        void CalcPosition(Point centerPos, PointD lastPoint, out PointD startPos, out PointD endPos)
        {
            // ぴったりだったら
            if (Math.Abs(lastPoint.Y - 0) < double.Epsilon)
            {
                // A zero Y offset puts the start on the horizontal line through the center.
                if (lastPoint.X > 0)
                {
                    startPos = new PointD(centerPos.X + lastPoint.X * 1.2, centerPos.Y);
                    endPos = new PointD(centerPos.X, centerPos.Y);
                }
                else
                {
                    startPos = new PointD(centerPos.X - lastPoint.X * 1.2, centerPos.Y);
                    endPos = new PointD(centerPos.X, centerPos.Y);
                }

                return;
            }
            // A zero X offset puts the start on the vertical line through the center.
            if (Math.Abs(lastPoint.X - 0) < double.Epsilon)
            {
                if (lastPoint.X > 0)
                {
                    startPos = new PointD(centerPos.X, centerPos.Y - lastPoint.Y * 1.2);
                    endPos = new PointD(centerPos.X, centerPos.Y);
                }
                else
                {
                    startPos = new PointD(centerPos.X, centerPos.Y + lastPoint.Y * 1.2);
                    endPos = new PointD(centerPos.X, centerPos.Y);
                }

                return;
            }

            // Otherwise the offset's quadrant picks the signs, which gives center plus 1.2 times
            // the offset; e.g. offset (3, -4) puts the start at (cx+3.6, cy-4.8).
            double xAbso = Math.Abs(lastPoint.X) * 1.2;
            double yAbso = Math.Abs(lastPoint.Y) * 1.2;
            if (lastPoint.X > 0 && lastPoint.Y >= 0)
            {
                startPos = new PointD(centerPos.X + xAbso, centerPos.Y + yAbso);
                // In every branch the end point is the mesh center.
                endPos = new PointD(centerPos.X, centerPos.Y);
                return;
            }
            else if (lastPoint.X > 0 && lastPoint.Y < 0)
            {
                startPos = new PointD(centerPos.X + xAbso, centerPos.Y - yAbso);
                endPos = new PointD(centerPos.X, centerPos.Y);
                return;
            }
            else if (lastPoint.X < 0 && lastPoint.Y < 0)
            {
                startPos = new PointD(centerPos.X - xAbso, centerPos.Y - yAbso);
                endPos = new PointD(centerPos.X, centerPos.Y);
                return;
            }
            else if (lastPoint.X < 0 && lastPoint.Y >= 0)
            {
                startPos = new PointD(centerPos.X - xAbso, centerPos.Y + yAbso);
                endPos = new PointD(centerPos.X, centerPos.Y);
                return;
            }

            // An offset that matches no sign test, such as one with NaN components, gives origin
            // points.
            startPos = new PointD(0, 0);
            endPos = new PointD(0, 0);

            return;
        }

    }
}
