/*
 * Keeps the table of embankment groups, looked up by mesh number, each group holding the records
 * for the mesh edges it covers, and writes the table to a fixed-width text file. UpdateRecord
 * toggles one edge: it removes an existing record, adds a record to an existing group, or creates
 * a new group. UpdateValidateOfIxravio can be called first to check that an added edge would not
 * push a mesh past IxravioMaxBankOnMesh. ObnodorRecordCount and WriteDataFile reach the mesh table
 * only through GetMeshDataTableDelegate and both skip groups whose mesh type is Empty, so the
 * count and the file header agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reactive.Linq;
using System.Windows.Forms;
using System.IO;
using System.Security;
using RenvoZa;
using RenvoZa.Forms;

namespace ObdeLin.Data
{
    [Serializable]
    public class EmbankmentTable
        : FileBase
    {
        /// <summary>
        /// Each member's value is the character width of one output column; WriteDataFile casts it
        /// to int to pad and cut the value. Two members share the value 5, which C# allows because
        /// only the numeric value is used.
        /// </summary>
        public enum FieldLength
        {
            盛土の本数 = 5,
            一本の盛土に沿ったメッシュ数 = 5,

            //盛土ファイルの盛土名称は２行記載で行う
            盛土名称 = 72,//36*2

            盛土の位置するメッシュ = 5,
            盛土位置 = 5,
            盛土高さ = 10,
            ボックスカルバート幅 = 10,
            ボックスカルバート高さ = 10,
        }

        /// <summary>
        /// Two header rows whose columns line up by index: the box culvert heading in row one
        /// stands over width and height in row two, which is why the fourth entry of row one and
        /// the first two of row two are empty.
        /// </summary>
        public static List<string> RowHeader1 = new List<string>() { "盛土位置", "盛土高さ" + Environment.NewLine + "(標高m)", "ボックスカルバート", "" };
        public static List<string> RowHeader2 = new List<string>() { "", "", "幅(m)", "高さ(m)" };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public EmbankmentTable()
        {
            Init();
        }

        /// <summary>
        /// レコード群
        /// </summary>
        /// <remarks></remarks>
        public List<EmbankmentGroup> EnbankmentGroupRecords { get; set; }


        #region*************MeshDataTable参照***********
        /// <summary>
        /// Delegates cannot be serialized, so this is null after load and must be set again before
        /// ObnodorRecordCount or WriteDataFile is used.
        /// </summary>
        [NonSerialized]
        private Func<MeshDataTable> _getMeshDataTableDelegate;
        /// <summary>
        /// MeshDataTableを取得するためのデリゲート
        /// </summary>
        /// <remarks>2013.07.03</remarks>
        public Func<MeshDataTable> GetMeshDataTableDelegate
        {
            get { return _getMeshDataTableDelegate; }
            set { _getMeshDataTableDelegate = value; }
        }

        /// <summary>
        /// NILIM本数
        /// </summary>
        /// <remarks></remarks>
        public int ObnodorRecordCount
        {
            get
            {
                // Counts groups whose mesh is not Empty, the same filter WriteDataFile applies, so
                // this equals the number written on the file's first line.
                int count = 0;
                MeshDataTable meshDt = GetMeshDataTableDelegate();

                foreach (EmbankmentGroup group in this.EnbankmentGroupRecords)
                {
                    int ObnodorMeshNumber;
                    MeshRecord MeshData;

                    ObnodorMeshNumber = group.MeshNumber;
                    // GetMeshRecord fills MeshData through the out parameter; only its MeshType is
                    // read here.
                    meshDt.GetMeshRecord(ObnodorMeshNumber, out MeshData);
                    if (MeshData.MeshType != MeshDataTable.MeshType.Empty)
                    {
                        count += 1;
                    }
                }
                return count;
            }
        }

        #endregion*************MeshDataTable参照***********


        public void InitTable(DateTime startDate, int periodHourValue, int interval)
        {
            // Passes the same start time, period and interval to each group so each rebuilds its
            // own outflow records; an empty list does nothing.
            this.EnbankmentGroupRecords.ForEach(delegate(EmbankmentGroup t)
            {
                t.InitOutFlowRecord(startDate, periodHourValue, interval);
            });
        }
        public void Init()
        {
            // Creates the list on the first call (from the constructor) and only empties it on
            // later calls, so a reference to the list held elsewhere stays the same object after a
            // reset.
            if (EnbankmentGroupRecords == null)
            {
                EnbankmentGroupRecords = new List<EmbankmentGroup>();
                return;
            }

            EnbankmentGroupRecords.Clear();
        }

        /// <summary>
        /// 盛土登録数（流出記録の除いた件数）
        /// </summary>
        /// <returns></returns>
        public int GetRegistEnbankCount()
        {
            // Sums MeshCount over all groups; if anything throws, for example when the list is
            // null, the method returns 0 rather than a partial sum.
            int n = 0;
            try
            {
                foreach (EmbankmentGroup record in this.EnbankmentGroupRecords)
                {
                    n = n + record.MeshCount;
                }
            }
            catch (Exception)
            {
                n = 0;
            }
            return n;
        }

        /// <summary>
        /// レコードの検索
        /// </summary>
        /// <param name="meshNumber"></param>
        /// <param name="resultRecrd"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool SearchGroup(int meshNumber, out EmbankmentGroup resultRecrd)
        {
            // Returns the first group with this mesh number; with no match resultRecrd is set to
            // null and false is returned, so the EmbankmentGroup created on this line is never
            // what the caller receives.
            resultRecrd = new EmbankmentGroup();
            bool IsDataFind;
            var result = from record in this.EnbankmentGroupRecords
                         where record.MeshNumber == meshNumber
                         select record;
            if (result.Any())
            {
                IsDataFind = true;
                resultRecrd = result.First();
            }
            else
            {
                resultRecrd = null;
                IsDataFind = false;
            }
            return IsDataFind;
        }

        /// <summary>
        /// 盛土グループの配列取得
        /// </summary>
        /// <param name="meshNumber"></param>
        /// <returns></returns>
        public EmbankmentGroup SearchGroup(int meshNumber)
        {
            // Same lookup as the out overload, but returns null directly when no group has the
            // mesh number.
            var result = from t in this.EnbankmentGroupRecords
                         where t.MeshNumber == meshNumber
                         select t;
            if (result.Any())
            {
                return result.First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 盛土の属する群データから、設置場所にあたるレコードを検索する
        /// </summary>
        /// <param name="enbankDirection">盛土が設置されているメッシュの壁方向</param>
        /// <param name="groupData">検索元グループ</param>
        /// <param name="resultRecrd">検索結果を渡すレコード</param>
        /// <returns></returns>
        public bool SearchRecord(MeshBase.MeshDirection enbankDirection, ref EmbankmentGroup groupData, out EmbankmentRecord resultRecrd)
        {
            // Looks only at groupData's own records and takes the first whose MeshPosition equals
            // the direction, returning null and false when none match; groupData must not be null.
            resultRecrd = new EmbankmentRecord();
            bool IsDataFind = false;
            var result = from @record in groupData.EmbankmentRecords
                         where @record.MeshPosition == enbankDirection
                         select @record;
            if (result.Count() > 0)
            {
                IsDataFind = true;
                resultRecrd = result.ToList()[0]; //唯一のレコードが返されます

            }
            else
            {
                resultRecrd = null;
                IsDataFind = false;
            }

            return IsDataFind;
        }



        /// <summary>
        /// 拡張モード時、1メッシュ上に盛土は2つまで
        /// </summary>
        public int IxravioMaxBankOnMesh
        { get { return 2; } }



        /// <summary>
        /// 盛土登録記録を更新し、メッシュ上の盛土件数超過をチェックする
        /// </summary>
        /// <param name="meshNumber"></param>
        /// <param name="direction"></param>
        /// <returns>盛土登録できるなら</returns>
        public bool UpdateValidateOfIxravio(int meshNumber, MeshBase.MeshDirection direction)
        {
            bool result;

            EmbankmentGroup groupData;
            // A mesh without a group yet can always take its first embankment.
            bool IsRecordFind = SearchGroup(meshNumber, out groupData);

            if (IsRecordFind)//既存レコードがあるか検索
            {
                EmbankmentRecord modiRecord;
                IsRecordFind = SearchRecord(direction, ref groupData, out modiRecord);
                if (IsRecordFind)
                {
                    result = true;
                }
                else //別の壁方向に新規登録試行の場合
                {
                    //この操作で件数超過か？
                    if ((groupData.EmbankmentRecords.Count + 1) > IxravioMaxBankOnMesh)
                    {
                        // Example: a group already holding two records, asked for a third
                        // direction, gives 2 + 1 > 2 and returns false; asking for a direction it
                        // already holds returns true, because that call would remove a record
                        // rather than add one.
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 盛土を削除/更新+新規登録、グループが無ければ生成する
        /// OverRideとは：新規登録時に既登録の場合は削除する処理を邪魔し
        ///               逆方向の消去(隣接レコードに対する消しゴム）と解釈し
        ///               操作全体は隣接レコードへの新規登録として扱う為の引数
        /// </summary>
        /// <param name="meshNumber">メッシュ番号</param>
        /// <param name="direction">メッシュ壁方向</param>
        /// <param name="baseMeshRecord">生成時に描画範囲計算の為に渡すメッシュレコード</param>
        /// <param name="removedEmbankGroup">処理の結果グループが解体されていればtrue、通常はfalse</param>
        /// <param name="forceOverRideAndNotRemove"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool UpdateRecord(
            int meshNumber, 
            MeshBase.MeshDirection direction, 
            ref MeshRecord baseMeshRecord,
            out bool removedEmbankGroup, 
            bool forceOverRideAndNotRemove = false)
        {
            // Set to true only when removing a group's last record also removes the group from the
            // table.
            removedEmbankGroup = false;
            
            EmbankmentGroup groupData;
            EmbankmentRecord modiRecord;
            // Three outcomes: an existing record at this edge is removed, a new edge on a known
            // mesh is added to its group, or an unknown mesh gets a new group.
            bool IsRecordFind = SearchGroup(meshNumber, out groupData);

            if (IsRecordFind)//既存レコードがあるか検索
            {
                IsRecordFind = SearchRecord(direction, ref groupData, out modiRecord);
                // An existing record at this edge means the call toggles it off; with
                // forceOverRideAndNotRemove the method returns false at once and leaves the group
                // unchanged.
                if (IsRecordFind)
                {
                    //逆方向のOverRideの場合、処理をしない
                    if (forceOverRideAndNotRemove)
                        return false;

                    //　更新前のペア削除等、既存データ群の整形：存在する場合削除
                    groupData.EmbankmentRecords.Remove(modiRecord);
                    //　　削除の　結果　群件数０件なら
                    if (groupData.EmbankmentRecords.Count == 0)
                    {
                        // When the removed record was the group's last, the group is dropped as
                        // well, so no empty group is counted or written.
                        EnbankmentGroupRecords.Remove(groupData);
                        removedEmbankGroup = true;
                    }
                }
                else
                {
                    //タグ生成して更新データ作成
                    modiRecord = new EmbankmentRecord();
                    // New edge on a known mesh: the record gets the direction and its
                    // extended-mode counterpart; GetDrawRect is called only when a new group is
                    // created.
                    modiRecord.MeshPosition = direction;
                    modiRecord.IxravioDirection = MeshBase.ConvertToIxravioDirection(direction);

                    //　　更新後の更新する　群データに追加
                    groupData.EmbankmentRecords.Add(modiRecord);
                }
            }
            else
            {
                //　　新規登録の場合：　盛土群データを一件登録するだけ
                groupData = new EmbankmentGroup();
                modiRecord = new EmbankmentRecord();

                //　　メッシュ番号登録。
                groupData.MeshNumber = meshNumber;
                // The name is numbered from the current group count plus one in five digits: with
                // 3 groups the new one is named 盛土00004.
                groupData.EmbankmentName = "盛土" + (EnbankmentGroupRecords.Count + 1).ToString("00000");
                //拡張モード　盛土高設定項目廃止のため盛土の標高をdefaultとして 2013.4.11
                groupData.IxravioBankHeight = 9999;
                //新規登録すべき盛土レコードを一件登録
                modiRecord.MeshPosition = direction;
                modiRecord.IxravioDirection = MeshBase.ConvertToIxravioDirection(direction);
                //新規作成群にレコードを登録
                groupData.EmbankmentRecords.Add(modiRecord);

                // Computes the group's drawing area from baseMeshRecord and the direction;
                // baseMeshRecord is read only on this branch.
                groupData.GetDrawRect(baseMeshRecord, direction, MeshBase.DrawType.盛土);

                EnbankmentGroupRecords.Add(groupData);
            }

            // True only when an existing record was found and removed; adding to a group, creating
            // a group, or an override that skipped removal all return false.
            return IsRecordFind;
        }

        /// <summary>
        /// 盛土ファイルの出力
        /// 
        /// </summary>
        /// <remarks></remarks>
        public override MethodResult WriteDataFile()
        {

            // This filtering runs before the try block, so a failure in the delegate or the mesh
            // lookup propagates to the caller instead of becoming a failed MethodResult.
            List<EmbankmentGroup> outputGroup = new List<EmbankmentGroup>();
            MeshDataTable meshDLG = this.GetMeshDataTableDelegate();
            foreach (EmbankmentGroup group in this.EnbankmentGroupRecords)
            {
                int ObnodorMeshNumber;
                MeshRecord MeshData;

                ObnodorMeshNumber = group.MeshNumber;
                meshDLG.GetMeshRecord(ObnodorMeshNumber, out MeshData);
                if (MeshData.MeshType != MeshDataTable.MeshType.Empty)
                {
                    outputGroup.Add(group);
                }
            
            }

            MethodResult retResult = new MethodResult();
            int fieldLength = 0;
            int embankmentCountAll = 0;
            int wriiteIndexGroupIds = 0;

            string resultValue = "";
            string valueFullSting = "";
            StringBuilder mainStrBld = new StringBuilder();
            StringBuilder subStrBld = new StringBuilder();

            try
            {
                fieldLength = (int)FieldLength.盛土の本数;

                embankmentCountAll = outputGroup.Count();

                // First line: the number of written groups right-aligned in a 5-character field,
                // so 12 becomes '   12'.
                subStrBld.Append(embankmentCountAll.ToString().PadLeft(fieldLength, ' '));
                subStrBld.Append(System.Environment.NewLine);
                mainStrBld.Append(subStrBld.ToString());
                subStrBld.Remove(0, subStrBld.Length);

                //インデックスは盛土数＝登録リスト数　（Obnodor2)だが、吐き出す時はNilimのメッシュ数にあわせる
                wriiteIndexGroupIds = this.EnbankmentGroupRecords.Count;
                foreach (EmbankmentGroup item in outputGroup)
                {
                    int ObnodorMeshNumber;
                    MeshRecord resulRecordg;
                    meshDLG.GetMeshRecord(item.MeshNumber, out resulRecordg);
                    // The records are written with the number from ObnodorMeshNumber at the mesh's
                    // real X/Y index, not with group.MeshNumber.
                    ObnodorMeshNumber = meshDLG.ObnodorMeshNumber[resulRecordg.MeshRealXIndex, resulRecordg.MeshRealYIndex];

                    // 盛土全体情報
                    EmbankmentGroup rec = item;
                    fieldLength = (int)FieldLength.一本の盛土に沿ったメッシュ数;
                    // Group line: MeshCount right-aligned in 5 characters, then the name
                    // left-aligned in 72, each passed to AnsiRightB or AnsiLeftB with the same
                    // width.
                    valueFullSting = rec.MeshCount.ToString().PadLeft(fieldLength, ' ');
                    resultValue = AnsiRightB(valueFullSting, fieldLength);
                    subStrBld.Append(resultValue);

                    fieldLength = (int)FieldLength.盛土名称;
                    valueFullSting = rec.EmbankmentName.PadRight(fieldLength, ' ');
                    resultValue = AnsiLeftB(valueFullSting, fieldLength);
                    subStrBld.Append(resultValue);

                    subStrBld.Append(System.Environment.NewLine);
                    mainStrBld.Append(subStrBld.ToString());
                    subStrBld.Remove(0, subStrBld.Length);

                    // 盛土記録
                    for (int recordIndex = 0; recordIndex < rec.MeshCount; recordIndex++)
                    {
                        // Loops MeshCount times and indexes EmbankmentRecords directly, so
                        // MeshCount must not exceed the number of records, or
                        // ArgumentOutOfRangeException is raised and reported as a failed result.
                        EmbankmentRecord record = rec.EmbankmentRecords[recordIndex];

                        fieldLength = (int)FieldLength.盛土の位置するメッシュ;
                        valueFullSting = ObnodorMeshNumber.ToString().PadLeft(fieldLength, ' ');
                        resultValue = AnsiRightB(valueFullSting, fieldLength);
                        subStrBld.Append(resultValue);

                        fieldLength = (int)FieldLength.盛土位置;
                        // The position is written as the enum's integer value.
                        valueFullSting = ((int)record.MeshPosition).ToString().PadLeft(fieldLength, ' ');
                        resultValue = AnsiRightB(valueFullSting, fieldLength);
                        subStrBld.Append(resultValue);

                        fieldLength = (int)FieldLength.盛土高さ;
                        // Heights and culvert sizes use one decimal place in 10-character fields:
                        // 12.34 becomes '      12.3'. The decimal separator follows the current
                        // culture.
                        valueFullSting = record.EnbankHeight.ToString("0.0").PadLeft(fieldLength, ' ');
                        resultValue = AnsiRightB(valueFullSting, fieldLength);
                        subStrBld.Append(resultValue);

                        fieldLength = (int)FieldLength.ボックスカルバート幅;
                        valueFullSting = record.BoxCalvertWidth.ToString("0.0").PadLeft(fieldLength, ' ');
                        resultValue = AnsiRightB(valueFullSting, fieldLength);
                        subStrBld.Append(resultValue);

                        fieldLength = (int)FieldLength.ボックスカルバート高さ;
                        valueFullSting = record.BoxCalvertHeight.ToString("0.0").PadLeft(fieldLength, ' ');
                        resultValue = AnsiRightB(valueFullSting, fieldLength);
                        subStrBld.Append(resultValue);

                        subStrBld.Append(System.Environment.NewLine);
                        mainStrBld.Append(subStrBld.ToString());
                        subStrBld.Remove(0, subStrBld.Length);
                    }
                }

                // Written in one call with code page 932 (Shift_JIS), replacing any existing file
                // at FilePath.
                File.WriteAllText(this.FilePath, mainStrBld.ToString(), System.Text.Encoding.GetEncoding(932));
                retResult.IsSuccess = true;
            }
            catch (IOException IOex)
            {
                // Only these four exception types become a failed MethodResult; any other
                // exception reaches the caller.
                retResult.IsSuccess = false;
                retResult.ExceptionObject = IOex;
                retResult.FailReason = MethodResult.FailResultEnum.IOException;
                retResult.Message = "";
                retResult.Message = "";
            }
            catch (ArgumentNullException ANex)
            {
                retResult.IsSuccess = false;
                retResult.ExceptionObject = ANex;
                retResult.FailReason = MethodResult.FailResultEnum.ArgumentNullException;
                retResult.Message = "";
            }
            catch (ArgumentOutOfRangeException AOOREx)
            {
                retResult.IsSuccess = false;
                retResult.ExceptionObject = AOOREx;
                retResult.FailReason = MethodResult.FailResultEnum.ArgumentOutOfRangeException;
                retResult.Message = "";
            }
            catch (SecurityException SEx)
            {
                retResult.IsSuccess = false;
                retResult.ExceptionObject = SEx;
                retResult.FailReason = MethodResult.FailResultEnum.SecurityException;
                retResult.Message = "セキュリティにより禁止されました。";
            }

            return retResult;
        }

        public override MethodResult WriteDataFile(string writeFileName)
        {
            // Stores the path in FilePath before writing, so later calls to the parameterless
            // overload write to the same file.
            this.FilePath = writeFileName;
            return WriteDataFile();
        }
    }
}
