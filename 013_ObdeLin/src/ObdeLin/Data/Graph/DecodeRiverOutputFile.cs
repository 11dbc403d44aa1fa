/*
 * Loads the whole file as code page 932 text and walks its rows once. FileHelpers parses each
 * row's fixed fields, and the per-channel values are cut from the same row by column. A row whose
 * section number is not greater than the previous one starts the next output time, which is
 * matched by position to timeList. Each channel's table gets one section table per time index,
 * plus a running per-section record of the highest water level. A row that fails to parse is
 * skipped without moving the time on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using FileHelpers;

namespace ObdeLin.Data.Graph
{
    /// <summary>
    /// 河道水位ファイル(RiverWaterLvFileHeaderDef)を河道ごとの表に読み込む。
    /// 先頭行は見出しとして読み飛ばす。断面番号が前の行より大きくないところから次の出力時刻の断面になり、
    /// 断面の行として読めない行(断面の後に書かれる要素数やメッシュのデータ)は読み飛ばす。
    /// </summary>
    public class DecodeRiverOutputFile
    {
        /// <summary>断面の行の、河道ごとの値(水位・平均流量・平均流速)の始まる桁(項目1～14の幅)</summary>
        private const int ChannelValuesColumn = 135;

        public DecodeRiverOutputFile()
        {
            // The list is only appended to, so DecodeRiverFile adds channels and rows to whatever
            // it already holds.
            RiverRecords = new List<RiverChannelTable>();
        }

        /// <summary>河道ごとの表(河道1から順に)</summary>
        public List<RiverChannelTable> RiverRecords { get; set; }

        /// <summary>
        /// 河道水位ファイルのオープンと読み込み
        /// </summary>
        /// <param name="riverFileName">河道水位ファイル名</param>
        /// <param name="timeList">計算出力時刻リスト(ファイルの時刻順の断面に順に当てる。リストより後の時刻は読まない)</param>
        /// <returns>断面が1つでも読めたらtrue</returns>
        public bool DecodeRiverFile(string riverFileName, List<DateTime> timeList)
        {
            string[] readLines;
            try
            {
                // Only IOException and its subclasses, such as a missing file or directory, become
                // false; other exceptions propagate.
                readLines = File.ReadAllLines(riverFileName, Encoding.GetEncoding(932));
            }
            catch (IOException)
            {
                return false;
            }
            var engine = new FileHelperEngine<RiverWaterLvFileHeaderDef>();
            // Starting at -1, with lastSection at int.MaxValue, makes the first parsed row always
            // open time index 0. Example: section numbers 1,2,3,1,2,3 give time indices
            // 0,0,0,1,1,1, and a repeated number also starts a new time.
            int timeIndex = -1;
            int lastSection = int.MaxValue;
            for (int i = 1; i < readLines.Length; i++)
            {
                RiverWaterLvFileHeaderDef item;
                var values = new List<double>();
                try
                {
                    item = engine.ReadString(readLines[i])[0];
                    // Each channel has three 10-character values: water level, mean discharge,
                    // mean velocity. Channel k+1's level starts at column 135+30k, so channel 2's
                    // level sits at columns 165-174 and its velocity at 185-194. A line too short
                    // makes Substring throw, and the whole row is skipped.
                    for (int k = 0; k < item.RiverChannelNumber * 3; k++)
                    {
                        values.Add(double.Parse(readLines[i].Substring(ChannelValuesColumn + k * 10, 10), CultureInfo.InvariantCulture));
                    }
                }
                catch (Exception)
                {
                    continue;
                }
                if (item.RiverSectionNumber <= lastSection)
                {
                    timeIndex++;
                }
                lastSection = item.RiverSectionNumber;
                // Stops at the first row whose time has no entry in timeList, so with an empty
                // timeList nothing is read and false is returned.
                if (timeIndex >= timeList.Count)
                {
                    break;
                }
                for (int k = 0; k < item.RiverChannelNumber; k++)
                {
                    // Channels are created on first use and numbered by position from 1, so the
                    // row with the most channels decides how many exist.
                    if (RiverRecords.Count <= k)
                    {
                        RiverRecords.Add(new RiverChannelTable { RicverChannelNumber = k + 1 });
                    }
                    RiverChannelTable channel = RiverRecords[k];
                    RiverSectionTable sections;
                    if (!channel.TimeOrderList.TryGetValue(timeIndex, out sections))
                    {
                        // OutputTimeSecond is measured from the first listed time and truncated to
                        // whole seconds.
                        sections = new RiverSectionTable { OutputTime = timeList[timeIndex], OutputTimeSecond = (int)(timeList[timeIndex] - timeList[0]).TotalSeconds };
                        channel.TimeOrderList.Add(timeIndex, sections);
                    }
                    var record = new RiverSectionRecord
                    {
                        OutputTime = sections.OutputTime,
                        OutputTimeSecond = sections.OutputTimeSecond,
                        RiverChannelNumber = k + 1,
                        RiverSectionNumber = item.RiverSectionNumber,
                        RiverSectionDistance = item.RiverSectionDistance,
                        NextRiverSectionDistance = item.NextRiverSectionDistance,
                        RiverSectionWaterLv = values[k * 3],
                        RiverSectionFlowQuantity = values[k * 3 + 1],
                        RiverSectionFlowSpeed = values[k * 3 + 2],
                        LeftLeveeCrownHeight = item.LeftLeveeCrownHeight,
                        RightLeveeCrownHeight = item.RightLeveeCrownHeight,
                        DeepestChannelFloorHeight = item.DeepestChannelFloorHeight,
                        RiverSectionSideInfowSum = item.RiverSectionSideInfowSum
                    };
                    sections.RiverSections.Add(record);
                    // 断面ごとの最高水位
                    int maxIndex = channel.MaxRiverSecWaterLv.FindIndex(r => r.RiverSectionNumber == record.RiverSectionNumber);
                    // Keeps the first record seen for a section number and replaces it only on a
                    // strictly higher level, so a tie keeps the earlier time.
                    if (maxIndex < 0)
                    {
                        channel.MaxRiverSecWaterLv.Add(record);
                    }
                    else if (channel.MaxRiverSecWaterLv[maxIndex].RiverSectionWaterLv < record.RiverSectionWaterLv)
                    {
                        channel.MaxRiverSecWaterLv[maxIndex] = record;
                    }
                }
            }
            return RiverRecords.Count > 0;
        }
    }
}
