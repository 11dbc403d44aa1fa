/*
 * Reads a fixed-width manhole time-series output file and turns each line into a
 * ManHoleWaterLvRecord with output time, ward and manhole numbers, and six measured values.
 * DecodeManHoleFile calls ConvertFixedLengthData, which loads the file as code page 932 text,
 * drops the first line and has FileHelpers parse the rest into ManHoleWaterLvFileHeaderDef rows.
 * DecodeManHoleFile then parses the six text value columns itself and appends the results to
 * ManHoleRecords, the only state kept between calls, which Init empties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;
using FileHelpers;

namespace ObdeLin.Data.Graph
{
    public class DecodeMhOutputFile
    {
        /// <summary>
        /// Init runs here so ManHoleRecords is non-null on a freshly built instance.
        /// </summary>
        public DecodeMhOutputFile()
        {
            Init();
        }

        public List<ManHoleWaterLvRecord> ManHoleRecords { get; set; }

        /// <summary>
        /// When a list already exists, it is cleared rather than replaced, so any other holder of a
        /// reference to ManHoleRecords sees it emptied. Because the setter is public, a null
        /// assigned later is replaced with a new list here.
        /// </summary>
        public void Init()
        {
            if (ManHoleRecords == null)
            {
                ManHoleRecords = new List<ManHoleWaterLvRecord>();
            }
            else
            {
                ManHoleRecords.Clear();
            }
        }

        /// <summary>
        /// Appends to ManHoleRecords without clearing it, so decoding two files in a row collects
        /// both unless Init is called between them. Returns false, with the list unchanged, when
        /// the file cannot be read or parsed; otherwise returns true, even when no rows were found.
        /// </summary>
        public bool DecodeManHoleFile(string qhManHoleFileName, DateTime dataStartBaseTime)
        {
            string readFileName = qhManHoleFileName;
            ManHoleWaterLvFileHeaderDef[] manHole = new ManHoleWaterLvFileHeaderDef[0];
            
            bool isSuccess = ConvertFixedLengthData(readFileName, ref manHole);
            if (!isSuccess)
            {
                return false;
            }
            foreach (ManHoleWaterLvFileHeaderDef hole in manHole)
            {
                ManHoleWaterLvRecord record = new ManHoleWaterLvRecord();
                record.OututTimeSecond = hole.OututTimeSecond;
                // The output time is the base time plus the row's seconds: a base of 10:00:00 with
                // 5400 seconds gives 11:30:00, and a negative count moves it earlier. A result
                // outside DateTime's range throws ArgumentOutOfRangeException.
                record.OututTime = dataStartBaseTime.AddSeconds(hole.OututTimeSecond);
                record.DrainWardNumber = hole.DrainWardNumber;
                record.ManHoleNumber = hole.ManHoleNumber;
                // A value column that is blank or unparsable becomes 0 instead of failing the
                // record, so a genuine zero cannot be told apart from missing data. float.TryParse
                // uses the invariant culture's number format.
                float tempdata = 0.0f;
                // NumberStyles.Float allows surrounding spaces, a sign, a decimal point and an
                // exponent, and AllowThousands accepts commas as group separators. So a padded
                // column such as "    1,234.5" reads as 1234.5, and "1.2E+03" reads as 1200.
                isSuccess = float.TryParse(hole.ManHoleGroundHeight, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tempdata);
                if (isSuccess)
                {
                    record.ManHoleElevationt = tempdata;
                }
                else
                {
                    record.ManHoleElevationt = 0;
                }
                isSuccess = float.TryParse(hole.ManHoleWaterLevel, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tempdata);
                if (isSuccess)
                {
                    record.ManHoleWaterLevel = tempdata;
                }
                else
                {
                    record.ManHoleWaterLevel = 0;
                }
                isSuccess = float.TryParse(hole.ManHoleFlowQuantity, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tempdata);
                if (isSuccess)
                {
                    record.ManHoleFlowQuantity = tempdata;
                }
                else
                {
                    record.ManHoleFlowQuantity = 0;
                }
                isSuccess = float.TryParse(hole.ManHoleOverflowWater, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tempdata);
                if (isSuccess)
                {
                    record.ManHoleOverflowWater = tempdata;
                }
                else
                {
                    record.ManHoleOverflowWater = 0;
                }
                isSuccess = float.TryParse(hole.RainSpillage, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tempdata);
                if (isSuccess)
                {
                    record.RainSpillage = tempdata;
                }
                else
                {
                    record.RainSpillage = 0;
                }
                isSuccess = float.TryParse(hole.RainSurfaceSpillage, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tempdata);
                if (isSuccess)
                {
                    record.RainSurfaceSpillage = tempdata;
                }
                else
                {
                    record.RainSurfaceSpillage = 0;
                }

                ManHoleRecords.Add(record);
            }

            return true;
        }

        /// <summary>
        /// Loads the whole file into memory, drops its first line and parses the rest as
        /// fixed-width rows. Returns false for an unreadable file or any parse error, leaving
        /// manHoleData as it was passed in.
        /// </summary>
        private bool ConvertFixedLengthData(string readFilename, ref ManHoleWaterLvFileHeaderDef[] manHoleData)
        {
            bool isSuccess = true;
            string[] readData = new string[0];
            try
            {
                // Code page 932 is the Japanese Shift_JIS encoding. Only IOException, which covers
                // a missing file or folder, and OutOfMemoryException are caught, so other
                // exceptions such as a denied access reach the caller.
                readData = File.ReadAllLines(readFilename, Encoding.GetEncoding(932));
            }
            catch (IOException)
            {
                isSuccess = false;
            }
            catch (OutOfMemoryException)
            {
                isSuccess = false;
            }
            if (!isSuccess)
            {
                return false;
            }

            FileHelpers.FileHelperEngine engine = new FileHelpers.FileHelperEngine(typeof(ManHoleWaterLvFileHeaderDef));
            StringBuilder sb = new StringBuilder();
            int dataLength = readData.Length;
            // Starting at index 1 skips the file's first line, so a file with one line or none
            // gives the engine an empty string.
            for(int i = 1; i < dataLength; i++)
            {
                // The lines are rejoined with Environment.NewLine because the engine is handed one
                // string rather than the file itself.
                sb.Append(readData[i] + Environment.NewLine);
            }

            try
            {
                // One malformed line, such as a non-numeric value in an integer column, makes the
                // engine throw. The whole file is then rejected, because the catch returns false
                // without keeping partial results.
                manHoleData = engine.ReadString(sb.ToString()) as ManHoleWaterLvFileHeaderDef[];
            }
            catch (Exception)
            {
                isSuccess = false;
            }
            if (!isSuccess)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// One output row of 96 characters: three 8-character integer columns that the engine converts
    /// itself, then six 12-character columns kept as text. A bad value in the six text columns
    /// becomes 0 in DecodeManHoleFile, whereas a bad integer column fails the whole file.
    /// </summary>
    [FixedLengthRecord()]
    public class ManHoleWaterLvFileHeaderDef
    {
        [FieldFixedLength(8)]
        public int OututTimeSecond = 0;
        [FieldFixedLength(8)]
        public int DrainWardNumber = 0;   //排水区番号
        [FieldFixedLength(8)]
        public int ManHoleNumber = 0;

        [FieldFixedLength(12)]
        public string ManHoleGroundHeight;  //マンホール地盤高
        [FieldFixedLength(12)]
        public string ManHoleWaterLevel;   //マンホール水位
        [FieldFixedLength(12)]
        public string ManHoleFlowQuantity;  //マンホール流量 
        [FieldFixedLength(12)]
        public string ManHoleOverflowWater;  //マンホールオーバーフロー水量
        [FieldFixedLength(12)]
        public string RainSpillage;       //雨水吐流出量
        [FieldFixedLength(12)]
        public string RainSurfaceSpillage;  //雨水吐地表面流出量
    }

}
