/*
 * Writes a fixed-width, code page 932 text file from a list of DownEdgeRecord entries, each of
 * which may carry rows of DownEdgeHQRecord. Callers fill DownEdgeRecords, then set FilePath or
 * pass a path, and call WriteDataFile. It formats everything in memory, writes the file in one
 * call, and returns caught I/O, argument and security failures as a MethodResult. Each record
 * spans several lines: number and name, input method, water levels wrapped eight to a line, and,
 * only when the input method is nonzero, an HQ row count followed by one line per HQ row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FileHelpers;

namespace ObdeLin.Data
{
    [Serializable]
    public class DownEdgeTable : FileBase
    {
        /// <summary>
        /// Field widths in characters. Several members share the value 5 or 10, so the enum values
        /// are not unique and one member can't be told from another by its value.
        /// </summary>
        public enum FieldLength : int
        {
            水位個数 = 5,
            水位点河道番号 = 5,
            名称 = 72,
            入力方法 = 5,
            水位 = 10,
            HQ区分数 = 5,
            定数α = 10,
            定数β = 10,
            上限流量 = 10
        }

        public List<DownEdgeRecord> DownEdgeRecords { get; set; }

        #region コンストラクタ・デストラクタ
        // -------------------------------------------------- 
        // コンストラクタ
        // -------------------------------------------------- 
        public DownEdgeTable()
        {
            Init();
        }

        // -------------------------------------------------- 
        // デストラクタ
        // -------------------------------------------------- 
        ~DownEdgeTable()
        {
            if (this.DownEdgeRecords != null)
            {
                this.DownEdgeRecords.Clear();
            }
        }
        #endregion

        /// <summary>
        /// Reuses an existing list object by clearing it in place. Unlike DikeTable.Init, this also
        /// resets IsDummyFile to false.
        /// </summary>
        public void Init()
        {
            // Init
            if (this.DownEdgeRecords == null)
            {
                this.DownEdgeRecords = new List<DownEdgeRecord>();
            }
            else
            {
                this.DownEdgeRecords.Clear();
            }
            this.IsDummyFile = false;
        }

        // -------------------------------------------------- 
        // データファイルに書き込む
        // -------------------------------------------------- 
        public override MethodResult WriteDataFile()
        {
            MethodResult ret = new MethodResult();

            int fieldLength = 0;
            // This line is outside the try, so a null DownEdgeRecords throws
            // NullReferenceException to the caller instead of producing a MethodResult.
            int recordCount = this.DownEdgeRecords.Count;
            // Counts the values on the current water-level line, and is set back to zero for each
            // record.
            int reverseCount = 0;
            string printString = "";
            string temp = "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();

            try
            {

                // Recmord Count
                fieldLength = (int)DownEdgeTable.FieldLength.水位個数;
                // The count is right-aligned in five characters: 12 records give three spaces then
                // 12.
                sb2.Append(recordCount.ToString().PadLeft(fieldLength, ' ')); // Decimal
                sb2.Append(System.Environment.NewLine);
                sb.Append(sb2.ToString());
                sb2.Remove(0, sb2.Length);
                
                for (int i = 0; i < recordCount; i++) // Records
                {
                    // 水位地点河道番号
                    fieldLength = (int)DownEdgeTable.FieldLength.水位点河道番号;
                    // A record's first line is its number right-aligned in five columns, then its
                    // name padded on the right to 72 characters.
                    temp = this.DownEdgeRecords[i].RiverChannelNnumber.ToString().PadLeft(fieldLength, ' ');
                    printString = AnsiRightB(temp, fieldLength);
                    sb2.Append(printString);

                    // 名称
                    fieldLength = (int)DownEdgeTable.FieldLength.名称;
                    temp = this.DownEdgeRecords[i].Name.ToString().PadRight(fieldLength, ' ');
                    printString = AnsiLeftB(temp, fieldLength);
                    sb2.Append(printString);
                    sb2.Append(System.Environment.NewLine);
                    sb.Append(sb2.ToString());
                    sb2.Remove(0, sb2.Length);

                    // 入力方法
                    fieldLength = (int)DownEdgeTable.FieldLength.入力方法;
                    // The input method stands alone on its own line. Its value also decides
                    // further down whether the HQ block follows.
                    temp = this.DownEdgeRecords[i].InputMethod.ToString().PadLeft(fieldLength, ' ');
                    printString = AnsiLeftB(temp, fieldLength);
                    sb2.Append(printString);
                    sb2.Append(System.Environment.NewLine);
                    sb.Append(sb2.ToString());
                    sb2.Remove(0, sb2.Length);

                    // 水位
                    reverseCount = 0;
                    fieldLength = (int)DownEdgeTable.FieldLength.水位;
                    // Water levels take ten columns each, eight to a line. With 10 values, the
                    // loop writes 8, breaks the line, then writes 2, and the check after the loop
                    // closes that partial line because 10 % 8 is 2.
                    for (int j = 0; j < this.DownEdgeRecords[i].WaterLevel.Count; j++)
                    {
                        temp = this.DownEdgeRecords[i].WaterLevel[j].ToString().PadLeft(fieldLength, ' ');
                        printString = AnsiLeftB(temp, fieldLength);
                        sb2.Append(printString);
                        reverseCount++;
                        if (reverseCount == 8)
                        {
                            reverseCount = 0;
                            sb2.Append(System.Environment.NewLine);
                        }
                    }
                    // Only a partial last line needs a newline here. With 16 values the loop
                    // already ended both lines. With no values nothing is written, so the record
                    // has no water-level line at all.
                    if (this.DownEdgeRecords[i].WaterLevel.Count % 8 != 0)
                    {
                        sb2.Append(System.Environment.NewLine);
                    }
                    sb.Append(sb2.ToString());
                    sb2.Remove(0, sb2.Length);

                    // 入力方法が0以外が対象
                    if (this.DownEdgeRecords[i].InputMethod != 0)
                    {
                        // HQ区分数
                        fieldLength = (int)DownEdgeTable.FieldLength.HQ区分数;
                        // HQRecordCount is read from HQRecords.Count, so this count equals the
                        // number of rows the loop below writes.
                        temp = this.DownEdgeRecords[i].HQRecordCount.ToString().PadLeft(fieldLength, ' ');
                        printString = AnsiLeftB(temp, fieldLength);
                        sb2.Append(printString);
                        sb2.Append(System.Environment.NewLine);
                        sb.Append(sb2.ToString());
                        sb2.Remove(0, sb2.Length);

                        // Each HQ row is one line of three ten-column numbers in the order α, β,
                        // upper flow limit, each right-aligned by PadLeft. double.ToString follows
                        // the current culture, so the decimal separator depends on it.
                        for (int j = 0; j < this.DownEdgeRecords[i].HQRecords.Count; j++)
                        {
                            // 定数α
                            fieldLength = (int)DownEdgeTable.FieldLength.定数α;
                            temp = this.DownEdgeRecords[i].HQRecords[j].ConstantA.ToString().PadLeft(fieldLength, ' ');
                            printString = AnsiLeftB(temp, fieldLength);
                            sb2.Append(printString);

                            // 定数β
                            fieldLength = (int)DownEdgeTable.FieldLength.定数β;
                            temp = this.DownEdgeRecords[i].HQRecords[j].ConstantB.ToString().PadLeft(fieldLength, ' ');
                            printString = AnsiLeftB(temp, fieldLength);
                            sb2.Append(printString);

                            // 上限流量
                            fieldLength = (int)DownEdgeTable.FieldLength.上限流量;
                            temp = this.DownEdgeRecords[i].HQRecords[j].UpperLimitFlowQuantity.ToString().PadLeft(fieldLength, ' ');
                            printString = AnsiLeftB(temp, fieldLength);
                            sb2.Append(printString);

                            sb2.Append(System.Environment.NewLine);
                            sb.Append(sb2.ToString());
                            sb2.Remove(0, sb2.Length);
                        }
                    }
                }

                // ファイル出力
                System.IO.File.WriteAllText(this.FilePath, sb.ToString(), System.Text.Encoding.GetEncoding(932));
                // Set only after WriteAllText has created or overwritten the file with the full
                // text.
                ret.IsSuccess = true; 
            }
            catch (System.IO.IOException err)
            {
                ret.IsSuccess = false;
                ret.ExceptionObject = err;
                ret.FailReason = MethodResult.FailResultEnum.IOException;
                ret.Message = "";
                ret.Message = "";
            }
            catch (System.ArgumentNullException err)
            {
                ret.IsSuccess = false;
                ret.ExceptionObject = err;
                ret.FailReason = MethodResult.FailResultEnum.ArgumentNullException;
                ret.Message = "";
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

        // -------------------------------------------------- 
        // データファイルに書き込む
        // -------------------------------------------------- 
        public override MethodResult WriteDataFile(string writeFileName)
        {
            // Stores the path first, so it remains in FilePath for later calls to the
            // parameterless overload.
            this.FilePath = writeFileName;
            return WriteDataFile();
        }


    }

    /// <summary>
    /// One row of a record's HQ table: three doubles that the writer prints in the order declared.
    /// Init sets all three to 0.0.
    /// </summary>
    [Serializable]
    public class DownEdgeHQRecord : RecordBase
    {
        public double ConstantA { get; set; }
        public double ConstantB { get; set; }
        public double UpperLimitFlowQuantity { get; set; }

        public DownEdgeHQRecord()
        {
            Init();
        }

        ~DownEdgeHQRecord()
        { 
        }

        public void Init()
        {
            this.ConstantA = 0.0;
            this.ConstantB = 0.0;
            this.UpperLimitFlowQuantity = 0.0;
        }


    }

    /// <summary>
    /// One point entry. Init creates WaterLevel and HQRecords, so the writer can read their Count
    /// without null checks.
    /// </summary>
    [Serializable]
    public class DownEdgeRecord : RecordBase
    {
        public int RiverChannelNnumber { get; set; }
        public string Name { get; set; }
        public int InputMethod { get; set; }
        public List<decimal> WaterLevel { get; set; }
        /// <summary>
        /// Has no setter; the value is read from HQRecords.Count.
        /// </summary>
        public int HQRecordCount
        {
            get
            {
                return this.HQRecords.Count;

            }
        }
        public List<DownEdgeHQRecord> HQRecords { get; set; }

        #region コンストラクタ・デストラクタ
        // -------------------------------------------------- 
        // コンストラクタ
        // -------------------------------------------------- 
        public DownEdgeRecord()
        {
            Init();
        }

        // -------------------------------------------------- 
        // デストラクタ
        // -------------------------------------------------- 
        ~DownEdgeRecord()
        {
        }
        #endregion

        /// <summary>
        /// Existing lists are emptied in place rather than replaced, so a list a caller holds is
        /// cleared too. The default input method 0 means a fresh record writes no HQ block.
        /// </summary>
        public void Init()
        {
            if (this.HQRecords == null)
            {
                this.HQRecords = new List<DownEdgeHQRecord>();
            }
            else
            {
                this.HQRecords.Clear();
            }

            if (this.WaterLevel == null)
            {
                this.WaterLevel = new List<decimal>();
            }
            else
            {
                this.WaterLevel.Clear();
            }

            this.RiverChannelNnumber = 0;
            this.Name = "";
            this.InputMethod = 0;
        }


    }
}
