/*
 * Stores pump discharge series, one list of doubles per record, and writes them to a fixed-width
 * text file. UpdateDataCount resets every record's list to a given number of zeros. WriteDataFile
 * writes a line with the record count, then each record's values, starting a new line after every
 * LineDataReverseCount values and after each record.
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
    public class WaterWayPumpRecord : RecordBase
    {
        public WaterWayPumpRecord()
        {
            // Init creates Displacement here, so a new record holds an empty list rather than
            // null.
            Init();
        }
        ~WaterWayPumpRecord()
        {
        }
    
        public List<double> Displacement{ set; get; }

        
        /// <summary>
        /// Creates the list on the first call and only empties it afterwards, so the same list
        /// object is kept.
        /// </summary>
        public void Init()
        {
            if (Displacement == null)
            {
                Displacement = new List<double>();
                return;
            }

            Displacement.Clear();
        }
    }

    [Serializable]
    public class WaterWayPumpTable 
        : FileBase
    {
        /// <summary>
        /// Column widths for the pump file; WriteDataFile writes the literals 5 and 10, which equal
        /// these two values.
        /// </summary>
        public enum FieldLength
        {
            流量個数=5,
            排水量=10,
        }
        public WaterWayPumpTable(){
            init();
        }
        ~WaterWayPumpTable(){}

        public List<WaterWayPumpRecord> DisplacementRecords{ set; get; }


        public void init()
        {

            // Creates the list on the first call and only empties it afterwards.
            if (DisplacementRecords == null)
            {
                DisplacementRecords = new List<WaterWayPumpRecord>();
                return;
            }
            DisplacementRecords.Clear();
        }

        /// <summary>
        /// Example: newValue 4 leaves every record's Displacement as [0, 0, 0, 0]; zero or a
        /// negative value leaves each list empty, and a table with no records is left untouched.
        /// </summary>
        public void UpdateDataCount(int newValue)
        {
            if (DisplacementRecords.Count == 0)
            {
                return;
            }
            foreach (WaterWayPumpRecord displacementRecord in DisplacementRecords)
            {
                displacementRecord.Displacement.Clear();
                for(int i = 0; i < newValue; i++)
                {
                    displacementRecord.Displacement.Add(0);    
                }
            }

            
        }

        /// <summary>
        /// ポンプファイルの出力
        /// </summary>
        /// <remarks></remarks>
        public override MethodResult WriteDataFile()
        {
            MethodResult retResult = new MethodResult();
            int fieldLength = 0;
            int recCount = DisplacementRecords.Count;
            int tempLineDataReverseCount = 0;

            string valueSubStringB = "";
            string valueFullSting = "";
            StringBuilder mainStrBld = new StringBuilder();
            StringBuilder subStrBld = new StringBuilder();

            try
            {
                //ヘッダ情報
                fieldLength = 5;
                // First line: the record count right-aligned in 5 characters, so 3 becomes '
                // 3'.
                subStrBld.Append(recCount.ToString().PadLeft(fieldLength, ' '));
                subStrBld.Append(System.Environment.NewLine);
                mainStrBld.Append(subStrBld.ToString());
                subStrBld.Remove(0, subStrBld.Length);

                for (int headerData = 0; headerData < recCount; headerData++)
                {
                    // The counter restarts for each record, so every record begins on a new line.
                    tempLineDataReverseCount = 0;
                    fieldLength = 10;
                    for (int i = 0; i < DisplacementRecords[headerData].Displacement.Count; i++)
                    {
                        // Each value has three decimals in a 10-character field: 1.5 becomes '
                        // 1.500'. The decimal separator follows the current culture.
                        valueFullSting = DisplacementRecords[headerData].Displacement[i].ToString("0.000").PadLeft(fieldLength, ' ');
                        valueSubStringB = AnsiRightB(valueFullSting, fieldLength);
                        subStrBld.Append(valueSubStringB);
                        //制御文字
                        tempLineDataReverseCount++;
                        // After every LineDataReverseCount values the line is ended, so with a
                        // value of 10, a record of 23 values is written as lines of 10, 10 and 3.
                        if (tempLineDataReverseCount == LineDataReverseCount)
                        {
                            tempLineDataReverseCount = 0;
                            subStrBld.Append(System.Environment.NewLine);
                        }
                    }
                    // Ends a partial last line; with 23 values and 10 per line, 23 % 10 = 3, so a
                    // newline is added. A record with no values adds nothing to the file.
                    if (DisplacementRecords[headerData].Displacement.Count % LineDataReverseCount != 0)
                    {
                        //制御文字
                        subStrBld.Append(System.Environment.NewLine);
                    }
                    //ヘッダ毎に
                    mainStrBld.Append(subStrBld.ToString());
                    subStrBld.Remove(0, subStrBld.Length);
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
            // Stores the path in FilePath before writing, so the parameterless overload and later
            // calls use it.
            this.FilePath = writeFileName;
            return WriteDataFile();
        }




    }
}
