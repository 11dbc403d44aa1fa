/*
 * Writes a list of dike break records to a text file as fixed-width text encoded with code page
 * 932 (Shift_JIS). The file starts with the record count right-aligned in 10 characters, followed
 * by one line per record whose fields are padded to the widths in FieldLength and written in a
 * fixed order. Each line is built in a reusable StringBuilder and then copied into a second
 * builder that accumulates the whole file, and the result is written in one call. For the
 * exception types the method catches, a failure is returned in a MethodResult rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ObdeLin.Data
{
    /// <summary>
    /// 破堤点条件ファイルデータ
    /// xxxxx_xxx.brk
    /// </summary>
    [Serializable]
    public class BreakDikeTable : FileBase
    {
        public BreakDikeTable()
        {
            // Running init here makes BreakDikeRecords non-null once construction finishes, which
            // WriteDataFile depends on.
            init();
        }

        ~BreakDikeTable()
        {
            // The reference is dropped from the finalizer; the list and the records it holds stay
            // intact for any other code that still references them.
            if (BreakDikeRecords != null)
            {
                BreakDikeRecords = null;
            }
        }

        //---------------------
        // プロパティ
        //---------------------

        /// <summary>
        /// 地点ごとのレコード情報リスト
        /// </summary>
        public List<BreakDikeRecord> BreakDikeRecords
        {
            get;
            set;
        }



        /// <summary>
        /// Converts a double to text no longer than fieldLen when it can. It first tries the
        /// default ToString; if that is too long, it retries with general format at precision
        /// fieldLen, then fieldLen-1, and so on, stopping at the first result that fits. Example
        /// with fieldLen 10: 1234.56789012345 gives 16 characters by default, and "G10" yields
        /// "1234.56789", which is 10 characters, so the loop ends there. If no precision fits, the
        /// loop stops after precision 1 and returns that longer text.
        /// </summary>
        private static string FitDouble(double value, int fieldLen)
        {
            string text = value.ToString();
            for (int precision = fieldLen; text.Length > fieldLen && precision > 0; precision--)
            {
                text = value.ToString("G" + precision);
            }
            return text;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void init()
        {
            // An existing list is emptied in place instead of replaced, so references to it held
            // elsewhere see the records removed.
            if (BreakDikeRecords == null)
            {
                BreakDikeRecords = new List<BreakDikeRecord>();
            }
            else
            {
                BreakDikeRecords.Clear();
            }
            // IsDummyFile, which this class inherits, is cleared as part of the reset.
            IsDummyFile = false;
        }


        /// <summary>
        /// データファイル出力
        /// </summary>
        public override MethodResult WriteDataFile()
        {
            MethodResult result = new MethodResult();

            //フィールド幅
            int fieldLen = 0;

            // The count is read before the try block, so a null BreakDikeRecords throws out of the
            // method instead of becoming a failed result; the constructor and init keep the list
            // non-null.
            int RecordNum = BreakDikeRecords.Count;

            string tempstr = "";

            string tempputstr = "";
            System.Text.StringBuilder allBuilder = new System.Text.StringBuilder();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            try
            {
                //------破堤地点情報レコード----------------
                //  ※必須

                //一行目　破堤地点数
                fieldLen = (int)FieldLength.破堤地点数;
                // The header line holds only the count; for example, 3 records become nine spaces
                // followed by "3".
                builder.Append(RecordNum.ToString().PadLeft(fieldLen, ' '));
                builder.Append(System.Environment.NewLine);
                allBuilder.Append(builder.ToString());
                // Clearing builder after each copy lets one instance serve every line; without it,
                // each line would repeat the text of the lines before it.
                builder.Remove(0, builder.Length);

                //2行目以降　破堤地点情報
                for (int RecNo = 0; RecNo < RecordNum; RecNo++)
                {
                    //----------破堤地点情報（必須）-----------
                    //区分１
                    fieldLen = (int)FieldLength.区分１;
                    // Every field follows the same pattern: format the value, pad it on the left
                    // to its FieldLength width, then pass it through AnsiRightB with that width
                    // before appending. The fourteen field widths add up to 115 characters per
                    // line, not counting the line break.
                    tempputstr = BreakDikeRecords[RecNo].Division01.ToString().PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //区分２
                    fieldLen = (int)FieldLength.区分２;
                    tempputstr = BreakDikeRecords[RecNo].Division02.ToString().PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //破堤開始水位
                    fieldLen = (int)FieldLength.破堤開始水位;
                    // Double fields go through FitDouble first, so where precision can be dropped
                    // the text already fits its 10-character slot before padding; integer fields
                    // skip this step.
                    tempputstr = FitDouble(BreakDikeRecords[RecNo].BreakStartLv, fieldLen).PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //破堤幅
                    fieldLen = (int)FieldLength.破堤幅;
                    tempputstr = FitDouble(BreakDikeRecords[RecNo].BreakWidth, fieldLen).PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //破堤直後破堤幅
                    fieldLen = (int)FieldLength.破堤直後破堤幅;
                    tempputstr = FitDouble(BreakDikeRecords[RecNo].BreakJustWidth, fieldLen).PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //破堤幅進行速度
                    fieldLen = (int)FieldLength.破堤幅進行速度;
                    tempputstr = FitDouble(BreakDikeRecords[RecNo].BreakWidthProgressSpeed, fieldLen).PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //破堤敷高
                    fieldLen = (int)FieldLength.破堤敷高;
                    tempputstr = FitDouble(BreakDikeRecords[RecNo].BreakHeight, fieldLen).PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //破堤敷高進行速度
                    fieldLen = (int)FieldLength.破堤敷高進行速度;
                    tempputstr = FitDouble(BreakDikeRecords[RecNo].BreakHeightProgressSpeed, fieldLen).PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //河床勾配
                    fieldLen = (int)FieldLength.河床勾配;
                    tempputstr = FitDouble(BreakDikeRecords[RecNo].RiverbedIncline, fieldLen).PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //破堤断面番号
                    fieldLen = (int)FieldLength.破堤断面番号;
                    tempputstr = BreakDikeRecords[RecNo].BreakSplitNumber.ToString().PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //左右岸区分
                    fieldLen = (int)FieldLength.左右岸区分;
                    tempputstr = BreakDikeRecords[RecNo].LeftRightBankDivision.ToString().PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //破堤流入メッシュ番号
                    fieldLen = (int)FieldLength.破堤流入メッシュ番号;
                    tempputstr = BreakDikeRecords[RecNo].BreakInflowMeshNumber.ToString().PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //河道位置
                    fieldLen = (int)FieldLength.河道位置;
                    tempputstr = BreakDikeRecords[RecNo].RiverPosition.ToString().PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    //破堤時刻
                    fieldLen = (int)FieldLength.破堤時刻;
                    tempputstr = BreakDikeRecords[RecNo].BreakDateTime.ToString().PadLeft(fieldLen, ' ');
                    tempstr = AnsiRightB(tempputstr, fieldLen);
                    builder.Append(tempstr);

                    builder.Append(System.Environment.NewLine);

                    allBuilder.Append(builder.ToString());
                    builder.Remove(0, builder.Length);

                }

                // WriteAllText creates the file, or overwrites an existing one, with the complete
                // text, so nothing reaches the disk until every line has been built.
                System.IO.File.WriteAllText(FilePath, allBuilder.ToString(), System.Text.Encoding.GetEncoding(932));

                // IsSuccess becomes true only after the write returns, so any caught exception
                // leaves it false.
                result.IsSuccess = true;
            }
            catch (System.IO.IOException ex)
            {
                // DirectoryNotFoundException and other IOException subclasses land here; exception
                // types outside the four caught, such as UnauthorizedAccessException or a plain
                // ArgumentException, propagate to the caller.
                result.IsSuccess = false;
                result.ExceptionObject = ex;
                result.FailReason = MethodResult.FailResultEnum.IOException;
                result.Message = "";
            }
            catch (System.ArgumentNullException ex)
            {
                // This branch does not assign Message, so Message keeps whatever value the new
                // MethodResult started with.
                result.IsSuccess = false;
                result.ExceptionObject = ex;
                result.FailReason = MethodResult.FailResultEnum.ArgumentNullException;
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                result.IsSuccess = false;
                result.ExceptionObject = ex;
                result.FailReason = MethodResult.FailResultEnum.ArgumentOutOfRangeException;
                result.Message = "";

            }
            catch (System.Security.SecurityException ex)
            {
                result.IsSuccess = false;
                result.ExceptionObject = ex;
                result.FailReason = MethodResult.FailResultEnum.SecurityException;
                result.Message = "セキュリティにより禁止されました。";
            }

            return result;

        }


        /// <summary>
        /// データファイル出力
        /// </summary>
        /// <param name="writeFileName">出力ファイル名</param>
        public override MethodResult WriteDataFile(string writeFileName)
        {
            // FilePath keeps the new name after the call, so a later parameterless WriteDataFile
            // writes to the same file.
            FilePath = writeFileName;
            return WriteDataFile();
        }

        /// <summary>
        /// Gives the width in characters of each output field, cast to int where the writer pads.
        /// The count line uses 破堤地点数, and each record line uses the remaining entries in
        /// declaration order.
        /// </summary>
        public enum FieldLength : int
        {
            破堤地点数 = 10,
            区分１ = 5,
            区分２ = 5,
            破堤開始水位 = 10,
            破堤幅 = 10,
            破堤直後破堤幅 = 10,
            破堤幅進行速度 = 10,
            破堤敷高 = 10,
            破堤敷高進行速度 = 10,
            河床勾配 = 10,
            破堤断面番号 = 5,
            左右岸区分 = 5,
            破堤流入メッシュ番号 = 10,
            河道位置 = 5,
            破堤時刻 = 10,
        }
    }

}
