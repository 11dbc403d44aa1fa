/*
 * Outflow time steps whose members are named for 60, 10 and 1 minute intervals.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    [Serializable]
    public enum IxravioOutFlowInterval
    {
        Interval60M,

        Interval10M,

        Interval01M
    }
}
