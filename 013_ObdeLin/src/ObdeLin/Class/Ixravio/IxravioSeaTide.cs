using System;
using System.Collections.Generic;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 潮位テーブルクラス
    /// </summary>
    [Serializable]
    public class IxravioSeaTide : IObservationTableBase
    {
        #region メンバ変数

        /// <summary> 潮位値一覧 </summary>
        public List<IxravioSeaTideRecord> Values;

        #endregion
        #region メッソド

        /// <summary>
        /// Values is never null after construction.
        /// </summary>
        public IxravioSeaTide()
        {
            Values = new List<IxravioSeaTideRecord>();
        }

        /// <summary>
        /// テーブルの初期化
        /// </summary>
        public void InitTable(DateTime startDate, int periodHourValue, int interval)
        {
            // Replaces the list, so any list reference taken earlier keeps its old records.
            Values = new List<IxravioSeaTideRecord>();

            // The first record falls on startDate (also when no start is set yet); the loop adds the
            // interval after each record.
            var startD = startDate;

            int maxCount;
            if (interval == 60)
            {
                // Tide tables hold one more record than rain tables because they include the end
                // time. 24 hours at 60 minutes gives 25 records, from start to start+24h.
                maxCount = periodHourValue + 1;
            }
            else
            {
                // At 10 minutes, 24 hours gives 24*6+1 = 145 records, the last at start+1440 min.
                // Zero hours still gives one record at startDate.
                maxCount = periodHourValue * 6 + 1;
            }

            for (var i = 0; i < maxCount; i++)
            {
                var record = new IxravioSeaTideRecord() { ObservationDateTime = startD, SeaTideLevel = 0 };
                Values.Add(record);
                startD = startD.AddMinutes(interval);
            }
        }

        #endregion
    }
}
