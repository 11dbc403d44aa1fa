using System.Drawing;

namespace ObdeLin.Layers
{
    /// <summary>
    /// 値の範囲 [MinLevel, MaxLevel) と、その範囲のメッシュを塗る色
    /// </summary>
    public class AltitudeColorLevel
    {
        public Color AltiColor { get; set; }

        public double MinLevel { get; set; }

        public double MaxLevel { get; set; }
    }
}
