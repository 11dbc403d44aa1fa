/*
 * Keeps the list of rain gauge station records and writes them as a fixed-width text file encoded
 * with code page 932. WriteDataFile emits a station count line, then for each station a line with
 * a sequential number, name and rounded coordinates, followed by its precipitation values wrapped
 * LineDataReverseCount to a line. Common I/O and argument failures come back in a MethodResult
 * instead of being thrown. The table also resizes every station's value list together, finds the
 * station near a given map point, and renumbers stations in list order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SharpMap;
using SharpMap.Geometries;
using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// $BCOI=S.$N?e0z;;MQHyJ,$N1@A0!#(B
    /// </summary>
    [Serializable]
    public class RainDataTable : FileBase
    {

        public static List<string> RowHeader1 = new List<string>() { "名称", "観測所位置", "" };
        public static List<string> RowHeader2 = new List<string>() { "", "Ｘ座標", "Ｙ座標" };

        /// <summary>
        /// Column widths in characters for the written file. Several members share a value, and
        /// WriteDataFile casts each to int for padding.
        /// </summary>
        public enum FieldLength
        {
            観測所個数 = 5,
            雨量観測所番号 = 5,
            名称 = 55,
            観測所位置Ｘ座標 = 10,
            観測所位置Ｙ座標 = 10,
            雨量 = 10,
        }

        public RainDataTable()
        {
            Init();
        }

        public List<RainDataRecord> RainRecords { get; set; }

        /// <summary>
        /// $B=i4|2=$9$k(B
        /// </summary>
        public void Init()
        {
            // Reuses the existing list when there is one, so references to RainRecords stay valid
            // after Init.
            if (RainRecords == null)
            {
                RainRecords = new List<RainDataRecord>();
            }
            else
            {
                RainRecords.Clear();
            }
            IsDummyFile = false;
        }

        /// <summary>
        /// $B%U%!%$%k=q$-9~$_!#(B
        /// </summary>
        /// <returns></returns>
        public override MethodResult WriteDataFile()
        {
            MethodResult ret = new MethodResult();

            int countPrint = 0;

            int recordCounter = RainRecords.Count;
            string adjStr = "";
            string writeStr = "";
            StringBuilder txtBody = new StringBuilder();
            StringBuilder oneLog = new StringBuilder();
            try
            {
                // The first line is the record count right-aligned in a 5-character field: 3
                // stations give "    3".
                countPrint = (int)FieldLength.観測所個数;
                oneLog.Append(recordCounter.ToString().PadLeft(countPrint, ' '));
                oneLog.Append(Environment.NewLine);
                txtBody.Append(oneLog.ToString());
                oneLog.Remove(0, oneLog.Length);
                int j = 0;
                for (int recordsCounter = 0; recordsCounter < recordCounter; recordsCounter++)
                {
                    countPrint = (int)FieldLength.雨量観測所番号;
                    // The number written is j, a running 1-based counter, not the record's
                    // WeatherStationNumber.
                    j++;
                    writeStr = j.ToString().PadLeft(countPrint, ' ');
                    adjStr = AnsiRightB(writeStr, countPrint);
                    oneLog.Append(adjStr);


                    countPrint = (int)FieldLength.名称;
                    // The name is padded to 55 characters before AnsiLeftB fits it to the field. A
                    // null WeatherStationName throws NullReferenceException here, and none of the
                    // catch blocks handle it.
                    writeStr = (this.RainRecords[recordsCounter].WeatherStationName).ToString().PadRight(countPrint, ' ');
                    adjStr = AnsiLeftB(writeStr, countPrint);
                    oneLog.Append(adjStr);

                    countPrint = (int)FieldLength.観測所位置Ｘ座標;
                    // Coordinates are rounded to three decimals with midpoint values away from
                    // zero, then right-aligned in 10 characters; 1234.56789 is written as
                    // 1234.568.
                    writeStr =Math.Round(this.RainRecords[recordsCounter].LocationX, 3, MidpointRounding.AwayFromZero).ToString().PadLeft(countPrint, ' ');
                    adjStr = AnsiLeftB(writeStr, countPrint);
                    oneLog.Append(adjStr);

                    countPrint = (int)FieldLength.観測所位置Ｙ座標;
                    writeStr =Math.Round(this.RainRecords[recordsCounter].LocationY, 3, MidpointRounding.AwayFromZero).ToString().PadLeft(countPrint, ' ');
                    adjStr = AnsiLeftB(writeStr, countPrint);
                    oneLog.Append(adjStr);

                    oneLog.Append(Environment.NewLine);
                    txtBody.Append(oneLog.ToString());
                    oneLog.Remove(0, oneLog.Length);
                    int precipCounter = 0;
                    // Each value is written with two decimals (5 becomes "5.00") in a 10-character
                    // field. A line break follows every LineDataReverseCount values.
                    countPrint = (int)FieldLength.雨量;
                    for (int rainPrecip = 0; rainPrecip < this.RainRecords[recordsCounter].Precipitation.Count; rainPrecip++)
                    {
                        writeStr = this.RainRecords[recordsCounter].Precipitation[rainPrecip].ToString("##0.00").PadLeft(countPrint, ' ');
                        adjStr = AnsiRightB(writeStr, countPrint);
                        oneLog.Append(adjStr);
                        precipCounter++;
                        if (precipCounter == LineDataReverseCount)
                        {
                            precipCounter = 0;
                            oneLog.Append(Environment.NewLine);
                        }
                    }
                    // A closing line break is added only when the last line is partial. If the
                    // per-line count were 6, 14 values give lines of 6, 6 and 2, while 12 values
                    // already end on a break. A station with no values gets no value line.
                    if (this.RainRecords[recordsCounter].Precipitation.Count % LineDataReverseCount != 0)
                    {
                        oneLog.Append(Environment.NewLine);
                    }

                    txtBody.Append(oneLog.ToString());
                    oneLog.Remove(0, oneLog.Length);

                }
                // The whole text is built in memory and written in one call, replacing any
                // existing file at FilePath.
                System.IO.File.WriteAllText(FilePath, txtBody.ToString(), Encoding.GetEncoding(932));
                ret.IsSuccess = true;
            }
            catch (System.IO.IOException ioEx)
            {
                // Only IOException and its subclasses, ArgumentNullException,
                // ArgumentOutOfRangeException and SecurityException become a failed MethodResult.
                // Any other exception propagates to the caller.
                ret.IsSuccess = false;
                ret.ExceptionObject = ioEx;
                ret.FailReason = MethodResult.FailResultEnum.IOException;
                ret.Message = "";

                ret.Message = "";
            }
            catch (ArgumentNullException exNull)
            {
                ret.IsSuccess = false;
                ret.ExceptionObject = exNull;
                ret.FailReason = MethodResult.FailResultEnum.ArgumentNullException;
                ret.Message = "";
            }
            catch (ArgumentOutOfRangeException exValue)
            {
                ret.IsSuccess = false;
                ret.ExceptionObject = exValue;
                ret.FailReason = MethodResult.FailResultEnum.ArgumentOutOfRangeException;
                ret.Message = "";
            }
            catch (System.Security.SecurityException exSecurity)
            {
                ret.IsSuccess = false;
                ret.ExceptionObject = exSecurity;
                ret.FailReason = MethodResult.FailResultEnum.SecurityException;
                ret.Message = "セキュリティにより禁止されました。";
            }
            return ret;
        }
        /// <summary>
        /// $B%U%!%$%k=q$-9~$_!#(B
        /// </summary>
        /// <param name="writeFileName">$B=q$-9~$_%U%!%$%kL>(B</param>
        /// <returns></returns>
        public override MethodResult WriteDataFile(string writeFileName)
        {
            // FilePath keeps the new name after the call, so a later parameterless WriteDataFile
            // writes there too.
            this.FilePath = writeFileName;
            return WriteDataFile();
        }

        /// <summary>
        /// $B<o$NL>>N$GFI$_9~$`%G!<%?$N?t$r?d;;$9$k!#(B
        /// </summary>
        /// <param name="newValue"></param>
        public void UpdateDataCount(int newValue)
        {
            int beforeDataCount = -1;
            // With no records the method returns at once.
            if (this.RainRecords.Count == 0)
            {
                return;
            }
            beforeDataCount = this.RainRecords[0].Precipitation.Count;
            // Each record that already holds values has them discarded and replaced by newValue
            // zeros, while empty records stay empty. Records with 12, 0 and 12 values and newValue
            // 6 end with 6, 0 and 6.
            foreach (var rainRecord in this.RainRecords)
            {
                if (rainRecord.Precipitation.Count > 0)
                {
                    rainRecord.Precipitation.Clear();
                    for (int precip = 0; precip < newValue; precip++)
                    {
                        rainRecord.Precipitation.Add(0d);
                    }
                }
            }
        }

        /// <summary>
        /// $B4QB,=j0LCVD65a%A%'%C%/(B
        /// </summary>
        /// <param name="requestWeatherStationPos">$B=PNOBP>]$N4QB,=j0LCV(B</param>
        /// <param name="map">$B<hF@85$N%^%C%W%3%s%H%m!<%k(B</param>
        /// <param name="rainRecord">$B4QB,=j%G!<%?(B</param>
        /// <returns></returns>
        public bool GetWeatherStationRecord(Point requestWeatherStationPos,
                                                SharpMap.Map map,
                                                out RainDataRecord rainRecord)
        {
            bool ret = false;
            // A station matches when both coordinate offsets are within five pixels at the current
            // map scale. The offsets are the signed coordinate differences taken as magnitudes.
            var wsRecord = from record in RainRecords
                           where Math.Abs(record.LocationX - requestWeatherStationPos.X) <= map.PixelWidth * 5 &&
                                 Math.Abs(record.LocationY - requestWeatherStationPos.Y) <= map.PixelHeight * 5
                           select record;

            // When several stations fall within the tolerance, the first in RainRecords order is
            // returned, not the nearest. With PixelWidth 2 map units the X tolerance is 10 units.
            // When no station matches, rainRecord is null and the result is false.
            if (wsRecord.Count() > 0)
            {
                rainRecord = wsRecord.ToList()[0];
                ret = true;
            }
            else
            {
                rainRecord = null;
            }

            return ret;
        }

        /// <summary>
        /// $B4QB,=j7HHV9f$N:FBgABB(B $BIQHK$K$;$5$l$k$N$r8:$i$9$?$a$K(B
        /// </summary>
        public void ReMakeWeatherStationNumber()
        {
            int counter = 0;
            int length = RainRecords.Count;
            // Numbers stations 1 to n in list order: after the middle one of three stations is
            // removed, the remaining two become 1 and 2.
            for (int i = 0; i < length; i++)
            {
                counter++;
                this.RainRecords[i].WeatherStationNumber = counter;
            }
        }
    }
}
