/*
 * Extension methods that map a sewage input state to the fill and outline colors used to draw it.
 * Fail is black for both. Liked is Magenta for both, and AlreadyEntered shares that Magenta fill
 * but has a HotPink outline, so those two differ only in outline. Any value outside the five named
 * states throws ArgumentOutOfRangeException naming value.
 */
using System;
using System.Drawing;

namespace ObdeLin.Class.LayerMaker
{
    public static class IxravioSewageColorClassification
    {
        public static Color ToFillColorValue(this IxravioSewageInputStateColor value)
        {
            switch (value)
            {
                case IxravioSewageInputStateColor.NotEntered:
                    return Color.Plum;

                case IxravioSewageInputStateColor.AlreadyEntered:
                    return Color.Magenta;

                case IxravioSewageInputStateColor.NotLiked:
                    return Color.MediumVioletRed;

                case IxravioSewageInputStateColor.Liked:
                    return Color.Magenta;

                case IxravioSewageInputStateColor.Fail:
                    return Color.Black;

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// NotEntered has a Magenta outline over its Plum fill, and NotLiked has an Orchid outline
        /// over MediumVioletRed.
        /// </summary>
        public static Color ToOutLineColorValue(this IxravioSewageInputStateColor value)
        {
            switch (value)
            {
                case IxravioSewageInputStateColor.NotEntered:
                    return Color.Magenta;

                case IxravioSewageInputStateColor.AlreadyEntered:
                    return Color.HotPink;

                case IxravioSewageInputStateColor.NotLiked:
                    return Color.Orchid;

                case IxravioSewageInputStateColor.Liked:
                    return Color.Magenta;

                case IxravioSewageInputStateColor.Fail:
                    return Color.Black;

                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
}
