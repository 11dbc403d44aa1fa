/*
 * Holds a geographic point as a pair of DMS values. Its arithmetic converts each component to
 * decimal degrees, does the math there, and builds a new DMS from the result, so every operator
 * returns a fresh point with normalized degree, minute and second fields.
 */
namespace RenvoZa.Gis
{
    public class BLPoint
    {
        /// <summary>
        /// Empty's components hold MinValue sentinels, and the operators do not test for Empty, so
        /// arithmetic on it produces large numbers rather than Empty.
        /// </summary>
        public static readonly BLPoint Empty = new BLPoint(DMS.Empty, DMS.Empty);

        public BLPoint()
        {
            Longitude = DMS.Empty;
            Latitude = DMS.Empty;
        }

        /// <summary>
        /// Longitude comes first here, while ToString prints latitude first.
        /// </summary>
        public BLPoint(DMS longitude, DMS latitude)
        {
            Longitude = longitude;
            Latitude = latitude;
        }

        public DMS Longitude { get; set; }
        public DMS Latitude { get; set; }

        /// <summary>
        /// Example: 0°40′0″ plus 0°30′0″ adds 0.6667 and 0.5 to get 1.1667 degrees, which the DMS
        /// constructor splits into 1°10′0″.
        /// </summary>
        public static BLPoint operator +(BLPoint v1, BLPoint v2)
        {
            return new BLPoint(
                new DMS(v1.Longitude.ToDecimalNumber() + v2.Longitude.ToDecimalNumber()),
                new DMS(v1.Latitude.ToDecimalNumber() + v2.Latitude.ToDecimalNumber()));
        }

        public static BLPoint operator -(BLPoint v1, BLPoint v2)
        {
            return new BLPoint(
                new DMS(v1.Longitude.ToDecimalNumber() - v2.Longitude.ToDecimalNumber()),
                new DMS(v1.Latitude.ToDecimalNumber() - v2.Latitude.ToDecimalNumber()));
        }

        /// <summary>
        /// 積
        /// </summary>
        /// <param name="p"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static BLPoint operator *(BLPoint p, int n)
        {
            return new BLPoint(
                new DMS(p.Longitude.ToDecimalNumber() * n),
                new DMS(p.Latitude.ToDecimalNumber() * n));
        }

        /// <summary>
        /// 商
        /// </summary>
        /// <param name="p"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static BLPoint operator /(BLPoint p, int n)
        {
            // This is double divided by int, so 1°0′0″ divided by 3 gives 0°20′0″ with no integer
            // truncation.
            return new BLPoint(
                new DMS(p.Longitude.ToDecimalNumber() / n),
                new DMS(p.Latitude.ToDecimalNumber() / n));
        }

        public override string ToString()
        {
            return "緯度：" + Latitude + " 経度：" + Longitude;
        }
    }
}
