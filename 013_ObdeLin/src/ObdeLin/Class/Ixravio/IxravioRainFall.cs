using System;
using System.Collections.Generic;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 降雨テーブルクラス
    /// </summary>
    [Serializable]
    public class IxravioRainFall : IObservationTableBase
    {
        #region メンバ変数

        /// <summary> 降雨値一覧 </summary>
        public List<IxravioRainFallRecord> Values;

        #endregion
        #region メッソド

        /// <summary>
        /// Values is never null after construction, so callers can add records without checking.
        /// </summary>
        public IxravioRainFall()
        {
            Values = new List<IxravioRainFallRecord>();
        }

        /// <summary>
        /// テーブルの初期化
        /// </summary>
        public void InitTable(DateTime startDate, int periodHourValue, int interval)
        {
            // Replaces the list rather than clearing it, so any list reference taken earlier keeps
            // its old records.
            Values = new List<IxravioRainFallRecord>();

            // The first record lands exactly on startDate (also when no start is set yet); the loop
            // adds the interval after each record.
            var startD = startDate;

            int maxCount;
            // Any interval other than 60 is counted as six records per hour, the 10-minute case.
            if (interval == 60)
            {
                maxCount = periodHourValue;
            }
            else
            {
                maxCount = periodHourValue * 6;
            }

            // Rain gets one record per interval with no closing record. For 24 hours at 60 minutes
            // that is 24 records from start to start+23h. At 10 minutes it is 144 records, the
            // last at start+1430 min. Zero hours gives an empty table.
            for (var i = 0; i < maxCount; i++)
            {
                var record = new IxravioRainFallRecord() { ObservationDateTime = startD, RainFallValue = 0 };
                Values.Add(record);
                startD = startD.AddMinutes(interval);
            }
        }

        #endregion
    }
}
