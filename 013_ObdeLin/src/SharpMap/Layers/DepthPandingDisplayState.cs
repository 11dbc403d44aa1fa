/*
 * Three display states for waterway depth: none, a time series, and maximum ponding depth.
 */
using RenvoZa.Drawing;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Layers;

namespace SharpMap.Layers
{
    /// <summary>
    /// 水路浸水深分布表示の状態
    /// </summary>
    public enum DepthPandingDisplayState
    {
       None,
       TimeSeries,
       MaxDepthPonding,
    }
}
