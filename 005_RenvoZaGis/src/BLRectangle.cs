/*
 * Pairs two BLPoint corners as a latitude/longitude box, and the constructor stores them without
 * checking their order.
 */
namespace RenvoZa.Gis
{
    public class BLRectangle
    {
        public BLRectangle(BLPoint bottomLeft, BLPoint topRight)
        {
            BottomLeft = bottomLeft;
            TopRight = topRight;
        }

        public static readonly BLRectangle Empty = new BLRectangle(BLPoint.Empty, BLPoint.Empty);

        public BLPoint BottomLeft { get; set; }
        public BLPoint TopRight { get; set; }
    }
}
