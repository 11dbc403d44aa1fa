/*
 * Keeps the dummy meshes attached to sides of meshes and writes them to a fixed-width text file.
 * Each DummyMeshRecord pairs a mesh number with a side. UpdateRecord removes a matching record
 * when one exists and otherwise adds one. WriteDataFile and ObnodorRecordCount both look up each
 * record's mesh through GetMeshDataTableDelegate and skip records whose mesh is Empty, so that
 * delegate must be set before either is used. Field widths come from FieldLength, and text is
 * encoded with code page 932.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ObdeLin.Data
{
    /// <summary>
    /// ダミーメッシュファイルのデータ構造
    /// </summary>
    [Serializable]
    public class DummyMeshTable : FileBase
    {
        #region 列挙体
        /// <summary>
        /// Byte width of each output field. All three members are 5, so a data line is ten bytes
        /// before the line break.
        /// </summary>
        public enum FieldLength
        {
            /// <summary>メッシュ個数</summary>
            メッシュ個数 = 5,
            /// <summary>接続メッシュ番号</summary>
            接続メッシュ番号 = 5,
            /// <summary>接続メッシュ位置</summary>
            接続メッシュ位置 = 5,
        }
        #endregion

        #region 静的メンバ

        /// <summary>
        /// 列見出し１
        /// </summary>
        static public List<string> RowHeader1 = new List<string>()
        {
            // 接続メッシュ番号
            "接続メッシュ番号",
            // 接続メッシュ位置
            "接続位置"
        };

        /// <summary>
        /// 北側	1: North
        /// </summary>
        static public readonly string[] MeshDirectionsName = new string[]{
            "北側",
            "東側",
            "南側",
            "西側"
        };

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DummyMeshTable()
            : base()
        {
            // Init creates the record list, so DummyMeshRecords is not null after construction.
            Init();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DummyMeshTable()
        {
        }
        #endregion

        #region フィールド
        /// <summary>
        /// 親となるメッシュ
        /// </summary>
        MeshRecord parentMeshRecord;

        #endregion

        #region プロパティ
        /// <summary>
        /// ダミーメッシュレコードリスト
        /// </summary>
        public List<DummyMeshRecord> DummyMeshRecords
        {
            get;
            set;
        }

        /// <summary>
        /// お邪魔かもしれないメッソソッドへの参照
        /// </summary>
        [NonSerialized]
        Func<MeshDataTable> getMeshDataTableDelegate;

        /// <summary>
        /// お邪魔かもしれないメッソソッドへの参照
        /// </summary>
        public Func<MeshDataTable> GetMeshDataTableDelegate
        {
            // The backing field is NonSerialized, so after deserialization it is null and must be
            // set again before ObnodorRecordCount or WriteDataFile runs.
            get { return getMeshDataTableDelegate; }
            set { getMeshDataTableDelegate = value; }
        }

        /// <summary>
        /// ナニムファイルに出力されるインスタンス数を返す
        /// </summary>
        public int ObnodorRecordCount
        {
            get {
                // Counts the records that WriteDataFile would write, using the same Empty filter.
                // For three records with one on an Empty mesh, the result is 2.
                int count = 0;
                var meshData = GetMeshDataTableDelegate.Invoke();

                foreach (var record in this.DummyMeshRecords)
                {
                    MeshRecord meshFound;
                    meshData.GetMeshRecord(record.MeshNumber, out meshFound);
                    if (meshFound.MeshType != MeshDataTable.MeshType.Empty)
                    {
                        count++;
                    }
                }
                return count;
            }
        }
        #endregion

        #region メソッド

        #region 初期化関連
        /// <summary>
        /// ダミーメッシュ要素の初期化
        /// </summary>
        public void Init()
        {
            // An existing list is cleared in place rather than replaced.
            if (this.DummyMeshRecords == null)
            {
                this.DummyMeshRecords = new List<DummyMeshRecord>();
            }
            else
            {
                this.DummyMeshRecords.Clear();
            }
            // parentMeshRecord gets a fresh MeshRecord here. Otherwise it changes only when
            // UpdateRecord adds a record.
            this.parentMeshRecord = new MeshRecord();

        }
        #endregion

        #region Record材操作関連


        /// <summary>
        /// ダミーメッシュ要素の要素検索メソッド
        /// </summary>
        /// <param name="meshNumber">検索対象要素のメッシュ番号</param>
        /// <param name="direction">検索対象要素のメッシュ方向</param>
        /// <param name="resultRecrd">検索結果</param>
        /// <returns>検索結果有無</returns>
        public bool SearchRecord(int meshNumber, MeshBase.MeshDirection direction, out DummyMeshRecord resultRecrd)
        {
            // This placeholder is replaced by the match or by null, so callers always get null
            // when false is returned.
            resultRecrd = new DummyMeshRecord();
            bool result = false;
            var findResult = this.DummyMeshRecords.Where(record =>
                                            (record.MeshNumber == meshNumber)
                                            && record.MeshPosition == direction);
            // When several records share the same number and side, the first one in list order is
            // returned.
            if (findResult.Count() > 0)
            {
                result = true;
                resultRecrd = findResult.ToList()[0];
            }
            else
            {
                resultRecrd = null;
                result = false;
            }
            return result;
        }


        /// <summary>
        /// ダミーメッシュ要素の要素検索メソッド
        /// </summary>
        /// <param name="meshNumber">検索対象要素のメッシュ番号</param>
        /// <param name="direction">検索対象要素のメッシュ方向</param>
        /// <param name="baseMeshRecord"></param>
        /// <returns>検索結果有無</returns>
        public bool UpdateRecord(int meshNumber, MeshBase.MeshDirection direction, ref MeshRecord baseMeshRecord)
        {
            // Returns true when a record existed and was removed, and false when a new one was
            // added. Calling twice with the same arguments leaves the same set of records,
            // although the re-added one moves to the end of the list.
            bool result = false;
            DummyMeshRecord resultRecrd;

            result = SearchRecord(meshNumber, direction, out resultRecrd);

            if (result)
            {
                this.DummyMeshRecords.Remove(resultRecrd);

            }
            else
            {

                // The base mesh is kept only on the adding path; removing a record leaves
                // parentMeshRecord as it was.
                this.parentMeshRecord = baseMeshRecord;

                // 該当レコードが無ければ、ダミーメッシュ要素を新規作成して挿入
                resultRecrd = new DummyMeshRecord();
                resultRecrd.MeshNumber = meshNumber;
                resultRecrd.MeshPosition = direction;
                // The new record takes its draw data from baseMeshRecord and the chosen side
                // before it is appended.
                resultRecrd.GetDrawRect(baseMeshRecord, direction,MeshBase.DrawType.河川);
                this.DummyMeshRecords.Add(resultRecrd);

            }

            return result;
        }

        #endregion

        #region 出力関連メソッド

        /// <summary>
        /// ダミーメッシュ要素情報のテキストファイル化
        /// </summary>
        /// <returns></returns>
        public override MethodResult WriteDataFile()
        {

            // 不自然なダミーメッシュ要素を除外
            var resultList = new List<DummyMeshRecord>();
            // Filtering happens first so that the count on the header line matches the number of
            // data lines that follow.
            var meshData = GetMeshDataTableDelegate.Invoke();
            foreach (var record in this.DummyMeshRecords)
            {
                MeshRecord meshFound;
                meshData.GetMeshRecord(record.MeshNumber, out meshFound);
                if (meshFound.MeshType != MeshDataTable.MeshType.Empty)
                {
                    resultList.Add(record);
                }
            }


            // 出力
            //--------------------------------------------------------
            // 1行目
            //--------------------------------------------------------
            // ヘッダ行１行目：ダミーメッシュ数
            // ヘッダ行２行目以降：ベースメッシュ番号，接続メッシュ番号，接続メッシュ位置
            //--------------------------------------------------------

            MethodResult result = new MethodResult();

            //データ件数
            int DataLength = 0;

            //バイトカウント用文字列格納変数
            string stringCount = "";

            //一時格納用文字列変数
            string tempString = "";

            // 出力文字列格納用バッファ文字列
            StringBuilder textData = new StringBuilder();

            // 一行文字列バッファ
            StringBuilder textLine = new StringBuilder();

            try
            {
                // メッシュ数
                DataLength = (int)DummyMeshTable.FieldLength.メッシュ個数;
                // The count is right-aligned in 5 bytes: 12 records give "   12". AnsiRightB keeps
                // only the last 5 bytes, so a longer number keeps just its trailing digits.
                tempString = resultList.Count.ToString().PadLeft(DataLength, ' ');
                stringCount = AnsiRightB(tempString, DataLength);
                textLine.Append(stringCount);
                textLine.Append(Environment.NewLine);
                textData.Append(textLine.ToString());

                // 使い終わったらクリア
                textLine.Remove(0, textLine.Length);


                foreach (var record in resultList)
                {

                    // 要素個数
                    MeshRecord meshFound;
                    meshData.GetMeshRecord(record.MeshNumber, out meshFound);
                    // The file uses the Obnodor mesh number looked up by grid index, not the
                    // editor's own MeshNumber.
                    var convertedMeshNumber = meshData.ObnodorMeshNumber[meshFound.MeshRealXIndex, meshFound.MeshRealYIndex];
                    // Each data line is the converted mesh number followed by the side code, each
                    // right-aligned in 5 bytes. For example, mesh 37 with side code 2 gives "   37
                    // 2".
                    DataLength = (int)DummyMeshTable.FieldLength.接続メッシュ番号;
                    tempString = convertedMeshNumber.ToString().PadLeft(DataLength, ' ');
                    stringCount = AnsiRightB(tempString, DataLength);
                    textLine.Append(stringCount);

                    // 接続メッシュ位置
                    DataLength = (int)DummyMeshTable.FieldLength.接続メッシュ位置;
                    // Maps the editor's direction to the file's position code. なし and any unlisted
                    // value both get the なし code.
                    switch (record.MeshPosition)
                    {
                        case MeshBase.MeshDirection.北側:
                            tempString = ((int)MeshDataTable.ConnectingFileMeshPosition.北側).ToString();
                            break;
                        case MeshBase.MeshDirection.東側:
                            tempString = ((int)MeshDataTable.ConnectingFileMeshPosition.東側).ToString();
                            break;
                        case MeshBase.MeshDirection.南側:
                            tempString = ((int)MeshDataTable.ConnectingFileMeshPosition.南側).ToString();
                            break;
                        case MeshBase.MeshDirection.西側:
                            tempString = ((int)MeshDataTable.ConnectingFileMeshPosition.西側).ToString();
                            break;
                        case MeshBase.MeshDirection.なし:
                        default:
                            tempString = ((int)MeshDataTable.ConnectingFileMeshPosition.なし).ToString();
                            break;
                    }
                    tempString = tempString.PadLeft(DataLength, ' ');
                    stringCount = AnsiRightB(tempString, DataLength);
                    textLine.Append(stringCount);

                    // 書込み改行
                    textLine.Append(Environment.NewLine);
                    textData.Append(textLine.ToString());

                    // 使い終わったらクリア
                    textLine.Remove(0, textLine.Length);


                }
                // The whole text is built in memory and written in one call, so a failure while
                // building it leaves the file untouched.
                File.WriteAllText(this.FilePath, textData.ToString(), Encoding.GetEncoding(932));
                result.IsSuccess = true;
            }
            catch (IOException e)
            {
                // Only these four exception types become a failed MethodResult; any other
                // exception propagates to the caller.
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.IOException;
                result.Message = "";
                result.Message = "";
            }
            catch (ArgumentNullException e)
            {
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.ArgumentNullException;
                result.Message = "";
            }
            catch (ArgumentOutOfRangeException e)
            {
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.ArgumentOutOfRangeException;
                result.Message = "";
            }
            catch (System.Security.SecurityException e)
            {
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.SecurityException;
                result.Message = "セキュリティにより禁止されました。";
            }

            // 指定したファイルパスへ出力
            return result;
        }

        public override MethodResult WriteDataFile(string writeFileName)
        {
            // FilePath is changed permanently before writing, so later parameterless calls write
            // to the same file.
            this.FilePath = writeFileName;
            return this.WriteDataFile();
        }

        #endregion
        #endregion
    }
    /// <summary>
    /// A dummy mesh identified by the mesh it attaches to and the side it sits on. A new record has
    /// mesh number 0 and side なし.
    /// </summary>
    [Serializable]
    public class DummyMeshRecord : MeshBase
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DummyMeshRecord()
            : base()
        {
            this.Init();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ConnectMeshNumber"></param>
        public DummyMeshRecord(int ConnectMeshNumber)
            : base()
        {
            this.Init();
            this.MeshNumber = ConnectMeshNumber;
        }
        public DummyMeshRecord(int connectMeshNumber, MeshDirection meshPos)
            : base()
        {
            this.Init();
            this.MeshNumber = connectMeshNumber;
            this.MeshPosition = meshPos;
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 接続したメッシュ番号
        /// </summary>
        public int MeshNumber
        {
            get;
            set;
        }
        /// <summary>
        /// ダミーメッシュとして使われるメッシュの位置
        /// </summary>
        public MeshDirection MeshPosition
        {
            get;
            set;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 要素を初期化
        /// </summary>
        public new void Init()
        {
            // Because of new, this hides MeshBase.Init. A call through a MeshBase reference runs
            // only the base reset and leaves MeshNumber and MeshPosition unchanged.
            base.Init();
            this.MeshNumber = 0;
            this.MeshPosition = MeshDirection.なし;
        }
        #endregion
    }
}
