/*
 * Runs the area calculation from start to finish on three 10 × 20 meshes, using building and
 * land-use shapefiles written to a temporary folder that each test instance creates and deletes.
 * The parent form is shown because each calculation step opens a progress form owned by it.
 * RunWithProgress finds that form, checks that it reached 100 and pumps messages until it is
 * disposed. The steps run in order on one AreaCalc, so the building records loaded by
 * InitBuildingRecords are there when the building and no-penetration rates are computed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.AreaCheckLib;
using Dorlevel.AreaCheckLib.DataClass;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using Xunit;
using BoundingBox = SharpMap.Geometries.BoundingBox;

namespace ObdeLin.Tests.AreaCheckLib {
	public class AreaCalcTests : IDisposable {
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "AreaCalcTests" + Guid.NewGuid().ToString("N"));
		private readonly Form _parent = new Form();

		public AreaCalcTests() {
			Directory.CreateDirectory(_dir);
			_parent.Show();
		}

		public void Dispose() {
			_parent.Dispose();
			Directory.Delete(_dir, true);
		}

		/// <summary>A shapefile of rectangles (minX, minY, maxX, maxY), each with its land-use code.</summary>
		internal static string WriteShapefile(string dir, string name, params (double, double, double, double, string)[] shapes) {
			var factory = new GeometryFactory();
			string path = Path.Combine(dir, name + ".shp");
			// Envelope takes (x1, x2, y1, y2), so the tuple's (minX, minY, maxX, maxY) is passed
			// as Item1, Item3, Item2, Item4.
			Shapefile.WriteAllFeatures(shapes.Select(s => (IFeature)new Feature(
				factory.ToGeometry(new Envelope(s.Item1, s.Item3, s.Item2, s.Item4)),
				new AttributesTable { { "CODE", s.Item5 } })), path);
			return path;
		}

		/// <summary>10 x 20 meshes side by side from x = 0.</summary>
		private static MeshRecord Mesh(int column) {
			return new MeshRecord { TopLeftX = column * 10, TopRightX = column * 10 + 10, BottomRightY = 0, TopRightY = 20, MeshWidth = 10, MeshHeight = 20 };
		}

		/// <summary>Runs one calculation and checks that its progress form reports completion and closes.</summary>
		private void RunWithProgress(Action calc) {
			calc();
			var progress = _parent.OwnedForms.OfType<JobProgress>().Single();
			Assert.Equal(100, progress.ProgressValue);
			Assert.True(progress.IsCancel);
			// The form is disposed only after queued messages are handled, so messages are pumped
			// for up to about 5 s (100 tries × 50 ms) before the assert.
			for (int i = 0; i < 100 && !progress.IsDisposed; i++) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			Assert.True(progress.IsDisposed);
		}

		[Fact]
		public void RatesOfMeshesFromShapefiles() {
			string buildings = WriteShapefile(_dir, "buildings", (2, 2, 7, 6, "0700"), (8, 1, 12, 5, "0700"));
			string landUse = WriteShapefile(_dir, "landuse", (1, 1, 3, 3, "0100"), (4, 4, 6, 6, "0100"), (7, 7, 9, 9, "0700"), (12, 2, 14, 4, "0700"));
			var calc = new AreaCalc(_parent);
			calc.AreaCalcMeshs.MeshRecords.AddRange(new[] { Mesh(0), Mesh(1), Mesh(2) });
			var meshes = calc.AreaCalcMeshs.MeshRecords;

			Assert.Equal(2, calc.InitBuildingRecords(buildings, new BoundingBox(0, 0, 30, 20)));
			RunWithProgress(calc.GetBuildingRates);
			// Mesh 0 spans x 0–10. It gets the whole first building, (7−2)×(6−2) = 20, plus the
			// part of the second building at x 8–10, 2×4 = 8, which gives 28. Mesh 1 gets the rest
			// of the second building at x 10–12, which is 8. Divided by the mesh area of 200 and
			// multiplied by 100, these give rates of 14 and 4.
			Assert.Equal(new[] { 28D, 8D, 0D }, meshes.Select(m => m.BuildingAreaSum));
			Assert.Equal(new[] { 14D, 4D, 0D }, meshes.Select(m => m.BuildingAreaRate));

			RunWithProgress(calc.GetNoPenetrationAreaRate);
			Assert.Equal(new[] { 14D, 4D, 0D }, meshes.Select(m => m.NoPenetrationAreaRate));

			RunWithProgress(() => calc.GetIxravioGroundAttributeRecords(landUse));
			// In mesh 0, the two 0100 squares cover 4 + 4 = 8 and the 0700 square covers 4, so the
			// larger category is the main one and the other is the sub. Mesh 1 has only the 0700
			// square at x 12–14. Mesh 2 has no land use, so both of its categories are
			// Unestablished.
			Assert.Equal(new[] { IxravioLandCategory.CultivatedLand, IxravioLandCategory.HouseOrBuilding, IxravioLandCategory.Unestablished },
				meshes.Select(m => m.IxravioLandCategoryMain).ToArray());
			Assert.Equal(new[] { IxravioLandCategory.HouseOrBuilding, IxravioLandCategory.Unestablished, IxravioLandCategory.Unestablished },
				meshes.Select(m => m.IxravioLandCategorySub).ToArray());

			// A land use that only touches the last mesh's edge gives it no area, so its rate stays 0 instead of NaN
			string edge = WriteShapefile(_dir, "edge", (30, 0, 32, 20, "0100"));
			RunWithProgress(() => calc.GetGroundAttributeRecords(edge));
			Assert.Equal(new[] { 0D, 0D, 0D }, meshes.Select(m => m.NotBuildingRoughRate));
		}
	}
}
