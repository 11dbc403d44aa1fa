using System.IO;
using System.Linq;
using System.Text;
using ObdeLin.Class.GisDataParser;
using Xunit;

namespace ObdeLin.Tests.Program {
	public class MemDemReaderTests {
		// A second-mesh definition line and a 5 m DEM file of that mesh: header with the mesh code
		// and the base latitude/longitude, then 200 rows of 200 five-byte heights in 0.1 m.
		[Fact]
		public void ReadsBoundaryAndHeightsOfADemFileMadeHere() {
			var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			var sjis = Encoding.GetEncoding(932);
			var def = Path.Combine(dir, "2ndMesh.csv");
			File.WriteAllText(def, "MeshCode,MapName\r\n533945,東京,35.6666,139.75,35.67,139.7468,A,35.6666,139.875,35.67,139.8718,A,35.75,139.75,35.7532,139.7468,A,35.75,139.875,35.7532,139.8718,A,\r\n", sjis);
			var dem = Path.Combine(dir, "533945.mem");
			var lines = new StringBuilder("533945" + new string(' ', 23) + "0354000" + "1394500\r\n");
			for (int row = 0; row < 200; row++) {
				lines.Append(new string(' ', 9));
				for (int col = 0; col < 200; col++)
					lines.Append(row == 0 && col == 1 ? "-9999" : (row * 10 + col % 10).ToString("00000"));
				lines.Append("\r\n");
			}
			File.WriteAllText(dem, lines.ToString(), sjis);

			var reader = new MemDemReader(def);
			global::RenvoZa.Gis.BLRectangle boundary;
			Assert.True(reader.GetBoundary(dem, out boundary));
			Assert.Equal(35.67, boundary.BottomLeft.Latitude.ToDecimalNumber(), 4);
			Assert.Equal(139.8718, boundary.TopRight.Longitude.ToDecimalNumber(), 4);

			AltitudePoint[] points;
			int x, y;
			Assert.True(reader.GetPoints(dem, out points, out x, out y));
			Assert.Equal(200, x);
			Assert.Equal(40000, points.Count(p => p != null));
			Assert.Equal(0.0, points[0].Altitude);
			Assert.Equal(-9999.9, points[1].Altitude);
			Assert.Equal(199.9, points[39999].Altitude, 6);
			// Rows run from north to south, so the first row lies north of the last.
			Assert.True(points[0].BLLocation.Latitude.ToDecimalNumber() > points[39999].BLLocation.Latitude.ToDecimalNumber());

			Assert.False(reader.GetBoundary(Path.Combine(dir, "none.mem"), out boundary));
			Directory.Delete(dir, true);
		}
	}
}
