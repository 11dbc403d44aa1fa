/*
 * Holds river simulation results per channel. A RiverChannelTable keeps a dictionary of
 * RiverSectionTable snapshots, each listing RiverSectionRecord rows for one output time, plus a
 * separate record list named for maximum water levels. All three classes are serializable, and the
 * constructors create the collections, so a new instance has empty, non-null lists.
 */
using System;
using System.Collections.Generic;

namespace ObdeLin.Data.Graph
{
    [Serializable()]
    public class RiverChannelTable
    {
        public RiverChannelTable()
        {
            TimeOrderList = new Dictionary<int, RiverSectionTable>();
            MaxRiverSecWaterLv = new List<RiverSectionRecord>();
        }
        public int RicverChannelNumber { get; set; }
        /// <summary>
        /// The int key is chosen by whoever fills the dictionary; nothing here ties it to the
        /// OutputTimeSecond of the snapshot stored under it.
        /// </summary>
        public Dictionary<int, RiverSectionTable> TimeOrderList { get; set; }
        public List<RiverSectionRecord> MaxRiverSecWaterLv { get; set; }
    }

    [Serializable()]
    public class RiverSectionRecord
    {
        /// <summary>
        /// Initialize sets the same defaults as the field initializers, OutputTime at
        /// DateTime.MinValue and every number at zero. It can be called again to reset a reused
        /// record to that state.
        /// </summary>
        public RiverSectionRecord()
        {
            Initialize();
        }
        /// <summary>
        /// OutputTime and OutputTimeSecond are set independently; nothing in this class keeps them
        /// consistent with each other.
        /// </summary>
        public DateTime OutputTime { get; set; }
        public int OutputTimeSecond { get; set; }
        public int RiverChannelNumber = 0;
        public int RiverSectionNumber = 0;
        public double RiverSectionDistance = 0.0;
        public double NextRiverSectionDistance = 0.0;
        public double RiverSectionWaterLv = 0.0;
        public double RiverSectionFlowQuantity = 0.0;
        public double RiverSectionFlowSpeed = 0.0;
        public double LeftLeveeCrownHeight = 0.0;
        public double RightLeveeCrownHeight = 0.0;
        public double DeepestChannelFloorHeight = 0.0;
        public double RiverSectionSideInfowSum = 0.0;    //断面要素 河川横流量

        public void Initialize()
        {
            OutputTime = DateTime.MinValue;
            OutputTimeSecond = 0;
            RiverChannelNumber = 0;
            RiverSectionNumber = 0;
            RiverSectionDistance = 0.0;
            NextRiverSectionDistance = 0.0;
            RiverSectionWaterLv = 0.0;
            RiverSectionFlowQuantity = 0.0;
            RiverSectionFlowSpeed = 0.0;
            LeftLeveeCrownHeight = 0.0;
            RightLeveeCrownHeight = 0.0;
            DeepestChannelFloorHeight = 0.0;
            RiverSectionSideInfowSum = 0.0;  //断面要素 河川横流量
        }
    }

    [Serializable()]
    public class RiverSectionTable
    {
        /// <summary>
        /// A new snapshot has no time set (DateTime.MinValue, second 0) and an empty section list.
        /// </summary>
        public RiverSectionTable()
        {
            OutputTime = DateTime.MinValue;
            OutputTimeSecond = 0;
            RiverSections = new List<RiverSectionRecord>();
        }

        public DateTime OutputTime { get; set; }
        public int OutputTimeSecond { get; set; }
        public List<RiverSectionRecord> RiverSections { get; set; }
    }
}
