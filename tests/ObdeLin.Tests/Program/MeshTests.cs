/*
 * Builds a mesh grid with the main window's map tools and checks the mesh records, the edit state
 * and the tile colours that result. BasicDataTestBase turns world positions into image points
 * through the map's current view, so ShowMap has to fix that view before At is used. MakeMesh does
 * this in order: it chooses the mesh tool, fixes the view, then drags. Dialog watchers are passed
 * with the action that opens the dialog, so they are ready when it appears. Mesh then reads
 * records by column from the left and row from the top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using SharpMap.Data;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// The map actions of the basic-data tests: a view in whole metres, a mesh, clicks on the map.
	/// </summary>
	public abstract class BasicDataTestBase : MainWindowTestBase
	{
		/// <summary>The image point of a world position.</summary>
		protected System.Drawing.Point At(double x, double y)
		{
			// WorldToImage gives fractional pixels and Round takes the nearest one; after ShowMap
			// a whole-metre position falls exactly on a pixel, so the click hits the intended
			// mesh.
			return System.Drawing.Point.Round(_main.MapViewObj.Map.WorldToImage(new SharpMap.Geometries.Point(x, y)));
		}

		/// <summary>The engine chosen from the flow chart, with its data reset confirmed.</summary>
		protected void SwitchToIxravio()
		{
			// Both watchers go with the flow-chart click: the engine form is filled by pressing
			// SelectIxravio, and the reset question that follows is answered Yes.
			ClickFlowItem("解析種別の選択",
				DialogWatcher.Fill("SelectEngineForm", f => PressButton(f, "SelectIxravio")),
				DialogWatcher.Answer("エンジンを選択すると入力データが初期化されます。\r\n解析エンジンを X-Ixravio にしますか？", DialogResult.Yes));
		}

		/// <summary>A region drawn with the tool of this button, closed with Enter and its dialog filled.</summary>
		protected void EditRegion(string button, string dialog, Action<Form> fill, params double[] xy)
		{
			// The tool is chosen first, then the vertices are clicked. Enter closes the outline
			// and opens the dialog, where fill sets the values before UpdateFields applies them.
			Click(button);
			ClickOnMap(xy);
			Press(Keys.Return, DialogWatcher.Fill(dialog, f =>
			{
				fill(f);
				((Button)f.Controls.Find("UpdateFields", true)[0]).PerformClick();
			}));
		}

		/// <summary>A view of 1 m to the pixel around (1000, 1000).</summary>
		protected void ShowMap()
		{
			var map = _main.MapViewObj.Map;
			// Map.Zoom is the world width across the map, so setting it to the pixel width gives
			// one metre per pixel.
			map.Zoom = map.Size.Width;
			map.Center = new SharpMap.Geometries.Point(1000, 1000);
			var middle = map.WorldToImage(map.Center);
			// The centre can fall between pixels, so it is moved by the fractional part. If
			// middle.X is 200.5, Round gives 200 and the centre X becomes 1000.5, which puts world
			// X 1000 on pixel 200. Image Y grows downward, which is why the sign is reversed for
			// Y.
			map.Center = new SharpMap.Geometries.Point(1000 + middle.X - Math.Round(middle.X), 1000 - middle.Y + Math.Round(middle.Y));
		}

		/// <summary>4 x 4 meshes of 50 m from (800, 1000) to (1000, 1200), dragged on the map.</summary>
		protected void MakeMesh()
		{
			Click("tsbToolItems_MapDrawMesh");
			ShowMap();
			// The drag runs from the top-left corner (800, 1200) to the bottom-right corner (1000,
			// 1000), 200 m each way. At 50 m meshes that gives 4 columns and 4 rows.
			Drag(At(800, 1200), At(1000, 1000));
		}

		/// <summary>
		/// x counts columns eastward and y counts rows southward from the top-left mesh; the tests
		/// below rely on this, with Mesh(0, 0) at (825, 1175) and Mesh(3, 3) at (975, 1025).
		/// </summary>
		protected MeshRecord Mesh(int x, int y)
		{
			return _main.EditManager.MeshMapData.GetMeshRecord(x, y);
		}

		/// <summary>Clicks the vertices of a region on the map.</summary>
		protected void ClickOnMap(params double[] xy)
		{
			for (int i = 0; i < xy.Length; i += 2)
			{
				// xy holds x, y pairs. Each vertex is a press and a release at the same point, so
				// the tool sees a click and not a drag.
				MouseOnMap("OnMouseDown", At(xy[i], xy[i + 1]));
				MouseOnMap("OnMouseUp", At(xy[i], xy[i + 1]));
			}
		}

		/// <summary>The colours of the tiles a layer draws.</summary>
		protected List<Color> Tiles(string layerName)
		{
			// A box of ±1e9 takes in every feature of the layer, so the list holds one colour per
			// drawn tile, in the order the provider returns its rows.
			var ds = new FeatureDataSet();
			((SharpMap.Layers.VectorLayer)_main.MapViewObj.Map.GetLayerByName(layerName)).DataSource
				.ExecuteIntersectionQuery(new SharpMap.Geometries.BoundingBox(-1e9, -1e9, 1e9, 1e9), ds);
			return ds.Tables[0].Rows.Cast<FeatureDataRow>().Select(r => (Color)r["TileColor"]).ToList();
		}

	}

	/// <summary>
	/// Mesh range and origin, calculation area, mesh attributes of clicked meshes and of drawn regions.
	/// </summary>
	public class MeshTests : BasicDataTestBase
	{
		[Fact]
		public void MeshRangeAsksBeforeResettingMeshDependentData()
		{
			// The manhole is clicked at (825, 1175), inside mesh (0, 0), so it gets a nonzero mesh
			// number.
			MakeMesh();
			Click("EditManHoleOfEditDrainManHole");
			ClickOnMap(825, 1175);
			var manhole = _main.EditManager.ManHoleData.ManHoleRecords.Single();
			Assert.NotEqual(0, manhole.ManHoleMeshNumber);
			// Answering No must leave the tool unchosen and the manhole's mesh number untouched.
			var question = DialogWatcher.Answer("入力されているデータの削除や初期化が行われます。" + Environment.NewLine + "続行しますか？", DialogResult.No);
			Click("tsbToolItems_MapDrawMesh", question);
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);
			Assert.NotEqual(0, manhole.ManHoleMeshNumber);

			Click("tsbToolItems_MapDrawMesh", DialogWatcher.Answer("入力されているデータの削除や初期化が行われます。" + Environment.NewLine + "続行しますか？", DialogResult.Yes));
			// A range 300 m by 100 m gives 6 × 2 meshes of 50 m. The Yes answer reset the
			// manhole's mesh number to 0.
			Drag(At(700, 1200), At(1000, 1100));
			Assert.Equal(6, _main.EditManager.MeshDivInfo.DivisionCountX);
			Assert.Equal(2, _main.EditManager.MeshDivInfo.DivisionCountY);
			Assert.Equal(0, manhole.ManHoleMeshNumber);
		}

		[Fact]
		public void MeshRangeByCountsAndMeshOrigin()
		{
			// Counts typed into the boxes and confirmed, pair by pair, as a user tries again after a refusal.
			Func<int[], Action<Form>> counts = typed => f =>
			{
				// Each pair is typed and confirmed in turn until the form reports OK. If no pair
				// is accepted, Cancel closes the form.
				for (var i = 0; i < typed.Length && f.DialogResult != DialogResult.OK; i += 2)
				{
					f.Controls.Find("spneXCount", true)[0].Controls.OfType<TextBox>().Single().Text = typed[i].ToString();
					f.Controls.Find("spneYCount", true)[0].Controls.OfType<TextBox>().Single().Text = typed[i + 1].ToString();
					((Button)f.Controls.Find("sbtnUpdate", true)[0]).PerformClick();
				}
				if (f.DialogResult != DialogResult.OK)
				{
					((Button)f.Controls.Find("sbtnCancel", true)[0]).PerformClick();
				}
			};
			// 400 × 400 alone is refused, so the form is cancelled and the edit mode goes back to
			// Pointer.
			Click("tsbToolItems_MapDrawMesh2", DialogWatcher.Fill("frmMeshArea", counts(new[] { 400, 400 })));
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);

			Click("tsbToolItems_MapDrawMesh2", DialogWatcher.Fill("frmMeshArea", counts(new[] { 400, 400, 3, 2 })));
			ShowMap();
			// The click places the 3 × 2 mesh with (900, 900) as its bottom-left corner, so it
			// spans 150 m east to 1050 and 100 m north to 1000. BotoomRight is the property name
			// as the record has it.
			ClickOnMap(900, 900);
			var div = _main.EditManager.MeshDivInfo;
			Assert.Equal(new[] { 3, 2 }, new[] { div.DivisionCountX, div.DivisionCountY });
			Assert.Equal(new[] { 900d, 1000d, 1050d, 900d }, new[] { div.TopLeft.X, div.TopLeft.Y, div.BotoomRight.X, div.BotoomRight.Y });

			Click("tsbToolItems_MapOrigin");
			// The message appears during the click itself, so it is answered inside the click.
			// (1025, 925) lies in column 2 (1000–1050) and row 1 (950–900). That mesh becomes
			// index (0, 0), which puts Mesh(0, 0) at (-2, -1).
			Answering(() => ClickOnMap(1025, 925), DialogWatcher.Answer("メッシュ位置を再設定しました", DialogResult.OK));
			Assert.Equal(new[] { 0, 0 }, new[] { Mesh(2, 1).MeshHorizontalIndex, Mesh(2, 1).MeshVerticalIndex });
			Assert.Equal(new[] { -2, -1 }, new[] { Mesh(0, 0).MeshHorizontalIndex, Mesh(0, 0).MeshVerticalIndex });
		}

		[Fact]
		public void CalculationAreaPolygonAndClickedMeshes()
		{
			MakeMesh();
			Click("tsbToolItems_MapUnCalcMeshArea");
			// The outline covers mesh centres at 875 and 925 on both axes. Its fifth vertex bends
			// the left side towards (820, 1000), yet only columns 1–2 and rows 1–2 are expected as
			// calculation meshes.
			ClickOnMap(860, 1140, 940, 1140, 940, 1060, 860, 1060, 820, 1000);
			RightClickOnMap(At(820, 1000));
			Press(Keys.Return, DialogWatcher.Answer("指定した範囲で計算対象を再設定してもよろしいですか？", DialogResult.Yes));
			// calc is a deferred query, so each Count below reads the records again.
			var calc = _main.EditManager.MeshMapData.MeshRecords.Cast<MeshRecord>().Where(m => m.MeshType == MeshDataTable.MeshType.CalculationMesh);
			Assert.Equal(new[] { 11, 12, 21, 22 }, calc.Select(m => m.MeshRealXIndex * 10 + m.MeshRealYIndex).OrderBy(n => n));
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);

			Click("tsbToolItems_MapUnCalcMeshArea");
			ClickOnMap(810, 1190, 990, 1190, 990, 1010);
			// Escape drops the unfinished outline, so the four calculation meshes stay as they
			// were.
			Press(Keys.Escape);
			Assert.Equal(4, calc.Count());

			Click("CalcMeshRectOfEditMeshAttr");
			// (825, 1175) is mesh (0, 0). (700, 700) lies outside the grid and adds nothing, and
			// (975, 1025) is mesh (3, 3), which was not a calculation mesh, so the count goes from
			// 4 to 5.
			ClickOnMap(825, 1175, 700, 700);
			Click("NullMeshOfEditMeshAttr");
			ClickOnMap(975, 1025);
			Assert.Equal(MeshDataTable.MeshType.CalculationMesh, Mesh(0, 0).MeshType);
			Assert.Equal(MeshDataTable.MeshType.Empty, Mesh(3, 3).MeshType);
			Assert.Equal(5, calc.Count());
		}

		[Fact]
		public void AltitudeOfARegionColouredInTheUsersRange()
		{
			MakeMesh();
			var grid = _main.FormManager.FrmMeshGridEditer;
			((CheckBox)grid.Controls.Find("chkeUserAlti", true)[0]).Checked = true;
			grid.Controls.Find("txeMinAlti", true)[0].Text = "0";
			grid.Controls.Find("txeMaxAlti", true)[0].Text = "40";
			// The outline 810–890 by 1110–1190 covers columns 0–1 and rows 0–1, so Mesh(2, 2)
			// keeps 0.
			EditRegion("EditMeshAltitudeOfRegion", "EditMeshAltitude", f => f.Controls.Find("MeshAltiValue", true)[0].Text = "25",
				810, 1190, 890, 1190, 890, 1110, 810, 1110);
			Assert.Equal(new[] { 25d, 25d, 0d }, new[] { Mesh(0, 0).AverageGroundHigher, Mesh(1, 1).AverageGroundHigher, Mesh(2, 2).AverageGroundHigher });
			var tiles = Tiles("AltitudeTile");
			Assert.Equal(16, tiles.Count);
			Assert.Equal(2, tiles.Distinct().Count());
			// Within the user range of 0–40, the 4 meshes at 25 m share one colour and the 12 at 0
			// share the other; the last tile belongs to the twelve.
			Assert.Equal(4, tiles.Count(c => c != tiles.Last()));
		}
	
		[Fact]
		public void IxravioAttributeLandCategoryAndBuildingRateOfRegions()
		{
			SwitchToIxravio();
			MakeMesh();
			// choose builds a form action that selects the radio item at index in the named group.
			Func<string, int, Action<Form>> choose = (list, index) => f => ((DevExpress.XtraEditors.RadioGroup)f.Controls.Find(list, true)[0]).SelectedIndex = index;
			EditRegion("EditMeshAttrOfRegion", "EditMeshAttibute", choose("MeshAttrs", 3), 810, 1190, 940, 1190, 940, 1110, 810, 1110);
			// The + operator chains the two actions, so the land category is picked first and then
			// the update target.
			EditRegion("EditMeshLandCategoryOfRegion", "EditMeshLandCategory", choose("LandCategoryList", 1) + choose("UpdateTarget", 0), 810, 1090, 890, 1090, 890, 1010);
			EditRegion("EditMeshBuildingRateOfRegion", "EditMeshBuildingRate", choose("BuildingRateList", 3), 910, 1090, 990, 1090, 990, 1010);
			// The first outline reaches x 940, part way into column 2, and rows 0–1. The second
			// covers columns 0–1 and the third columns 2–3, both in rows 2–3.
			Assert.Equal(IxravioMeshClass.RiverOrLake, Mesh(0, 0).IxravioMeshAttribute);
			Assert.True(Mesh(1, 0).IxravioHasRiverOrLake);
			Assert.Equal(IxravioMeshClass.CalculationMesh, Mesh(3, 1).IxravioMeshAttribute);
			Assert.Equal(IxravioLandCategory.CultivatedLand, Mesh(0, 2).IxravioLandCategoryMain);
			Assert.Equal(IxravioLandCategory.Unestablished, Mesh(2, 2).IxravioLandCategoryMain);
			Assert.Equal(IxravioBuildingRate.Rate75Over, Mesh(3, 3).IxravioBuildingRate);
			// Four of the ten building-rate tiles have the colour of the 2 × 2 region given index
			// 3.
			Assert.Equal(new[] { 10, 4 }, new[] { Tiles("BuildingRateTile").Count, Tiles("BuildingRateTile").Count(c => c == Color.FromArgb(180, 255, 0, 0)) });
		}
	}
}
