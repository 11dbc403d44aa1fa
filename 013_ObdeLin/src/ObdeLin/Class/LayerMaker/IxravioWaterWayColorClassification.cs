/*
 * Extension methods that map a waterway input state to fill and outline colors. NotEntered is
 * LightBlue with a Blue outline, AlreadyEntered is Blue with a DeepSkyBlue outline, and Fail is
 * black for both. Only these three states are handled; any other value throws
 * ArgumentOutOfRangeException naming value.
 */
using System;
using System.Drawing;

namespace ObdeLin.Class.LayerMaker
{
    public static class IxravioWaterWayColorClassification
    {
        public static Color ToFillColorValue(this IxravioWaterWayInputStateColor value)
        {
            switch (value)
            {
                case IxravioWaterWayInputStateColor.NotEntered:
                    return Color.LightBlue;

                case IxravioWaterWayInputStateColor.AlreadyEntered:
                    return Color.Blue;

                case IxravioWaterWayInputStateColor.Fail:
                    return Color.Black;

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        public static Color ToOutLineColorValue(this IxravioWaterWayInputStateColor value)
        {
            switch (value)
            {
                case IxravioWaterWayInputStateColor.NotEntered:
                    return Color.Blue;

                case IxravioWaterWayInputStateColor.AlreadyEntered:
                    return Color.DeepSkyBlue;

                case IxravioWaterWayInputStateColor.Fail:
                    return Color.Black;

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

    }
}
