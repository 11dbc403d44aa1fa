/*
 * Serializable observation record that holds a flood volume in cubic metres and a flood depth in
 * metres on top of ObservationRecordBase; both start at 0.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    [Serializable]
    public class OutFloodValueRecord : ObservationRecordBase
    {
        public OutFloodValueRecord()
        {
            FloodVolume = 0;
            WaterLevel = 0;
        }

        #region プロパティ

        /// <summary> 氾濫量 m3 </summary>
        public double FloodVolume { get; set; }

        /// <summary> 氾濫水深 m </summary>
        public double WaterLevel { get; set; }

        #endregion
    }
}
