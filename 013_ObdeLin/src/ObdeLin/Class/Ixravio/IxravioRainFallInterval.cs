/*
 * Rainfall sheet time steps whose members are named for 60 and 10 minute intervals.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 降雨スプレッドシートのタイムインターバルを表現する型です。
    /// </summary>
    [Serializable]
    public enum IxravioRainFallInterval
    {
        Interval60M,

        Interval10M,
    }
}
