/*
 * Holds one elevation sample: a height in metres paired with either a plane rectangular Location
 * or a latitude/longitude BLLocation. Each constructor fills only one of the two positions.
 */
using SharpMap.Geometries;

namespace ObdeLin.Class.GisDataParser
{
    /// <summary>
    /// 標高データの一点（平面直角座標または緯度経度と、標高）
    /// </summary>
    public class AltitudePoint
    {
        public AltitudePoint()
        {
        }

        public AltitudePoint(Point location, double altitude)
        {
            Location = location;
            Altitude = altitude;
        }

        /// <summary>
        /// Leaves Location null; SetGroundHeight fills it in after projecting BLLocation to plane
        /// coordinates.
        /// </summary>
        public AltitudePoint(RenvoZa.Gis.BLPoint blLocation, double altitude)
        {
            BLLocation = blLocation;
            Altitude = altitude;
        }

        /// <summary>平面直角座標の位置</summary>
        public Point Location { get; set; }

        /// <summary>緯度経度の位置</summary>
        public RenvoZa.Gis.BLPoint BLLocation { get; set; }

        /// <summary>標高(m)</summary>
        public double Altitude { get; set; }
    }
}
