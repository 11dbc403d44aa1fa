/*
 * Drives the main window's flow-chart items that read GIS files and checks the values they leave
 * on the mesh records. Each test first builds a mesh through the base class. It then clicks an
 * item with its dialogs answered in order: the files it opens, then any input box. Shapefile items
 * start a background area calculation, so WaitForProgress must run before the next item or
 * assertion. The DEM test writes its own file through MemDemReaderTests.WriteDem, and the
 * shapefile tests write theirs through AreaCalcTests.WriteShapefile.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dorlevel.AreaCheckLib;
using ObdeLin.Class.Ixravio;
using ObdeLin.SubForm;
using ObdeLin.Tests.AreaCheckLib;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// The flow-chart items 9–12 make the meshes' ground height from a DEM file and their roughness
	/// (land category), building rate and impervious-area rate from shapefiles.
	/// </summary>
	public class GisDataTests : BasicDataTestBase
	{
		/// <summary>Waits until the progress windows of the area calculation have closed.</summary>
		private static void WaitForProgress()
		{
			// Polls at most 100 times, 50 ms apart (about 5 s). DoEvents lets the background job
			// close its progress window between polls.
			for (int i = 0; i < 100 && Application.OpenForms.OfType<JobProgress>().Any(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			// Fails the test if a progress window is still open once the polls run out.
			Assert.Empty(Application.OpenForms.OfType<JobProgress>());
		}

		[Fact]
		public void GroundHeightFromADemFileOfLatitudeAndLongitude()
		{
			// With no mesh yet, the roughness item only shows a message box, answered with OK. The
			// edit mode still changes, as the next assertion checks.
			ClickFlowItem("粗度係数", DialogWatcher.Answer("メッシュ範囲が設定されていません。", DialogResult.OK));
			Assert.Equal(frmMain.EditMode.ChangeMeshLandCategoryOfRegion, _main.EditState);

			MakeMesh();
			string definition;
			// Points 1.5″ x 2.25″ (about 50 m) apart from 35°59′N 139°48′E (Tokyo datum), over the mesh around (1000, 1000) of zone 9; every other one has no data.
			var dem = MemDemReaderTests.WriteDem(_dir, "543900", "03559001394800", (row, col) => (row + col) % 2 == 0 ? "00100" : "-9999", out definition);
			// The watcher only checks the answer at the head of its queue, so the answers must
			// come in the order the dialogs open: the DEM file, the definition file, then the
			// coordinate-zone input box. A dialog out of order is cancelled and the test fails.
			ClickFlowItem("地盤標高", DialogWatcher.OpenFile(dem), DialogWatcher.OpenFile(definition), DialogWatcher.Input("平面直角座標系", "9"));
			Assert.Equal(9, _main.EditManager.MeshMapData.CoordinateNumber);
			Assert.All(_main.EditManager.MeshMapData.MeshRecords.Cast<ObdeLin.Data.MeshRecord>(), m => Assert.Equal(10.0, m.AverageGroundHigher));
			Assert.Equal(frmMain.EditMode.ChangeMeshAltitudeOfRegion, _main.EditState);
			Assert.Equal(16, Tiles("AltitudeTile").Count);
		}

		[Fact]
		public void RoughnessBuildingAndImperviousRatesFromShapefiles()
		{
			MakeMesh();
			ClickFlowItem("河川の解析方法選択");
			var site = _main.FormManager.FrmAnalyzeCls;
			((DevExpress.XtraEditors.RadioGroup)site.Controls.Find("radgOutFlowCalcDiv", true)[0]).SelectedIndex = 1;
			Press(site, "sbtnUpdate");

			var landUse = AreaCalcTests.WriteShapefile(_dir, "landuse", (805, 1155, 845, 1195, "0100"), (855, 1155, 895, 1195, "0700"));
			var buildings = AreaCalcTests.WriteShapefile(_dir, "buildings", (805, 1155, 835, 1195, "3001"));
			ClickFlowItem("粗度係数", DialogWatcher.OpenFile(landUse));
			WaitForProgress();
			ClickFlowItem("建物占有率", DialogWatcher.OpenFile(buildings));
			WaitForProgress();
			// The building shapefile also serves as the impervious-area source, so the expected
			// impervious rates equal the building shares: 48 for mesh (0,0) and 0 for mesh (1,0).
			ClickFlowItem("不浸透面積占有率", DialogWatcher.OpenFile(buildings));
			WaitForProgress();
			// Mesh (1,1) is expected to keep a roughness of 0.
			Assert.Equal(new[] { 0.06, 0.047, 0 }, new[] { Mesh(0, 0), Mesh(1, 0), Mesh(1, 1) }.Select(m => m.NoBuildingRoughDegree));
			Assert.Equal(new[] { 48d, 0 }, new[] { Mesh(0, 0), Mesh(1, 0) }.Select(m => m.BuildingShare));
			Assert.Equal(new[] { 48d, 0 }, new[] { Mesh(0, 0), Mesh(1, 0) }.Select(m => m.NoPenetrationAreaRate));
			Assert.Equal(16, Tiles("ImperviousAreaRate").Count);
		}

		[Fact]
		public void IxravioLandCategoriesAndBuildingRatesFromShapefiles()
		{
			SwitchToIxravio();
			MakeMesh();
			// Three small land-use polygons share the first mesh. Two carry one code and the third
			// carries another, so that mesh gets both a main category and a sub category. The next
			// mesh is expected to stay Unestablished.
			var landUse = AreaCalcTests.WriteShapefile(_dir, "landuse", (805, 1155, 815, 1165, "0100"), (820, 1155, 830, 1165, "0100"), (835, 1155, 845, 1165, "0700"));
			var buildings = AreaCalcTests.WriteShapefile(_dir, "buildings", (805, 1155, 845, 1195, "3001"));
			ClickFlowItem("粗度係数", DialogWatcher.OpenFile(landUse));
			WaitForProgress();
			ClickFlowItem("建物占有率", DialogWatcher.OpenFile(buildings));
			WaitForProgress();
			Assert.Equal(new[] { IxravioLandCategory.CultivatedLand, IxravioLandCategory.HouseOrBuilding }, new[] { Mesh(0, 0).IxravioLandCategoryMain, Mesh(0, 0).IxravioLandCategorySub });
			Assert.Equal(IxravioLandCategory.Unestablished, Mesh(1, 0).IxravioLandCategoryMain);
			// A single building polygon is expected to put mesh (0,0) in the 50–75 % band and to
			// leave mesh (1,0) in the 0–25 % band.
			Assert.Equal(new[] { IxravioBuildingRate.Rate50To75, IxravioBuildingRate.Rate00To25 }, new[] { Mesh(0, 0).IxravioBuildingRate, Mesh(1, 0).IxravioBuildingRate });
		}
	}
}
