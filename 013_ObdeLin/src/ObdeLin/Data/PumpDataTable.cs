/*
 * Holds the pump specification records and writes them out as a fixed-width text data file.
 * PumpDataTable owns a list of PumpDataRecord objects. Through a delegate that must be assigned
 * before counting or writing, it reads the current MeshDataTable and skips pumps whose mesh is of
 * type Empty. WriteDataFile writes the kept pumps' count, then two padded lines per pump, taking
 * the mesh number from the mesh grid and the outflow section number from a feature lookup on
 * frmMain.Instance; the caught IO, argument and security errors are reported in a MethodResult
 * rather than thrown. PumpDataRecord carries one pump's values plus Ixravio settings marked
 * OptionalField, with defaults set in Init and a deserialization hook that replaces a null section
 * ID.
 */
using SharpMap.Geometries;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using RenvoZa;
using SharpMap.Data;


namespace ObdeLin.Data
{

#region PumpDataTable
    /// <summary>
    /// <para>PumpDataTable.cs</para>
    /// <para>ポンプ諸元テーブルのデータ構造を定義するクラス</para>
    /// <para>Initメソッドで全ての変数を初期化できる</para>
    /// <para>PumpDataRecordListの要素にPumpDataRecordを追加して利用</para>
    /// </summary>
    [Serializable]
    public class PumpDataTable : FileBase
    {
        /// <summary>
        /// Running Init here means PumpDataRecords is an empty list, never null, as soon as an
        /// instance is constructed.
        /// </summary>
        public PumpDataTable()
        {
            Init();
        }
        
        /// <summary>
        /// ポンプレコード
        /// </summary>
        public List<PumpDataRecord> PumpDataRecords { get; set; }

        /// <summary>
        /// NonSerialized keeps the delegate out of the serialized form, so after deserialization it
        /// is null until a caller assigns it again.
        /// </summary>
        [NonSerialized]
        /// <summary>
        /// Main委譲デリゲートのインスタンス
        /// </summary>
        private Func<MeshDataTable> getMeshDataTableDelegate;

        /// <summary>
        /// メッシュデータテーブルを取得するデリゲートを取得or設定する
        /// </summary>
        public Func<MeshDataTable> GetMeshDataTableDelegate
        {
            get { return this.getMeshDataTableDelegate; }
            set { this.getMeshDataTableDelegate = value; }
        }
        
        /// <summary>
        /// Nilimの対象メッシュにあるポンプの数を取得する
        /// </summary>
        public int ObnodorRecordCount
        {
            get
            {
                // GetMeshDataTableDelegate must be set before this getter runs; each read calls it
                // once and then looks up the mesh of every pump, so the cost grows with the number
                // of records.
                int count = 0;
                MeshDataTable mesh = GetMeshDataTableDelegate();

                foreach (PumpDataRecord record in PumpDataRecords)
                {
                    MeshRecord meshRecord;
                    mesh.GetMeshRecord(record.PumpPositionMesh, out meshRecord);
                    // This is the same test WriteDataFile uses to filter, so against the same mesh
                    // table this count equals the number written on the file's first line.
                    if (meshRecord.MeshType != MeshDataTable.MeshType.Empty)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// ポンプレコードテーブルを初期化する
        /// </summary>
        public void Init()
        {

            // An existing list is cleared in place rather than replaced, so any other code holding
            // the same list instance also sees it emptied.
            if (PumpDataRecords == null)
            {
                PumpDataRecords = new List<PumpDataRecord>();
            }
            else
            {
                PumpDataRecords.Clear();
            }
        }

        /// <summary>
        /// 引数で指定したメッシュ番号でポンプデータレコードを取得する
        /// </summary>
        /// <param name="meshNumber">ポンプの存在するメッシュ番号</param>
        /// <param name="resultRecord">ポンプデータレコード</param>
        /// <returns>ポンプレコードが存在していたらtrue</returns>
        public bool GetPumpRecord(int meshNumber, out PumpDataRecord resultRecord)
        {
            resultRecord = new PumpDataRecord();
            // Only PumpPositionMesh is matched; if several pumps sit in the same mesh, the first
            // one in list order is returned.
            var searchRecord = PumpDataRecords.Where(record => record.PumpPositionMesh == meshNumber);
            
            if (searchRecord.Count() > 0)
            {
                resultRecord = searchRecord.ToList()[0];
                return true;
            }
            else
            {
                // When no pump matches, the out value ends as null and false is returned, so
                // callers must check the return value before using the record.
                resultRecord = null;

                return false;
            }
        }

        /// <summary>
        /// すべてのポンプに対し、強制的に排水河道断面番号を変更する
        /// </summary>
        /// <param name="newValue">新しい排水河道断面番号</param>
        public void ForceUpdateDrainageRiverSplitNumber(int newValue)
        {
            // Every record gets the same value, including pumps in Empty meshes that WriteDataFile
            // leaves out; on an empty list nothing changes.
            foreach (PumpDataRecord record in PumpDataRecords)
            {
                record.DrainageRiverSplitNumber = newValue;
            }
        }

        /// <summary>
        /// 全項目の長さを定義する列挙体
        /// </summary>
        public enum FieldLength
        {
            /// <summary>
            /// Character widths of the fixed-width fields: the first line of each pump holds type
            /// and name (5 + 72 = 77), the second holds mesh, section, area, height and ability (5
            /// + 5 + 10 + 10 + 10 = 40).
            /// </summary>
            ポンプ個数 = 5,
            ポンプタイプ = 5,
            ポンプ名称 = 72,
            ポンプ位置のメッシュ = 5,
            排水先河道断面番号 = 5,
            排水樋管断面積 = 10,
            排水樋管敷高 = 10,
            ポンプ能力 = 10
        }

        /// <summary>
        /// ポンプタイプを定義する列挙体
        /// </summary>
        public enum PumpType
        {
            /// <summary>
            /// These numbers are what WriteDataFile prints in the type field through
            /// Convert.ToInt32, e.g. ポンプ排水 is written as "    1".
            /// </summary>
            なし = 0,
            ポンプ排水 = 1,
            自然排水のみ_ポンプ排水無し = 2,
            メッシュ水位_高_自然排水_低_ポンプ排水 = 3
        }

        /// <summary>
        /// <para>ポンプ諸元テーブルの現在の値を「ポンプデータファイル」に書き込む</para>
        /// <para>戻り値で書き込みの成否と引数のオブジェクト等を返す</para>
        /// <para>ディレクトリが存在しないとIOExceptionで失敗する</para>
        /// <para>読み込んだファイルパスの位置にファイル出力する</para>
        /// </summary>
        public override MethodResult WriteDataFile()
        {
            List<PumpDataRecord> ValidPumpDataList = new List<PumpDataRecord>();
            // The mesh table is fetched once and used both for filtering and for the index lookup
            // inside the loop below.
            MeshDataTable mesh = this.GetMeshDataTableDelegate();

            // Pumps in Empty meshes stay in PumpDataRecords but are left out of the file and out
            // of the count written first.
            foreach (PumpDataRecord record in PumpDataRecords)
            {
                MeshRecord meshRecord;
                mesh.GetMeshRecord(record.PumpPositionMesh, out meshRecord);
                if (meshRecord.MeshType != MeshDataTable.MeshType.Empty)
                {
                    ValidPumpDataList.Add(record);
                }
            }


            MethodResult result = new MethodResult();

            string tempString = "";
            string printString = "";
            StringBuilder stb = new StringBuilder();
            StringBuilder stbPhase = new StringBuilder();
            
            try
            {
                //*** ポンプ数を文字列化して、stbに書き込む ***
                int fl = (int)FieldLength.ポンプ個数;
                // Example: 3 kept pumps give "3" padded left to 5 characters, "    3", followed by
                // a newline.
                stbPhase.Append(ValidPumpDataList.Count.ToString().PadLeft(fl, ' '));
                stbPhase.Append(Environment.NewLine);
                stb.Append(stbPhase.ToString());
                // stbPhase is emptied after each line is copied into stb, so it only ever holds
                // the line being built.
                stbPhase.Remove(0, stbPhase.Length);

                foreach (PumpDataRecord record in ValidPumpDataList)
                { 
                    MeshRecord meshRecord;
                    // The same mesh is looked up again here to get its real X/Y indices for the
                    // mesh number written below.
                    mesh.GetMeshRecord(record.PumpPositionMesh, out meshRecord);
                    // The written mesh number is taken from ObnodorMeshNumber at the cell's real
                    // X/Y indices, not from PumpPositionMesh itself.
                    int obnodorMeshNumber = mesh.ObnodorMeshNumber[meshRecord.MeshRealXIndex, meshRecord.MeshRealYIndex];
                    
                    //*** ポンプタイプを文字列化して、stbに書き込む ***
                    fl = (int)FieldLength.ポンプタイプ;
                    // The enum value is written right-aligned, e.g. メッシュ水位_高_自然排水_低_ポンプ排水 becomes
                    // "    3".
                    printString = Convert.ToInt32(record.PumpType).ToString().PadLeft(fl, ' ');
                    tempString = AnsiRightB(printString, fl);
                    stbPhase.Append(tempString);

                    //*** ポンプ名称を文字列化して、stbに書き込む ***
                    fl = (int)FieldLength.ポンプ名称;
                    // The name is left-aligned and padded with spaces on the right to the
                    // 72-character width.
                    printString = record.PumpName.ToString().PadRight(fl, ' ');
                    tempString = AnsiLeftB(printString, fl);
                    stbPhase.Append(tempString);
                    
                    stbPhase.Append(Environment.NewLine);
                    stb.Append(stbPhase.ToString());
                    stbPhase.Remove(0, stbPhase.Length);

                    //*** ポンプ位置のメッシュを文字列化して、stbに書き込む ***
                    fl = (int)FieldLength.ポンプ位置のメッシュ;
                    printString = obnodorMeshNumber.ToString().PadLeft(fl, ' ');
                    tempString = AnsiLeftB(printString, fl);
                    stbPhase.Append(tempString);

                    //*** 排水河道断面番号を文字列化して、stbに書き込む ***
                    fl = (int)FieldLength.排水先河道断面番号;
                    string val;
                    // "1" is written when no outflow section is set or when the project's analysis
                    // class is 内水, without looking anything up.
                    if (record.OutflowRiverSectionID.IsEmpty ||
                        frmMain.Instance.EditManager.ProjectStat.AnalyzeClass == ProjectStatTable.AnalyzeClassSet.内水)
                    {
                        val = "1";
                    }
                    else
                    {
                        // The section is looked up by its ID; if no row is found, the value also
                        // falls back to "1".
                        var fd = frmMain.Instance.SearchFeatureRow<RiverSection>(record.OutflowRiverSectionID);
                        if (fd == null)
                        {
                            val = "1";
                        }
                        else
                        {
                            // The written number comes from N2RiverSecId of the RiverSection
                            // stored in the row's "DataValue" column, not from
                            // DrainageRiverSplitNumber.
                            val = ((RiverSection)fd["DataValue"]).N2RiverSecId.ToString();
                        }
                    }

                    printString = val.PadLeft(fl, ' ');
                    tempString = AnsiLeftB(printString, fl);
                    stbPhase.Append(tempString);

                    //*** 排水樋管断面積を文字列化して、stbに書き込む ***
                    fl = (int)FieldLength.排水樋管断面積;
                    // Three decimals, then right-aligned to 10 characters, e.g. 1.5 becomes
                    // "1.500" and then "     1.500"; height and ability below use the same format.
                    printString = record.DrainageSluicePipeArea.ToString("0.000").PadLeft(fl, ' ');
                    tempString = AnsiLeftB(printString, fl);
                    stbPhase.Append(tempString);

                    //*** 排水樋管敷高を文字列化して、stbに書き込む ***
                    fl = (int)FieldLength.排水樋管敷高;
                    printString = record.DrainageSluicePipeHeight.ToString("0.000").PadLeft(fl, ' ');
                    tempString = AnsiLeftB(printString, fl);
                    stbPhase.Append(tempString);

                    //*** ポンプ能力を文字列化して、stbに書き込む ***
                    fl = (int)FieldLength.ポンプ能力;
                    printString = record.PumpAbility.ToString("0.000").PadLeft(fl, ' ');
                    tempString = AnsiLeftB(printString, fl);
                    stbPhase.Append(tempString);

                    stbPhase.Append(Environment.NewLine);
                    stb.Append(stbPhase.ToString());
                    stbPhase.Remove(0, stbPhase.Length);

                }//end of foreach


                //*** ファイル出力 ***
                System.IO.File.WriteAllText(this.FilePath, stb.ToString(), Encoding.GetEncoding(932));

                // Reached only after WriteAllText has returned; it writes the text in code page
                // 932 (Shift_JIS) and overwrites any existing file at FilePath.
                result.IsSuccess = true;

            }

            catch (System.IO.IOException e)
            {
                // Each catch records the exception and its kind in the result instead of
                // rethrowing; exception types not caught here reach the caller.
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.IOException;
                result.Message = Constant.Message.MSG_054;
                result.Message = Constant.Message.MSG_055;
            }
            catch (System.ArgumentNullException e)
            {
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.ArgumentNullException;
                result.Message = Constant.Message.MSG_057;
            }
            catch (System.ArgumentOutOfRangeException e)
            {
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.ArgumentOutOfRangeException;
                result.Message = Constant.Message.MSG_058;
            }
            catch (System.Security.SecurityException e)
            {
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.SecurityException;
                result.Message = "セキュリティにより禁止されました。";
            }

            // On a caught exception, whatever was already built in stb is discarded and IsSuccess
            // stays false.
            return result;

        }

        /// <summary>
        /// ポンプ諸元テーブルの現在の値を引数で指定したファイルに書き込む
        /// 戻り値で書き込みの成否と引数のオブジェクト等を返す
        /// </summary>
        /// <param name="writeFileName">書き込むファイル名</param>
        public override MethodResult WriteDataFile(string writeFileName)
        {
            // FilePath keeps the new name even if the write fails, so later calls to the
            // parameterless overload write to this path.
            this.FilePath = writeFileName;

            return WriteDataFile();
        }


    }// end of class PumpDataTable : FileBase

#endregion

#region PumpDataRecord
    /// <summary>
    /// <para>PumpDataRecord.cs</para>
    /// <para>ポンプ諸元テーブルのデータ構造を定義するクラス</para>
    /// <para>Initメソッドで全ての変数を初期化できる</para>
    /// </summary>
    [Serializable]
    public class PumpDataRecord : RecordBase
    {
        /// <summary>
        /// Formatter-based deserialization does not run this constructor, so deserialized records
        /// take their values from the stream rather than from Init.
        /// </summary>
        public PumpDataRecord()
        {
            Init();
        }
 
        /// <summary>
        /// ポンプタイプ設定のプロパティ
        /// </summary>
        public PumpDataTable.PumpType PumpType { get; set; }

        /// <summary>
        /// ポンプ名称のプロパティ
        /// </summary>
        public string PumpName { get; set; }

        /// <summary>
        /// ポンプ位置メッシュ設定のプロパティ
        /// </summary>
        public int PumpPositionMesh { get; set; }

        /// <summary>
        /// 排水先河道断面番号設定のプロパティ
        /// </summary>
        public int DrainageRiverSplitNumber { get; set; }
        
        /// <summary>
        /// 排水先河道断面
        /// </summary>
        public RiverSection OutflowRiverSection { get; set; }

        /// <summary>
        /// 排水先河道断面
        /// </summary>
        public ObjectId<RiverSection> OutflowRiverSectionID { get; set; }
        
        /// <summary>
        /// 排水樋管断面積設定のプロパティ
        /// </summary>
        public double DrainageSluicePipeArea { get; set; }

        /// <summary>
        /// 排水樋管敷高設定のプロパティ
        /// </summary>
        public double DrainageSluicePipeHeight { get; set; }

        /// <summary>
        /// ポンプ能力設定のプロパティ
        /// </summary>
        public double PumpAbility { get; set; }

        /// <summary>
        /// ポンプ設置メッシュの中心座標
        /// </summary>
        public Point MeshCenterPosition { get; set; }

        /// <summary>
        /// OptionalField lets streams without this field still deserialize; the field then holds
        /// its type default (null here), not the empty string Init assigns.
        /// </summary>
        [OptionalField]
        private string _ixravioPumpBaseName;
        /// <summary>
        /// 予測計算ポンプ基本設定名
        /// </summary>
        public string IxravioPumpBaseName
        {
            get { return _ixravioPumpBaseName; }
            set { _ixravioPumpBaseName = value; }
        }

        /// <summary>
        /// 予測計算受益調整池面積（不使用）
        /// </summary>
        [OptionalField]
        [Obsolete("廃止したので使用禁止！", true)]
        private double _ixravioRecvTankArea;

        /// <summary>
        /// If the stream lacks this field, it deserializes as 0.0, which matches the Init default.
        /// </summary>
        [OptionalField]
        private double _ixravioRecvTankVolume;
        /// <summary>
        /// 予測計算受益調整池容積
        /// </summary>
        public double IxravioRecvTankVolume
        {
            get { return _ixravioRecvTankVolume; }
            set { _ixravioRecvTankVolume = value; }
        }

        [OptionalField]
        private double _ixravioDrainAbility;
        /// <summary>
        /// 予測計算排水ポンプ能力
        /// </summary>
        public double IxravioDrainAbility
        {
            get { return _ixravioDrainAbility; }
            set { _ixravioDrainAbility = value; }
        }

        /// <summary>
        /// If the stream lacks this field, it holds the enum's default value rather than the
        /// Drainage value Init sets.
        /// </summary>
        [OptionalField]
        private Class.Ixravio.IxravioPumpDrainage _ixravioPumpDrainage;
        /// <summary>
        /// 予測計算排水区分
        /// </summary>
        public Class.Ixravio.IxravioPumpDrainage IxravioPumpDrainageSetting
        {
            get { return _ixravioPumpDrainage; }
            set { _ixravioPumpDrainage = value; }
        }

        /// <summary>
        /// If the stream lacks this field, the list stays null instead of the empty list Init
        /// creates, so readers should allow for null.
        /// </summary>
        [OptionalField]
        private List<Class.Ixravio.IxravioPumpBaseState> _ixravioPumpOpeStatus;
        /// <summary>
        /// 予測計算ポンプ運用状態
        /// </summary>
        public List<Class.Ixravio.IxravioPumpBaseState> IxravioPumpOpeStatus
        {
            get { return _ixravioPumpOpeStatus; }
            set { _ixravioPumpOpeStatus = value; }
        }

        /// <summary>
        /// If the stream lacks this field, it deserializes as 0, not the -1 that Init assigns.
        /// </summary>
        [OptionalField]
        private int _ixravioDrainMeshNo;
        /// <summary>
        /// 予測計算ポンプ流出先メッシュNo
        /// </summary>
        public int IxravioDrainMeshNo
        {
            get { return _ixravioDrainMeshNo; }
            set { _ixravioDrainMeshNo = value; }
        }

        /// <summary>
        /// ポンプデータテーブルを初期化する
        /// </summary>
        public void Init()
        {
            // Init resets every settable value, so calling it on a used record returns it to the
            // same state as a newly constructed one.
            this.PumpType = Data.PumpDataTable.PumpType.なし;
            this.PumpName = "";
            this.PumpPositionMesh = 0;
            this.DrainageRiverSplitNumber = 0;
            this.DrainageSluicePipeArea = 0.0;
            this.DrainageSluicePipeHeight = 0.0;
            this.PumpAbility = 0.0;
            // Each call creates a new Point, so records never share one coordinate instance.
            this.MeshCenterPosition = new Point(0.0, 0.0);
            this.OutflowRiverSectionID = ObjectId<RiverSection>.Empty;
            _ixravioPumpBaseName = "";
            _ixravioRecvTankVolume = 0.0;
            _ixravioDrainAbility = 0.0;
            _ixravioPumpDrainage = Class.Ixravio.IxravioPumpDrainage.Drainage;
            // A new list is created per record, so operation states added to one pump never appear
            // on another.
            _ixravioPumpOpeStatus = new List<Class.Ixravio.IxravioPumpBaseState>();
            _ixravioDrainMeshNo = -1;
            
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext sc)
        {
            // A null ID can come from a stream that has no value for it; replacing it with Empty
            // lets WriteDataFile call IsEmpty and fall back to writing "1".
            if (OutflowRiverSectionID == null)
            {
                OutflowRiverSectionID = ObjectId<RiverSection>.Empty;
            }
        }


    }// end of class PumpDataRecord
    #endregion
}
