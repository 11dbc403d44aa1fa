/*
 * Writes a fixed-width, code page 932 text file from a list of UpEdgeRecord entries, each holding
 * a target number, a name and a list of decimal flows. Callers fill UpEdgeRecords, then set
 * FilePath or pass a path, and call WriteDataFile. It builds the text in memory, writes it in one
 * call, and reports caught I/O, argument and security errors through a MethodResult. The file
 * starts with the record count, and each record gives one number-and-name line followed by its
 * flows, wrapped LineDataReverseCount to a line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FileHelpers;

namespace ObdeLin.Data
{
    [Serializable]
    public class UpEdgeTable : FileBase
    {
        public enum FieldLength : int
        {
            /// <summary>
            /// Field widths in characters. The flow field is five wide here, while the flow and
            /// water-level fields in the other tables of this namespace are ten wide.
            /// </summary>
            流量個数 = 5,
            流入先河道番号 = 5,
            名称 = 72,
            流量 = 5
        }

        public List<UpEdgeRecord> UpEdgeRecords { get; set; }

        public UpEdgeTable()
        {
            Init();
        }

        /// <summary>
        /// Empties an existing list in place rather than replacing it, and resets IsDummyFile to
        /// false.
        /// </summary>
        public void Init()
        {
            if (this.UpEdgeRecords == null)
            {
                this.UpEdgeRecords = new List<UpEdgeRecord>();
            }
            else
            {
                this.UpEdgeRecords.Clear();
            }
            this.IsDummyFile = false;
        }

        public override MethodResult WriteDataFile()
        {
            MethodResult ret = new MethodResult();
            int fieldLength = 0;
            // This line is outside the try, so a null UpEdgeRecords throws to the caller rather
            // than returning a MethodResult.
            int recordCount = this.UpEdgeRecords.Count;
            int reverseCount = 0;
            string printString = "";
            string temp = "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();

            try
            {
                 // record count
                fieldLength = 5;
                sb2.Append(recordCount.ToString().PadLeft(fieldLength, ' '));
                sb2.Append(System.Environment.NewLine);
                sb.Append(sb2.ToString());
                sb2.Remove(0, sb2.Length);

                for (int i = 0; i < recordCount; i++) // Records
                {
                    // Inflow river number
                    fieldLength = (int)UpEdgeTable.FieldLength.流入先河道番号;
                    // The number is right-aligned in five columns. The name line that follows
                    // always ends with a newline, so the flows start on a line of their own.
                    temp = this.UpEdgeRecords[i].InflowRiverNumber.ToString().PadLeft(fieldLength, ' ');
                    printString = AnsiRightB(temp, fieldLength);
                    sb2.Append(printString);

                    // Name
                    fieldLength = (int)UpEdgeTable.FieldLength.名称;
                    temp = this.UpEdgeRecords[i].Name.ToString().PadRight(fieldLength, ' ');
                    printString = AnsiLeftB(temp, fieldLength);
                    sb2.Append(printString);
                    sb2.Append(System.Environment.NewLine);
                    sb.Append(sb2.ToString());
                    sb2.Remove(0, sb2.Length);

                    // Flow quantity
                    reverseCount = 0;
                    fieldLength = (int)UpEdgeTable.FieldLength.流量;
                    // Flows take five columns each, and the line breaks after every
                    // LineDataReverseCount values. PadLeft does not shorten a value longer than
                    // five characters; it goes on to AnsiRightB as it is.
                    for (int j = 0; j < this.UpEdgeRecords[i].FlowQuantity.Count; j++)
                    {
                        temp = this.UpEdgeRecords[i].FlowQuantity[j].ToString().PadLeft(fieldLength, ' ');
                        printString = AnsiRightB(temp, fieldLength);
                        sb2.Append(printString);
                        reverseCount++;
                        if (reverseCount == LineDataReverseCount)
                        {
                            reverseCount = 0;
                            sb2.Append(System.Environment.NewLine);
                        }
                    }
                    // Closes a partial final line. When the count is an exact multiple, the loop
                    // already ended the line, and an empty list writes no flow line at all.
                    if (this.UpEdgeRecords[i].FlowQuantity.Count % LineDataReverseCount != 0)
                    {
                        sb2.Append(System.Environment.NewLine);
                    }
                    sb.Append(sb2.ToString());
                    sb2.Remove(0, sb2.Length);
                }

                // File data
                System.IO.File.WriteAllText(this.FilePath, sb.ToString(), System.Text.Encoding.GetEncoding(932));
                // Reached only after the whole formatted text has been written, so a failure while
                // formatting never leaves a partly written file.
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

        public override MethodResult WriteDataFile(string writeFileName)
        {
            // Stores the path first, so it remains in FilePath for later calls to the
            // parameterless overload.
            this.FilePath = writeFileName;
            return WriteDataFile();
        }

    }

    [Serializable]
    public class UpEdgeRecord : RecordBase
    {
        public List<decimal> FlowQuantity { get; set; }
        public int InflowRiverNumber { get; set; }
        public string Name { get; set; }

        public UpEdgeRecord()
        {
            Init();
        }

        /// <summary>
        /// Resets the number to 0 and the name to empty, and empties an existing flow list in place
        /// instead of replacing it.
        /// </summary>
        public void Init()
        {
            this.InflowRiverNumber = 0;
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
