/*
 * Draws a water-level profile chart along section distance. DrawGraph adds series for each channel
 * table: a water-level line for the requested output time, when that time exists, and always a
 * maximum-water-level line. It then adds the two levee crown lines and the deepest bed line, all
 * taken from the first table's maximum records. AddSeries turns each record list into a line
 * sorted by distance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ObdeLin.Data.Graph;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 河川水位縦断図: 河道ごとに、選んだ時刻の水位と最高水位を、堤防天端高・最深河床高とともに断面の距離に沿って描く
    /// </summary>
    public class frmRiverWaterLvGraph : Form
    {
        private readonly Chart crtRiverGraph = new Chart { Name = "crtRiverGraph", Dock = DockStyle.Fill };

        public frmRiverWaterLvGraph()
        {
            Text = "河川水位縦断図";
            ClientSize = new Size(706, 392);
            // IsStartedFromZero is false so the Y axis fits the elevation range. The newline
            // stacks the two-character axis title vertically.
            crtRiverGraph.ChartAreas.Add(new ChartArea { AxisX = { Title = "距離" }, AxisY = { Title = "標" + Environment.NewLine + "高", IsStartedFromZero = false } });
            crtRiverGraph.Legends.Add(new Legend());
            // This title holds the output time that DrawGraph writes.
            crtRiverGraph.Titles.Add(new Title { Alignment = ContentAlignment.TopRight });
            Controls.Add(crtRiverGraph);
        }

        /// <summary>河川水位縦断グラフの表示</summary>
        /// <param name="riverData">河道ごとの表</param>
        /// <param name="displayIndex">表示する出力時刻の位置</param>
        public void DrawGraph(List<RiverChannelTable> riverData, int displayIndex)
        {
            foreach (RiverChannelTable channel in riverData)
            {
                RiverSectionTable sections;
                // If displayIndex is not a key, the channel gets only its maximum-water-level
                // line.
                if (channel.TimeOrderList.TryGetValue(displayIndex, out sections))
                {
                    AddSeries("河道" + channel.RicverChannelNumber + " 水位", sections.RiverSections, r => r.RiverSectionWaterLv);
                    // The title is overwritten per channel, so it shows the time of the last
                    // channel that has this index.
                    crtRiverGraph.Titles[0].Text = sections.OutputTime.ToString("yyyy年MM月dd日 HH時mm分ss秒");
                }
                AddSeries("河道" + channel.RicverChannelNumber + " 最高水位", channel.MaxRiverSecWaterLv, r => r.RiverSectionWaterLv);
            }
            // 断面の形は時刻によらないので、最高水位の断面から描く
            AddSeries("左岸堤防高", riverData[0].MaxRiverSecWaterLv, r => r.LeftLeveeCrownHeight);
            // riverData[0] requires at least one table, and only the first channel's sections give
            // the levee and bed lines.
            AddSeries("右岸堤防高", riverData[0].MaxRiverSecWaterLv, r => r.RightLeveeCrownHeight);
            AddSeries("最深河床高", riverData[0].MaxRiverSecWaterLv, r => r.DeepestChannelFloorHeight);
        }

        private void AddSeries(string name, List<RiverSectionRecord> records, Func<RiverSectionRecord, double> value)
        {
            var series = new Series(name) { ChartType = SeriesChartType.Line };
            // Sorting by distance draws the line in order along the channel, whatever the order of
            // the records list.
            foreach (RiverSectionRecord record in records.OrderBy(r => r.RiverSectionDistance))
            {
                var point = new DataPoint();
                point.SetValueXY(record.RiverSectionDistance, value(record));
                series.Points.Add(point);
            }
            crtRiverGraph.Series.Add(series);
        }
    }
}
