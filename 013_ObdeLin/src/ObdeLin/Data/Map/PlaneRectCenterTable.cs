/*
 * Gives the origin longitude, in decimal degrees, for each of the 19 plane rectangular coordinate
 * zones as public static fields, named by two-digit zone number. The constructor and finalizer are
 * empty and the class holds no instance state, so callers read the fields directly from the type.
 */
namespace ObdeLin.Data.Map
{
    /// <summary>
    /// 平面直角座標系軸中表
    /// </summary>
    public class PlaneRectCenterTable
    {
        public PlaneRectCenterTable()
        {
        }
        /// <summary>
        /// The empty finalizer does no cleanup.
        /// </summary>
        ~PlaneRectCenterTable()
        {
        }


        public static readonly decimal NewCommomPlane01 = 129.5M;
        public static readonly decimal NewCommomPlane02 = 131M;
        /// <summary>
        /// Fractional minutes are stored rounded to 13 decimal places; for example, one sixth of a
        /// degree appears as 0.1666666666667.
        /// </summary>
        public static readonly decimal NewCommomPlane03 = 132.1666666666667M;
        public static readonly decimal NewCommomPlane04 = 133.5M;
        public static readonly decimal NewCommomPlane05 = 134.3333333333333M;
        public static readonly decimal NewCommomPlane06 = 136M;
        public static readonly decimal NewCommomPlane07 = 137.1666666666667M;
        public static readonly decimal NewCommomPlane08 = 138.5M;
        public static readonly decimal NewCommomPlane09 = 139.8333333333333M;
        public static readonly decimal NewCommomPlane10 = 140.8333333333333M;

        /// <summary>
        /// These three are the grid origin longitudes for zones 11 to 13, each on a quarter
        /// degree.
        /// </summary>
        public static readonly decimal NewCommomPlane11 = 140.25M;
        public static readonly decimal NewCommomPlane12 = 142.25M;
        public static readonly decimal NewCommomPlane13 = 144.25M;

        public static readonly decimal NewCommomPlane14 = 142M;
        public static readonly decimal NewCommomPlane15 = 127.5M;
        public static readonly decimal NewCommomPlane16 = 124M;
        /// <summary>
        /// Zones 17 and 18 reuse the longitudes of zones 02 and 06 (131 and 136), so a longitude
        /// alone does not identify a zone.
        /// </summary>
        public static readonly decimal NewCommomPlane17 = 131M;
        public static readonly decimal NewCommomPlane18 = 136M;
        public static readonly decimal NewCommomPlane19 = 154M;
    }
}
