using System;
using System.IO;
using System.Linq;
using System.Text;
using ObdeLin.Class.GisDataParser;
using Xunit;

namespace ObdeLin.Tests.Program {
	public class MemDemReaderTests {
		/// <summary>
		/// A second-mesh definition line of the mesh code and a DEM file (50 m mesh) of that mesh: header with the mesh code
		/// and the base latitude/longitude (DDDMMSS), then 200 rows of 200 five-byte heights in 0.1 m.
		/// </summary>
		internal static string WriteDem(string dir, string meshCode, string baseLatLong, Func<int, int, string> height, out string definition) {
			var sjis = Encoding.GetEncoding(932);
			definition = Path.Combine(dir, "2ndMesh.csv");
			File.WriteAllText(definition, "MeshCode,MapName\r\n" + meshCode + ",東京,35.6666,139.75,35.67,139.7468,A,35.6666,139.875,35.67,139.8718,A,35.75,139.75,35.7532,139.7468,A,35.75,139.875,35.7532,139.8718,A,\r\n", sjis);
			var dem = Path.Combine(dir, meshCode + ".mem");
			var lines = new StringBuilder(meshCode + new string(' ', 23) + baseLatLong + "\r\n");
			for (int row = 0; row < 200; row++) {
				lines.Append(new string(' ', 9));
				for (int col = 0; col < 200; col++)
					lines.Append(height(row, col));
				lines.Append("\r\n");
			}
			File.WriteAllText(dem, lines.ToString(), sjis);
			return dem;
		}

		[Fact]
		public void ReadsBoundaryAndHeightsOfADemFileMadeHere() {
			var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			string def;
			var dem = WriteDem(dir, "533945", "03540001394500", (row, col) => row == 0 && col == 1 ? "-9999" : (row * 10 + col % 10).ToString("00000"), out def);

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
