/*
 * Declares one call that sets up a table from a start date, hours and an interval.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// スプレッドシートの基底クラスです。
    /// </summary>
    public interface IObservationTableBase
    {
        void InitTable(DateTime startDate, int periodHourValue, int interval);
    }
}
