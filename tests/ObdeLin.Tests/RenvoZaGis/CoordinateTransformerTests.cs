/*
 * Converts a latitude/longitude point to plane rectangular coordinates for system 9 and back, and
 * checks how a DMS angle splits decimal degrees.
 */
using RenvoZa.Drawing;
using RenvoZa.Gis;
using Xunit;

namespace ObdeLin.Tests.RenvoZaGis {
	public class CoordinateTransformerTests {
		[Fact]
		public void PlaneAndLatitudeLongitudeConvertBothWays() {
			var origin = new BLPoint(new DMS(139, 50, 0), new DMS(36, 0, 0));
			// For system 9, the point at 36° and 139°50′ maps to exactly (0, 0).
			Assert.Equal(PointD.Zero, CoordinateTransformer.RectangularFromBL(GeoditicSystemType.World, origin, 9));
			var bl = new BLPoint(new DMS(139, 55, 0), new DMS(36, 5, 0));
			PointD xy = CoordinateTransformer.RectangularFromBL(GeoditicSystemType.World, bl, 9);
			Assert.Equal(9249, xy.X, 0);
			Assert.Equal(7505, xy.Y, 0);
			var back = CoordinateTransformer.BLFromRectangular(GeoditicSystemType.World, 9, xy);
			Assert.Equal(36 + 5 / 60D, back.Latitude.ToDecimalNumber(), 1e-5);
			Assert.Equal(139.9167, back.Longitude.ToDecimalNumber(), 3);
			// The Japanese datum gives a different plane position for the same angles.
			Assert.NotEqual(xy, CoordinateTransformer.RectangularFromBL(GeoditicSystemType.Japanese, bl, 9));
			// System number 20 lies beyond the table and throws IndexOutOfRangeException.
			Assert.Throws<System.IndexOutOfRangeException>(() => CoordinateTransformer.RectangularFromBL(GeoditicSystemType.World, bl, 20));
		}

		[Fact]
		public void DmsSplitsDecimalDegrees() {
			var dms = new DMS(35.5125);
			// 0.5125° is 30.75′, so this gives 30′ and 0.75 × 60 = 45″.
			Assert.Equal("35°30′45″", dms.ToString());
			Assert.Equal(35.5125, dms.ToDecimalNumber(), 9);
		}
	}
}
