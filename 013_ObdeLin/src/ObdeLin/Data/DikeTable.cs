/*
 * Builds a fixed-width text file from an in-memory list of DikeRecord entries and writes it with
 * code page 932 (Shift_JIS). Callers fill DikeRecords, then either set FilePath or pass a path,
 * and call WriteDataFile. The I/O, argument and security errors it catches come back in a
 * MethodResult rather than as exceptions. The first line holds the record count, and each record
 * then takes one line: its section number followed by its name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FileHelpers;

namespace ObdeLin.Data
{
    /// <summary>
    /// 越流堰設定ファイルクラス.
    /// </summary>
    [Serializable]
    public class DikeTable : FileBase
    {
        /// <summary>
        /// フィールドの長さ列挙型.
        /// </summary>
        public enum FieldLength : int
        {
            /// <summary>堰数.</summary>
            堰数 = 5,
            /// <summary>河道断面番号.</summary>
            河道断面番号 = 5,
            /// <summary>名称.</summary>
            名称 = 72        
        }

        /// <summary>記録</summary>
        public List<DikeRecord> DikeRecords { get; set; }

        #region コンストラクタ・デストラクタ
        // -------------------------------------------------- 
        // コンストラクタ
        // -------------------------------------------------- 
        public DikeTable()
        {
            Init();
        }

        // -------------------------------------------------- 
        // デストラクタ
        // -------------------------------------------------- 
        ~DikeTable()
        {
            if (this.DikeRecords != null)
            {
                this.DikeRecords.Clear();
            }
        }
        #endregion


        /// <summary>
        /// Resets to an empty list. An existing list object is emptied in place, so any reference a
        /// caller already holds to DikeRecords sees the clearing.
        /// </summary>
        public void Init()
        {
            if (this.DikeRecords == null)
            {
                this.DikeRecords = new List<DikeRecord>();
            }
            else
            {
                this.DikeRecords.Clear();
            }
        }

        /// <summary>
        /// The whole text is built in sb before the disk is touched, so an exception while
        /// formatting leaves any existing file as it was. sb2 holds one line at a time and is
        /// emptied after each copy into sb. Exceptions of types other than the four caught below
        /// reach the caller.
        /// </summary>
        public override MethodResult WriteDataFile()
        {
            MethodResult ret = new MethodResult();

            int fieldLength = 0;
            // The count is read once, so the header always matches the number of lines the loop
            // writes. This line is outside the try, so a null DikeRecords throws to the caller
            // instead of producing a MethodResult.
            int recordCount = this.DikeRecords.Count;
             string printString = "";
            string temp = "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();

            try
            {

                // 記録数出力
                fieldLength = (int)DikeTable.FieldLength.堰数;
                // PadLeft right-aligns the count in five characters: for 3 records the line is
                // four spaces then 3. PadLeft never shortens, so a count above 99999 runs past the
                // width.
                sb2.Append(recordCount.ToString().PadLeft(fieldLength, ' '));
                sb2.Append(System.Environment.NewLine);
                sb.Append(sb2.ToString());
                sb2.Remove(0, sb2.Length);

                // 記録数分(RecordCount)繰り返し
                for (int i = 0; i < recordCount; i++) // Records
                {
                    // 越流堰断面の河道断面番号
                    fieldLength = (int)DikeTable.FieldLength.河道断面番号;
                    // The section number is right-aligned in five columns before it is handed to
                    // AnsiRightB with the same width.
                    temp = this.DikeRecords[i].RiverSplitNumber.ToString().PadLeft(fieldLength, ' ');
                    printString = AnsiRightB(temp, fieldLength);
                    sb2.Append(printString);

                    // 名称
                    fieldLength = (int)DikeTable.FieldLength.名称;
                    // The name is padded with spaces on the right to 72 characters before
                    // AnsiLeftB. A null Name throws NullReferenceException, which none of the
                    // catch blocks handle.
                    temp = this.DikeRecords[i].Name.ToString().PadRight(fieldLength, ' ');
                    printString = AnsiLeftB(temp, fieldLength);
                    sb2.Append(printString);

                    // 出力
                    sb2.Append(System.Environment.NewLine);
                    sb.Append(sb2.ToString());
                    sb2.Remove(0, sb2.Length);
                }

                // ファイル出力
                System.IO.File.WriteAllText(this.FilePath, sb.ToString(), System.Text.Encoding.GetEncoding(932)); 
                // Reached only after the write returns, so IsSuccess true means the complete text
                // was written.
                ret.IsSuccess = true;
            }
            catch (System.IO.IOException err)
            {
                ret.IsSuccess = false;
                ret.ExceptionObject = err;
                ret.FailReason = MethodResult.FailResultEnum.IOException;
                ret.Message = "";
            }
            catch (System.ArgumentNullException err)
            {
                ret.IsSuccess = false;
                ret.ExceptionObject = err;
                ret.FailReason = MethodResult.FailResultEnum.ArgumentNullException;
            }
            catch (System.ArgumentOutOfRangeException err)
            {
                ret.IsSuccess = false;
                ret.ExceptionObject = err;
                ret.FailReason = MethodResult.FailResultEnum.ArgumentOutOfRangeException;
                ret.Message = "";
            }
            catch (System.Security.SecurityException err)
            {
                ret.IsSuccess = false;
                ret.ExceptionObject = err;
                ret.FailReason = MethodResult.FailResultEnum.SecurityException;
                ret.Message = "セキュリティにより禁止されました。";
            }

            return ret;
        }

        /// <summary>
        /// Stores the path in FilePath first, so that path also stays in effect for later calls to
        /// the parameterless overload.
        /// </summary>
        public override MethodResult WriteDataFile(string writeFileName)
        {
            this.FilePath = writeFileName;
            return WriteDataFile();
        }


    }

    [Serializable]
    public class DikeRecord : RecordBase
    {
        public string Name { get; set; }
        public int RiverSplitNumber { get; set; }

        #region コンストラクタ・デストラクタ
        // -------------------------------------------------- 
        // コンストラクタ
        // -------------------------------------------------- 
        public DikeRecord()
        {
            Init();
        }
        // -------------------------------------------------- 
        // デストラクタ
        // -------------------------------------------------- 
        ~DikeRecord()
        {
        }
        #endregion

        /// <summary>
        /// The defaults give an empty name and section number 0, which the writer prints as four
        /// spaces then 0, followed by 72 spaces.
        /// </summary>
        public void Init()
        {
            this.Name = "";
            this.RiverSplitNumber = 0;
        }
    }
}
