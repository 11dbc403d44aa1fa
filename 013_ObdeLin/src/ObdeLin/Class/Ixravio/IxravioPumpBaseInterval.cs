/*
 * Pump rule time steps whose members are named for 60 and 10 minute intervals.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 995　ポンプルールのタイムインターバルをあらわす列挙型
    /// </summary>
    [Serializable]
    public enum IxravioPumpBaseInterval
    {
        Interval60M,
        Interval10M,
    }
}
