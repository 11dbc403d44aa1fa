/*
 * Writes a fixed-width, code page 932 text file from a list of WideInFlowRecord entries, each with
 * a target section number, a name and decimal flows. Once WideInFlowRecords is filled and FilePath
 * is set or passed, WriteDataFile formats everything in memory and writes the file in one call.
 * Caught I/O, argument and security errors are reported through a MethodResult. The file begins
 * with the point count. Unlike the other tables in this namespace, a record's number, name and
 * first flows share one line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FileHelpers;

namespace ObdeLin.Data
{
    /// <summary>
    /// 横流入量テーブルファイルクラス.
    /// </summary>
    [Serializable]
    public class WideInFlowTable : FileBase
    {
        /// <summary>
        /// フィールドの長さ列挙型.
        /// </summary>
        public enum FieldLength : int
        {
            /// <summary>横流入地点数.</summary>
            横流入地点数 = 5,
            /// <summary>流入先河道断面番号.</summary>
            流入先河道断面番号 = 5,
            /// <summary>名称.</summary>
            名称 = 72,
            /// <summary>流量.</summary>
            流量 = 10        
        }

        /// <summary>横流入テーブル記録のリスト.</summary>
        public List<WideInFlowRecord> WideInFlowRecords { get; set; }

        #region コンストラクタ・デストラクタ
        // -------------------------------------------------- 
        // コンストラクタ
        // -------------------------------------------------- 
        public WideInFlowTable()
        {
            Init();
        }

        // -------------------------------------------------- 
        // デストラクタ
        // -------------------------------------------------- 
        ~WideInFlowTable()
        {
            if (this.WideInFlowRecords != null)
            {
                this.WideInFlowRecords.Clear();
            }
        }
        #endregion


        /// <summary>
        /// Empties an existing list in place when there is one. Unlike the UpEdge and DownEdge
        /// tables, this leaves IsDummyFile unchanged.
        /// </summary>
        public void Init()
        {
            if (this.WideInFlowRecords == null)
            {
                this.WideInFlowRecords = new List<WideInFlowRecord>();
            }
            else
            {
                this.WideInFlowRecords.Clear();
            }
        }

        public override MethodResult WriteDataFile()
        {
            MethodResult ret = new MethodResult();

            // ファイル書き出し
            int fieldLength = 0;
            // This line is outside the try, so a null WideInFlowRecords throws to the caller
            // instead of producing a MethodResult.
            int recordCount = this.WideInFlowRecords.Count;
            // Counts the flows on the current line, and is set back to zero for each record.
            int reverseCount = 0;
            string printString = "";
            string temp = "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();

            try
            {

                // 横流入地点数出力
                fieldLength = (int)WideInFlowTable.FieldLength.横流入地点数;
                sb2.Append(recordCount.ToString().PadLeft(fieldLength, ' '));
                sb2.Append(System.Environment.NewLine);
                sb.Append(sb2.ToString());
                sb2.Remove(0, sb2.Length);
                
                for (int i = 0; i < recordCount; i++) // Records
                {
                    // Inflow river split number
                    fieldLength = (int)WideInFlowTable.FieldLength.流入先河道断面番号;
                    // The section number is right-aligned in five columns before AnsiRightB.
                    temp = this.WideInFlowRecords[i].InflowRiverSplitNumber.ToString().PadLeft(fieldLength, ' ');
                    printString = AnsiRightB(temp, fieldLength);
                    sb2.Append(printString);

                    // Name
                    fieldLength = (int)WideInFlowTable.FieldLength.名称;
                    // The name is right-aligned by PadLeft to 72 and passed to AnsiRightB, with no
                    // newline after it, so the first flows follow on the same line. A null Name
                    // throws NullReferenceException, which no catch block handles.
                    temp = this.WideInFlowRecords[i].Name.PadLeft(fieldLength, ' ');
                    printString = AnsiRightB(temp, fieldLength);
                    sb2.Append(printString);

                    // Flow quantity
                    reverseCount = 0;
                    fieldLength = (int)WideInFlowTable.FieldLength.流量;
                    // Each flow takes ten columns, and the line breaks after every
                    // LineDataReverseCount values. decimal.ToString follows the current culture,
                    // so the decimal separator depends on it.
                    for (int j = 0; j < this.WideInFlowRecords[i].FlowQuantity.Count; j++)
                    {
                        temp = this.WideInFlowRecords[i].FlowQuantity[j].ToString().PadLeft(fieldLength, ' '); 
                        printString = AnsiRightB(temp, fieldLength);
                        sb2.Append(printString);
                        reverseCount++;
                        if (reverseCount == LineDataReverseCount)
                        {
                            reverseCount = 0;
                            sb2.Append(System.Environment.NewLine);
                        }
                    }
                    // Ends a partial last line, or the name line when the flow list is empty.
                    if (this.WideInFlowRecords[i].FlowQuantity.Count == 0 ||
                        this.WideInFlowRecords[i].FlowQuantity.Count % LineDataReverseCount != 0)
                    {
                        // With an exact multiple of LineDataReverseCount values, the loop has
                        // already ended the last line, so nothing is added.
                        sb2.Append(System.Environment.NewLine);
                    }
                    sb.Append(sb2.ToString());
                    sb2.Remove(0, sb2.Length);
                }

                // ファイル出力
                System.IO.File.WriteAllText(this.FilePath, sb.ToString(), System.Text.Encoding.GetEncoding(932));
                // Reached only after WriteAllText has created or overwritten the file, so
                // IsSuccess true means the whole text was written.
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

        public override MethodResult WriteDataFile(string writeFileName)
        {
            // Stores the path first, so it remains in FilePath for later calls to the
            // parameterless overload.
            this.FilePath = writeFileName;
            return WriteDataFile();
        }
    }

    /// <summary>
    /// One inflow point. Init creates FlowQuantity, so the writer can read its Count without a null
    /// check.
    /// </summary>
    [Serializable]
    public class WideInFlowRecord : RecordBase
    {
        public int InflowRiverSplitNumber { get; set; }
        public string Name { get; set; }
        public List<decimal> FlowQuantity { get; set; }

        #region コンストラクタ・デストラクタ
        // -------------------------------------------------- 
        // コンストラクタ
        // -------------------------------------------------- 
        public WideInFlowRecord()
        {
            Init();
        }

        // -------------------------------------------------- 
        // デストラクタ
        // -------------------------------------------------- 
        ~WideInFlowRecord()
        {
            if (this.FlowQuantity != null)
            {
                this.FlowQuantity.Clear();
            }
        }
        #endregion


        /// <summary>
        /// Resets the number to 0 and the name to empty, and empties an existing flow list in place
        /// rather than replacing it.
        /// </summary>
        public void Init()
        {
            this.InflowRiverSplitNumber = 0;
            this.Name = "";
            if (this.FlowQuantity == null)
            {
                this.FlowQuantity = new List<decimal>();
            }
            else
            {
                this.FlowQuantity.Clear();
            }
        }


    }
}
