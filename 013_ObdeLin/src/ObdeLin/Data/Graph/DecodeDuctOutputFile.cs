/*
 * Reads a fixed-width duct result file and folds its rows into one table per duct line, each
 * holding one record per output time. DecodeDuctLineFile builds the tables from the DataManager's
 * duct lines and pre-fills each with empty records for the requested times. It then has
 * ConvertFixedLengthData parse the file into DuctWaterLvFileHeaderDef rows through FileHelpers.
 * Finally it copies each row into the matching pre-built record, turning the text columns into
 * numbers. DuctRecords holds the shared result and is emptied at the start of each decode.
 * RiverWaterLvFileHeaderDef declares a separate fixed-width layout for river sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FileHelpers;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using RenvoZa;


namespace ObdeLin.Data.Graph
{
    #region ファイルヘッダ定義:河道水位ファイルレイアウト

    /// <summary>
    ///  河道水位ファイルレイアウト
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowMoreChars),
    IgnoreEmptyLines()]
    public class RiverWaterLvFileHeaderDef
    {
        /// <summary>
        /// Each line starts with 135 mapped characters: a 5-wide section number, then thirteen
        /// 10-wide columns. AllowMoreChars lets FileHelpers accept longer lines, so any per-channel
        /// columns past character 135 are not mapped to fields. IgnoreEmptyLines skips blank lines.
        /// </summary>
        [FieldFixedLength(5)]
        public int RiverSectionNumber; //  1. 河道断面番号                    I5
        [FieldFixedLength(10)]
        public Double RiverSectionDistance; //  2. 河道断面距離                    F10.0 
        [FieldFixedLength(10)]
        public Double NextRiverSectionDistance; //  3. 河道断面距離(次断面)            F10.0
        /// <summary>
        /// The reserve columns are typed string, so their content is kept as text and never has to
        /// parse as a number.
        /// </summary>
        [FieldFixedLength(10)]
        public string ReserveField01; //  4. 予備                            F10.0
        [FieldFixedLength(10)]
        public Double RiverSectionWaterLv; //  5. 河道断面水位                    F10.3
        [FieldFixedLength(10)]
        public Double RiverSectionFlowQuantity; //  6. 断面平均流量                    F10.3
        [FieldFixedLength(10)]
        public Double RiverSectionFlowSpeed; //  7. 断面平均流速                    F10.3
        [FieldFixedLength(10)]
        public string ReserveField02; //  8. 予備                            D10.4
        [FieldFixedLength(10)]
        public Double LeftLeveeCrownHeight; //  9. 左堤天端高                      F10.3
        [FieldFixedLength(10)]
        public Double RightLeveeCrownHeight; // 10. 右堤天端高                      F10.3
        [FieldFixedLength(10)]
        public Double DeepestChannelFloorHeight; // 11. 最深河床高                      F10.3
        [FieldFixedLength(10)]
        public string ReserveField03; // 12. 予備                            F10.3
        [FieldFixedLength(10)]
        public Double RiverSectionSideInfowSum; // 13. 区間横流入量の総計              F10.3
        /// <summary>
        /// By the formula in the comment below, with Na = 2 a section carries 13+6 = 19 values, and
        /// the 6 per-channel values lie past the mapped columns.
        /// </summary>
        [FieldFixedLength(10)]
        public int RiverChannelNumber; // 14. 河道条数                        I10
        //  15. それぞれの河道水位     (F10.3)
        //                                 [CSV形式の場合の「最下流河道」は左岸河道、最上流河道は右岸河道の水位をあらわします。]
        //  16. それぞれの河道平均流量 (F10.3)
        //  17. それぞれの河道平均流速 (F10.3)
        //
        //   4～14までのデータが13毎に、河道条数分まとまる。
        //   河道ごとの水位・平均流量・平均流速の順。
        //
        //       河道条数をNa、断面数をNiとすると、断面ごとのデータ数は、13+(Na*3)となり、Ni断面目までを書いた後は下記で書かれる。
        //     河道条数                                       I5   Na
        //     下水網条数                                     I5   Nlv
        //     地表面ボリューム数                             I5   Nsfv
        //     管渠マンホール数                               I5   Net
        //     ポンプ所マンホール数                           I5   Npn
        //     雨水貯留浸透施設=管渠+バッファ+地下貯留池      I5   Nss
        //     バッファ数(雨水貯留浸透施設・貯留タンク)       I5   Nth
        //     貯留池数                                       I5   Nrp
        //     地下貯留池数                                   I5   Nrd
        //     下水網合流部数                                 I5   Nlf
        //     下水網制御点数                                 I5   Nlc
        //
        //     その後、地表面ボリューム数⇒Mesh（地表面断面）のデータ数が入る。
        //
    }

    #endregion


    #region 管渠出力ファイル:ObnoDor2からの入力ファイル

    /// <summary>
    /// Callers run DecodeDuctLineFile and then read DuctRecords, whose contents are replaced on
    /// every run.
    /// </summary>
    public class DecodeDuctOutputFile
    {
        #region コンストラクタ
        /// <summary>
        /// Init runs here so DuctRecords is non-null immediately after construction.
        /// </summary>
        public DecodeDuctOutputFile()
        {
            // 変数の初期化
            Init();
        }
        ~DecodeDuctOutputFile()
        {
        }
        #endregion


        #region public変数

        public List<DuctLineWaterLvTable> DuctRecords
        {
            get;
            set;
        }

        #endregion


        #region 初期化

        /// <summary>
        /// Reuses the existing list when there is one, so a caller that kept a reference to
        /// DuctRecords sees it emptied rather than replaced.
        /// </summary>
        public void Init()
        {
            // 管路線テーブルのオブジェクト作成チェック
            if (DuctRecords == null)
            {
                // オブジェクト作成
                DuctRecords = new List<DuctLineWaterLvTable>();
            }
            else
            {
                // 既存データのクリア
                DuctRecords.Clear();
            }
        }

        #endregion


        #region 固定長ファイルのデコード

        /// <summary>
        /// 管路線流量ファイルのオープンと読み込み
        /// </summary>
        /// <param name="datamgr">データ管理クラス</param>
        /// <param name="qhDuctLineFileName">管路線流量ファイル名</param>
        /// <param name="dataStartBaseTime">データ開始時刻</param>
        /// <param name="timeList">計算出力時刻リスト</param>
        /// <returns>ファイルオープンと読み込み結果</returns>
        public bool DecodeDuctLineFile(DataManager datamgr, string qhDuctLineFileName, DateTime dataStartBaseTime, Dictionary<int, int> timeList)
        {
            string readFilename = qhDuctLineFileName;
            bool openResult = false;


            #region メモリの確保

            // Starts as an empty array so the ref argument is assigned even if conversion fails
            // before producing rows.
            DuctWaterLvFileHeaderDef[] qhDataRecord = new DuctWaterLvFileHeaderDef[0];

            // 管路線テーブルのオブジェクト作成チェック
            if (DuctRecords == null)
            {
                // Same reset as Init. Old tables are dropped before rebuilding, so results from an
                // earlier file never mix with this one.
                DuctRecords = new List<DuctLineWaterLvTable>();
            }
            else
            {
                DuctRecords.Clear();
            }

            #endregion

            // 管路線数分のテーブル作成
            List<DuctLineRecord> dln = datamgr.DuctLine.DuctLineRecords;
            // Builds one table per duct line in the DataManager's order. A file row whose
            // ward/duct pair is not in this list is dropped later. A duct line with no rows in the
            // file keeps its placeholder records.
            foreach (DuctLineRecord queryLine in dln)
            {
                DuctLineWaterLvTable dt = new DuctLineWaterLvTable();
                dt.DrainWardNumber = queryLine.DrainageWardNumber;
                // Both ward fields start from the same duct line value. DrainWardNumber02 is later
                // overwritten from the file's separate 4-wide column.
                dt.DrainWardNumber02 = queryLine.DrainageWardNumber;
                dt.DuctNumber = queryLine.DuctLineNumber;

                // テーブルレコードの作成
                dt.Records.Clear();
                // Adds one placeholder per value of timeList, in the order the dictionary
                // enumerates them; values {0, 600, 1200} give three records per table. The other
                // fields keep their defaults (0, and null for Missing01) until a file row fills
                // them.
                foreach (int value in timeList.Values)
                {
                    dt.Records.Add(new DuctLineWaterLvRecord()
                    {
                        OututTimeSecond = value,
                        DrainWardNumber = queryLine.DrainageWardNumber,
                        DrainWardNumber02 = queryLine.DrainageWardNumber,
                        DuctNumber = queryLine.DuctLineNumber
                    });
                }

                DuctRecords.Add(dt);
            }



            // コンバート処理
            openResult = ConvertFixedLengthData(readFilename, ref qhDataRecord);
            // On a read or parse failure, the tables built above stay in DuctRecords with only
            // their time, ward and duct numbers set.
            if (!openResult)
            {
                return false; // 変換処理エラー
            }
            


            // レコードデータを走査して管路線テーブルに登録
            var obj1 = from record in qhDataRecord
                       orderby record.DrainWardNumber, record.DuctNumber, record.OututTimeSecond
                       select record;

            // OrderBy is stable, so rows that share ward, duct and time keep their file order, and
            // in the loop below the later one in the file overwrites the earlier.
            List<DuctWaterLvFileHeaderDef> sortedtList = obj1.ToList();

            // DuctWaterLvFileHeaderDef を用いた LINQ to Objects
            foreach (DuctWaterLvFileHeaderDef item in sortedtList)
            {
                // Rows are filtered on timeList's keys, but the placeholders were built from its
                // values. A row is therefore stored only when its time appears both as a key and
                // as a value, for example when each key equals its value.
                if (timeList.ContainsKey(item.OututTimeSecond))
                {
                    int searchDrawnWard = item.DrainWardNumber;
                    int searchDuctLine = item.DuctNumber;

                    // Linear search for each row. If the duct line list holds the same ward/duct
                    // pair twice, only the first table is filled.
                    DuctLineWaterLvTable querySec = DuctRecords.FirstOrDefault(r => r.DrainWardNumber == searchDrawnWard && r.DuctNumber == searchDuctLine);
                    if (querySec != null)
                    {
                        // Matching is by exact integer seconds. A row whose time has no
                        // placeholder is skipped and never appended.
                        DuctLineWaterLvRecord queryRecord = querySec.Records.FirstOrDefault(r => r.OututTimeSecond == item.OututTimeSecond);
                        if (queryRecord != null)
                        {
                            // 見つかった場合
                            queryRecord.OututTimeSecond = item.OututTimeSecond;
                            queryRecord.DrainWardNumber = item.DrainWardNumber;
                            queryRecord.DrainWardNumber02 = item.DrainWardNumber02;
                            queryRecord.DuctNumber = item.DuctNumber;
                            queryRecord.DuctTypeNumber = item.DuctTypeNumber;
                            // Like the other text columns, a blank or malformed length
                            // becomes 0.
                            double ductLength;
                            queryRecord.DuctLength = (double.TryParse(item.DuctLength, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out ductLength) == true) ? ductLength : 0d;
                            queryRecord.UpperManHoleNumber = item.UpperManHoleNumber;
                            // Each column is parsed as float and stored in a double property, so
                            // stored values carry float precision. For example, "12.345" reads
                            // back as about 12.3450002670288.
                            float uppagerManHoleElevation;
                            // Level and flow columns are kept as text and parsed here, so a blank
                            // or malformed column becomes 0 instead of failing the whole file;
                            // parsing uses the invariant culture's number format.
                            queryRecord.UpperManHoleElevation = (float.TryParse(item.UpperManHoleElevation, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out uppagerManHoleElevation) == true) ? uppagerManHoleElevation : 0f;
                            float uppagerDuctBottomElevation;
                            queryRecord.UpperDuctBottomElevation = (float.TryParse(item.UpperDuctBottomElevation, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out uppagerDuctBottomElevation) == true) ? uppagerDuctBottomElevation : 0f;
                            float uppagerDuctPipeTopElevation;
                            queryRecord.UpperDuctPipeTopElevation = (float.TryParse(item.UpperDuctPipeTopElevation, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out uppagerDuctPipeTopElevation) == true) ? uppagerDuctPipeTopElevation : 0f;
                            float upperDuctDischarge;
                            // NumberStyles.Float permits the leading and trailing spaces of a
                            // padded fixed-width column, and AllowThousands makes "1,234.5" read
                            // as 1234.5.
                            queryRecord.UpperDuctDischarge = (float.TryParse(item.UpperDuctDischarge, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out upperDuctDischarge) == true) ? upperDuctDischarge : 0f;
                            float upperDuctDepth;
                            queryRecord.UpperDuctDepth = (float.TryParse(item.UpperDuctDepth, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out upperDuctDepth) == true) ? upperDuctDepth : 0f;
                            float upperDuctDepthPonding;
                            queryRecord.UpperDuctDepthPonding = (float.TryParse(item.UpperDuctDepthPonding, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out upperDuctDepthPonding) == true) ? upperDuctDepthPonding : 0f;
                            float upperDuctOverflow;
                            queryRecord.UpperDuctOverflow = (float.TryParse(item.UpperDuctOverflow, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out upperDuctOverflow) == true) ? upperDuctOverflow : 0f;
                            queryRecord.BottomManHoleNumber = item.BottomManHoleNumber;
                            float bottomManHoleElevation;
                            queryRecord.BottomManHoleElevation = (float.TryParse(item.BottomManHoleElevation, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out bottomManHoleElevation) == true) ? bottomManHoleElevation : 0f;
                            float bottomDuctBottomElevation;
                            queryRecord.BottomDuctBottomElevation = (float.TryParse(item.BottomDuctBottomElevation, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out bottomDuctBottomElevation) == true) ? bottomDuctBottomElevation : 0f;
                            float bottomDuctPipeTopElevation;
                            queryRecord.BottomDuctPipeTopElevation = (float.TryParse(item.BottomDuctPipeTopElevation, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out bottomDuctPipeTopElevation) == true) ? bottomDuctPipeTopElevation : 0f;
                            float bottomDuctDischarge;
                            queryRecord.BottomDuctDischarge = (float.TryParse(item.BottomDuctDischarge, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out bottomDuctDischarge) == true) ? bottomDuctDischarge : 0f;
                            float bottomDuctDepth;
                            queryRecord.BottomDuctDepth = (float.TryParse(item.BottomDuctDepth, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out bottomDuctDepth) == true) ? bottomDuctDepth : 0f;
                            float bottomDuctDepthPonding;
                            queryRecord.BottomDuctDepthPonding = (float.TryParse(item.BottomDuctDepthPonding, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out bottomDuctDepthPonding) == true) ? bottomDuctDepthPonding : 0f;
                            float bottomoDuctOverflow;
                            queryRecord.BottomoDuctOverflow = (float.TryParse(item.BottomoDuctOverflow, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out bottomoDuctOverflow) == true) ? bottomoDuctOverflow : 0f;
                            // Missing01 is copied as text without parsing, while Missing02 goes
                            // through the same float parse as the columns above.
                            queryRecord.Missing01 = item.Missing01;
                            float missing02;
                            queryRecord.Missing02 = (float.TryParse(item.Missing02, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out missing02) == true) ? missing02 : 0f;
                        }
                    }
                }
            }


            // Returns true even when no row matched, so success only means the file was read and
            // parsed.
            return true;
        }

        /// <summary>
        /// 管路線流量ファイルコンバート変換メソッド
        /// </summary>
        /// <param name="readFilename">管路線流量ファイル名</param>
        /// <param name="ductLineData">管路線データ配列</param>
        /// <returns>変換結果</returns>
        private bool ConvertFixedLengthData(string readFilename, ref DuctWaterLvFileHeaderDef[] ductLineData)
        {
            bool convertResult = true;


            #region テキストファイルの読み込み

            // テキストファイルのエンコード
            string[] readLines = new string[] { };
            // Only IOException (which covers a missing file or directory) and OutOfMemoryException
            // become false. Other exceptions from ReadAllLines, such as an access denial or an
            // invalid path argument, propagate to the caller.
            try
            {
                // Decoded with code page 932. The whole file is loaded into memory at once, and an
                // OutOfMemoryException from that is turned into false.
                readLines = File.ReadAllLines(readFilename, Encoding.GetEncoding(932));
            }
            catch (System.IO.IOException)
            {
                convertResult = false;
            }
            catch (OutOfMemoryException)
            {
                convertResult = false;
            }

            if (convertResult == false)
            {
                return false;
            }

            #endregion


            #region レコード変換処理

            // FileHelperEngine のインスタンスを作成して 変換パターンを登録していきます
            FileHelperEngine engine = new FileHelperEngine(typeof(DuctWaterLvFileHeaderDef));

            // ファイルを精査して変換処理
            StringBuilder sb = new StringBuilder();
            // Rebuilds the text without its first line, which is treated as a header. A file of
            // one line or less leaves an empty string to parse.
            int readLinesCount = readLines.Count();
            // Starts at 1 to skip the first line: for lines "H", "A", "B", only "A" and "B" reach
            // the parser, each followed by a newline.
            for (int i = 1; i < readLinesCount; i++) 
            {
                sb.Append(readLines[i] + Environment.NewLine);
            }

            try
            {
                // Any parse exception, for example an int column that is not numeric, fails the
                // whole file instead of skipping the bad line.
                ductLineData = engine.ReadString(sb.ToString()) as DuctWaterLvFileHeaderDef[];
            }
            catch (Exception)
            {
                convertResult = false;
            }

            if (convertResult == false)
            {
                return false;
            }

            #endregion


            // 変換処理の結果を返す
            return convertResult;
        }

        #endregion
    }

    #endregion


    #region 管渠水位表出力ファイル　レコードデータクラス・コレクタクラス

    /// <summary>
    /// 管路線情報レコードクラス
    /// </summary>
    [Serializable]
    public class DuctLineWaterLvRecord
    {
        /// <summary>
        /// A plain holder that DecodeDuctLineFile fills. The constructor does not call Init, so
        /// Missing01 starts null rather than empty.
        /// </summary>
        public DuctLineWaterLvRecord()
        {
        }
        ~DuctLineWaterLvRecord()
        {
        }

        /// <summary>
        /// Together with DrainWardNumber and DuctNumber, this is the key DecodeDuctLineFile uses to
        /// match a file row to this record.
        /// </summary>
        public int OututTimeSecond
        {
            get;
            set;
        }
        public int DrainWardNumber
        {
            get;
            set;
        }
        public int DuctNumber
        {
            get;
            set;
        }
        public int UpperManHoleNumber
        {
            get;
            set;
        }
        public int BottomManHoleNumber
        {
            get;
            set;
        }
        public double UpperManHoleElevation
        {
            get;
            set;
        }
        public double BottomManHoleElevation
        {
            get;
            set;
        }
        public double UpperDuctBottomElevation
        {
            get;
            set;
        }
        public double BottomDuctBottomElevation
        {
            get;
            set;
        }
        public double UpperDuctPipeTopElevation
        {
            get;
            set;
        }
        public double BottomDuctPipeTopElevation
        {
            get;
            set;
        }
        public double UpperDuctDischarge
        {
            get;
            set;
        }
        public double BottomDuctDischarge
        {
            get;
            set;
        }
        public double UpperDuctDepth
        {
            get;
            set;
        }
        public double BottomDuctDepth
        {
            get;
            set;
        }
        public double UpperDuctDepthPonding
        {
            get;
            set;
        }
        public double BottomDuctDepthPonding
        {
            get;
            set;
        }
        public double UpperDuctOverflow
        {
            get;
            set;
        }
        public double BottomoDuctOverflow
        {
            get;
            set;
        }
        public int DrainWardNumber02
        {
            get;
            set;
        }
        public double DuctLength
        {
            get;
            set;
        }
        public int DuctTypeNumber
        {
            get;
            set;
        }
        public String Missing01
        {
            get;
            set;
        }
        public double Missing02
        {
            get;
            set;
        }

        /// <summary>
        /// Adds UpperManHoleElevation and UpperDuctDepthPonding, then rounds to 3 decimals with
        /// halves away from zero. For example, 10.5 + 0.0625 = 10.5625 gives 10.563.
        /// </summary>
        public Double GraphUpperDepthPonding
        {
            get
            {
                return Math.Round(UpperManHoleElevation + UpperDuctDepthPonding, 3 ,MidpointRounding.AwayFromZero);
            }
            // The setter discards its value, so the property is always computed from its two
            // inputs.
            private set
            {
            }
        }
        /// <summary>
        /// Same rounding applied to the bottom manhole elevation and bottom ponding depth.
        /// </summary>
        public Double GraphBottomDepthPonding
        {
            get
            {
                return Math.Round(BottomManHoleElevation + BottomDuctDepthPonding, 3, MidpointRounding.AwayFromZero);
            }
            private set
            {
            }
        }
        /// <summary>
        /// Adds UpperDuctBottomElevation and UpperDuctDepth with the same rounding; 3.25 + 1.125
        /// gives 4.375 unchanged.
        /// </summary>
        public Double GraphUpperDepth
        {
            get
            {
                return Math.Round(UpperDuctBottomElevation + UpperDuctDepth, 3, MidpointRounding.AwayFromZero);
            }
            private set
            {
            }
        }
        /// <summary>
        /// Bottom counterpart of GraphUpperDepth, with the same rounding.
        /// </summary>
        public Double GraphBottomDepth
        {
            get
            {
                return Math.Round(BottomDuctBottomElevation + BottomDuctDepth, 3, MidpointRounding.AwayFromZero);
            }
            private set
            {
            }
        }


        // 初期化
        public void Init()
        {
            // Resets every stored property to 0 and Missing01 to an empty string; the Graph
            // properties follow because they are computed. A new stored property must be added
            // here as well.
            OututTimeSecond = 0;
            DrainWardNumber = 0;
            DuctNumber = 0;
            UpperManHoleNumber = 0;
            BottomManHoleNumber = 0;
            UpperManHoleElevation = 0;
            BottomManHoleElevation = 0;
            UpperDuctBottomElevation = 0;
            BottomDuctBottomElevation = 0;
            UpperDuctPipeTopElevation = 0;
            BottomDuctPipeTopElevation = 0;
            UpperDuctDischarge = 0;
            BottomDuctDischarge = 0;
            UpperDuctDepth = 0;
            BottomDuctDepth = 0;
            UpperDuctDepthPonding = 0;
            BottomDuctDepthPonding = 0;
            UpperDuctOverflow = 0;
            BottomoDuctOverflow = 0;
            DrainWardNumber02 = 0;
            DuctLength = 0;
            DuctTypeNumber = 0;
            Missing01 = "";
            Missing02 = 0;
        }
    }

    #endregion


    #region ファイルヘッダ定義:管路線情報

    /// <summary>
    ///  管路線情報管きょファイルレイアウト
    /// </summary>
    [FixedLengthRecord()]
    public class DuctWaterLvFileHeaderDef
    {
        /// <summary>
        /// Each line is 243 characters wide: five 8-wide int columns (40), fourteen 12-wide text
        /// columns (168), then widths 4, 12, 2, 5 and 12 (35). The int columns must parse for
        /// FileHelpers to accept a line. The level and flow columns stay text so the decode loop
        /// can turn a blank or bad value into 0 instead.
        /// </summary>
        [FieldFixedLength(8)]
        public int OututTimeSecond; //  1. 出力時刻
        [FieldFixedLength(8)]
        public int DrainWardNumber; //  2. 排水区番号
        [FieldFixedLength(8)]
        public int DuctNumber; //  3. 管路線番号
        [FieldFixedLength(8)]
        public int UpperManHoleNumber; //  4. 上流マンホール番号
        [FieldFixedLength(8)]
        public int BottomManHoleNumber; //  5. 下流マンホール番号
        /// <summary>
        /// Columns 6 to 19 start at character 40 and are 12 wide each, so column 19 ends at
        /// character 208.
        /// </summary>
        [FieldFixedLength(12)]
        public string UpperManHoleElevation; //  6. 上流マンホール地盤高
        [FieldFixedLength(12)]
        public string BottomManHoleElevation; //  7. 下流マンホール地盤高
        [FieldFixedLength(12)]
        public string UpperDuctBottomElevation; //  8. 上流管路線敷高
        [FieldFixedLength(12)]
        public string BottomDuctBottomElevation; //  9. 下流管路線敷高
        [FieldFixedLength(12)]
        public string UpperDuctPipeTopElevation; //  10. 上流管路線内径天端高
        [FieldFixedLength(12)]
        public string BottomDuctPipeTopElevation; //  11. 下流管路線内径天端高
        [FieldFixedLength(12)]
        public string UpperDuctDischarge; //  12. 上流流量
        [FieldFixedLength(12)]
        public string BottomDuctDischarge; //  13. 下流流量
        [FieldFixedLength(12)]
        public string UpperDuctDepth; //  14. 上流水深
        [FieldFixedLength(12)]
        public string BottomDuctDepth; //  15. 下流水深
        [FieldFixedLength(12)]
        public string UpperDuctDepthPonding; //  16 上流層高
        [FieldFixedLength(12)]
        public string BottomDuctDepthPonding; //  17. 下流層高
        [FieldFixedLength(12)]
        public string UpperDuctOverflow; //  18. 上流溢水
        [FieldFixedLength(12)]
        public string BottomoDuctOverflow; //  19. 下流溢水
        /// <summary>
        /// Starts at character 208 and is read independently of column 2. Its 4-wide value
        /// overwrites DrainWardNumber02 in the matched record.
        /// </summary>
        [FieldFixedLength(4)]
        public int DrainWardNumber02; //  20. 排水区番号
        [FieldFixedLength(12)]
        public string DuctLength; //  21. 管路線長
        /// <summary>
        /// A 2-wide int, so only values from -9 to 99 fit.
        /// </summary>
        [FieldFixedLength(2)]
        public int DuctTypeNumber; //  22. 管路線種別番号
        [FieldFixedLength(5)]
        public string Missing01; //  23.
        [FieldFixedLength(12)]
        public string Missing02; //  24.
    }

    #endregion
}
