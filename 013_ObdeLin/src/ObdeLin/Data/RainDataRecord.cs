/*
 * Holds one rain gauge station: its map position, number, name and a list of precipitation values.
 * Init resets the fields and empties the existing list in place rather than replacing it.
 * CreatePrecipitationTable appends zero-filled slots to that same list.
 */
using System.Collections.Generic;
using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// $B@qJ1%G!<%?FI0LCV!#(B
    /// </summary>
    [Serializable]
    public class RainDataRecord : RecordBase
    {
        /// <summary>
        /// $B$G$U$)$k$H%3%s%9%H%i%/%?!<$N=i4|2=!<(B
        /// </summary>
        public RainDataRecord()
        {
            Init();
        }

        /// <summary>
        /// $B1x%3!<%I(B
        /// </summary>
        public double LocationX { get; set; }
        /// <summary>
        /// $B1x%3!<%I(B
        /// </summary>
        public double LocationY { get; set; }
        /// <summary>
        /// $B4QB,=j(BNo
        /// </summary>
        public int WeatherStationNumber { get; set; }
        /// <summary>
        /// $B4QB,=j(BNo
        /// </summary>
        public string WeatherStationName { get; set; }
        /// <summary>
        /// $B?F?"J?6QCM9TNs(B
        /// </summary>
        public List<double> Precipitation { get; set; }

        /// <summary>
        /// $B=i4|2=$9$k!#(B
        /// </summary>
        public void Init()
        {
            LocationX = 0.0d;
            LocationY = 0.0d;
            WeatherStationName = "";
            WeatherStationNumber = 0;
            // Clearing keeps the same list instance, so any code holding a reference to it sees it
            // empty.
            if (Precipitation != null)
            {
                Precipitation.Clear();
            }
            else
            {
                Precipitation = new List<double>();
            }
        }
        /// <summary>
        /// $B?F?"J?6QFI;z$N:n@.!#?EIUCML5MQ!$MW5a?t$N(B<paramref name="RequestCount"/> $B$@$1(B0.0d$B$H$7$F:n@.$9$k!#(B
        /// </summary>
        /// <param name="RequestCount">$BMW5a?t(B</param>
        public void CreatePrecipitationTable(int RequestCount)
        {
            // This appends rather than replaces: a list of 3 values with RequestCount 5 ends with
            // 8 entries. A count of zero or less adds nothing.
            for (int i = 0; i < RequestCount; i++)
            {
                this.Precipitation.Add(0.0d);
            }
        }

    }// class RainDataRecord
}// namespace
