/*
 * Exercises the main window's map view through the base class's reflection helpers: tool clicks,
 * synthetic mouse and wheel events, and hovering. The constructor fixes the map centre at (1000,
 * 1000) and the zoom at 1000, so image points map to known world points and pan amounts can be
 * derived from PixelSize. Most tests build a mesh and one manhole with MeshWithManhole and then
 * check results on the map and the window. These include the edit mode, the selection, Center,
 * Zoom and Envelope, layer Enabled flags, label texts, the status-bar text and a saved screenshot.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObdeLin.Class;
using SharpMap;
using SharpMap.Geometries;
using SharpMap.Layers;
using Xunit;
using DrawingPoint = System.Drawing.Point;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// Selecting with the pointer tools, pan, zoom, the status-bar read-out, layer display, map image.
	/// </summary>
	public class MapViewTests : MainWindowTestBase
	{
		/// <summary>
		/// The map owned by the main window's view; tests read and set its Center and Zoom
		/// directly.
		/// </summary>
		private readonly Map _map;

		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts from a new window with
		/// this same view.
		/// </summary>
		public MapViewTests()
		{
			_map = _main.MapViewObj.Map;
			_map.Center = new SharpMap.Geometries.Point(1000, 1000);
			_map.Zoom = 1000;
		}

		/// <summary>A mesh over the image rectangle (100,100)–(300,250) with one manhole at (200,200).</summary>
		private void MeshWithManhole()
		{
			// The mesh is drawn by dragging with the mesh tool. Then a single mouse-down in
			// manhole mode places the manhole inside it.
			Click("tsbToolItems_MapDrawMesh");
			Drag(new DrawingPoint(100, 100), new DrawingPoint(300, 250));
			Click("EditManHoleOfEditDrainManHole");
			MouseOnMap("OnMouseDown", new DrawingPoint(200, 200));
		}

		private static void AssertInside(BoundingBox inner, BoundingBox outer)
		{
			// The 1e-6 tolerance absorbs floating rounding in the world conversions. The message
			// shows both boxes when the check fails.
			Assert.True(outer.Left <= inner.Left + 1e-6 && inner.Right <= outer.Right + 1e-6 && outer.Bottom <= inner.Bottom + 1e-6 && inner.Top <= outer.Top + 1e-6, inner + " in " + outer);
		}

		private string StatusText
		{
			get { return Control<ToolStripStatusLabel>("PositionInfo").Text; }
		}

		[Fact]
		public void PointerToolsSelectWhatTheirModeIsFor()
		{
			MeshWithManhole();
			Click("MapSelectItemOfEditDrainManHole");
			Assert.Equal(frmMain.EditMode.PointerObnodorManHole, _main.EditState);
			// A press on the manhole selects its record. A press at (150, 120), inside the mesh
			// but away from the manhole, then empties the selection.
			MouseOnMap("OnMouseDown", new DrawingPoint(200, 200));
			Assert.Same(_main.EditManager.ManHoleData.ManHoleRecords[0], _main.SelectedItemsArray.Single().MyInstance);
			MouseOnMap("OnMouseDown", new DrawingPoint(150, 120));
			Assert.Empty(_main.SelectedItemsArray);

			Click("MapSelectItemOfEditObnodorPumpBase");
			Assert.Equal(frmMain.EditMode.PointerObnodorPumpBase, _main.EditState);
			Assert.True(Control<ToolStripButton>("MapSelectItemOfEditObnodorPumpBase").Checked);
		}

		[Fact]
		public void MapPansWithTheToolTheMiddleButtonAndZoomsWithTheWheel()
		{
			// PixelSize is read before panning, since it gives the world distance of one image
			// pixel at zoom 1000.
			var pixel = _map.PixelSize;
			Click("tsbToolMenu_MapMove");
			Assert.Equal(frmMain.EditMode.DragMapMove, _main.EditState);
			MouseOnMap("OnMouseDown", new DrawingPoint(100, 100));
			MouseOnMap("OnMouseMove", new DrawingPoint(150, 100), MouseButtons.Left);
			MouseOnMap("OnMouseUp", new DrawingPoint(150, 100));
			// Dragging 50 pixels to the right moves the centre 50 pixels' worth of world units to
			// the left. For example, with a pixel of 1 unit, X goes from 1000 to 950.
			Assert.Equal(1000 - 50 * pixel, _map.Center.X, 6);

			// The middle-button pan gets no move event, so the shift comes from the down and up
			// points alone. Image Y grows downward, so dragging 60 pixels down raises the world
			// centre Y by 60 × pixel.
			MouseOnMap("OnMouseDown", new DrawingPoint(100, 100), MouseButtons.Middle);
			MouseOnMap("OnMouseUp", new DrawingPoint(100, 160), MouseButtons.Middle);
			Assert.Equal(1000 + 60 * pixel, _map.Center.Y, 6);

			// The wheel goes to the main form at the map view's point translated into form
			// coordinates. The form zooms only when that point lies over the map: one notch (120)
			// takes the zoom from 1000 to 800, and the same notch over the flow chart leaves it at
			// 800.
			var wheel = typeof(System.Windows.Forms.Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic);
			var onMap = _main.PointToClient(_main.MapViewObj.PointToScreen(new DrawingPoint(20, 20)));
			wheel.Invoke(_main, new object[] { new MouseEventArgs(MouseButtons.None, 0, onMap.X, onMap.Y, 120) });
			Assert.Equal(800, _map.Zoom, 6);
			var offMap = _main.PointToClient(_main.FlowChartInstance.PointToScreen(new DrawingPoint(5, 5)));
			wheel.Invoke(_main, new object[] { new MouseEventArgs(MouseButtons.None, 0, offMap.X, offMap.Y, 120) });
			Assert.Equal(800, _map.Zoom, 6);
		}

		[Fact]
		public void ZoomBoxShowsItsFrameAndIgnoresTinyBoxes()
		{
			Click("tsbToolMenu_ZoomToBox");
			// A 10 × 5 pixel box counts as too small, so the zoom stays at 1000 and the tool stays
			// ready for another box.
			Drag(new DrawingPoint(100, 100), new DrawingPoint(110, 105));
			Assert.Equal(1000, _map.Zoom);
			Assert.Equal(frmMain.EditMode.BoundingBoxDragStart, _main.EditState);

			var view = _main.MapViewObj;
			// The system cursor and the mouse events are placed at the same points. The frame
			// drawn while hovering is then (300−100) × (250−100) = 200 × 150.
			Cursor.Position = view.PointToScreen(new DrawingPoint(100, 100));
			MouseOnMap("OnMouseDown", new DrawingPoint(100, 100));
			Cursor.Position = view.PointToScreen(new DrawingPoint(300, 250));
			HoverOnMap(new DrawingPoint(300, 250));
			Assert.Equal(new Size(200, 150), _main.DrawedReversibleRect.Size);
			// The world box is computed before the mouse-up, because the zoom changes the
			// image-to-world mapping.
			var box = new BoundingBox(_map.ImageToWorld(new PointF(100, 100)), _map.ImageToWorld(new PointF(300, 250)));
			MouseOnMap("OnMouseUp", new DrawingPoint(300, 250));
			Assert.True(_main.DrawedReversibleRect.IsEmpty);
			AssertInside(box, _map.Envelope);
			Assert.True(_map.Zoom < 250);
		}

		[Fact]
		public void ZoomToFullExtentAndToTheMeshArea()
		{
			// The two background points span X 5000–9000. Full extent should centre X at
			// (5000+9000)/2 = 7000, with a zoom equal to the width, 4000.
			var background = new VectorLayer("Background") { DataSource = new SharpMap.Data.Providers.GeometryProvider(new Geometry[] { new SharpMap.Geometries.Point(5000, 6000), new SharpMap.Geometries.Point(9000, 7000) }) };
			((LayerGroup)_map.GetLayerByName(MapManager.DefaultLayerNameOfMapGrp)).Layers.Add(background);
			Click("tsbToolMenu_MapZoomToExtents");
			Assert.Equal(7000, _map.Center.X, 6);
			Assert.Equal(4000, _map.Zoom, 6);

			// The view is reset so the mesh drawn next lands on the same world area as in the
			// other tests.
			_map.Center = new SharpMap.Geometries.Point(1000, 1000);
			_map.Zoom = 1000;
			MeshWithManhole();
			var div = _main.EditManager.MeshDivInfo;
			// The centre is moved far from the mesh, so the mesh-area item has to bring the mesh
			// back into view.
			_map.Center = new SharpMap.Geometries.Point(50000, 50000);
			Click("tsbToolMenu_ChoiceMapMeshArea");
			// The box is built from the mesh's corners, with the left and top taken from TopLeft
			// and the right and bottom taken from BotoomRight.
			AssertInside(new BoundingBox(div.TopLeft.X, div.BotoomRight.Y, div.BotoomRight.X, div.TopLeft.Y), _map.Envelope);
		}

		[Fact]
		public void StatusBarReadsPositionMeshGroundHeightAndManhole()
		{
			MeshWithManhole();
			// Hovering lets the window read the pointer position. No ground height has been
			// loaded, so the test expects 0m next to the manhole number.
			HoverOnMap(new DrawingPoint(200, 200));
			var world = _map.ImageToWorld(new PointF(200, 200));
			Assert.StartsWith(string.Format("X:{0:F3},Y:{1:F3} メッシュ番号:", world.X, world.Y), StatusText);
			Assert.Contains(" 平均地盤高:0m マンホール番号:" + _main.EditManager.ManHoleData.ManHoleRecords[0].ManHoleNumber, StatusText);
			// The point (20, 20) lies outside the mesh rectangle (100,100)–(300,250), so the
			// read-out drops the mesh part.
			HoverOnMap(new DrawingPoint(20, 20));
			Assert.DoesNotContain("メッシュ番号", StatusText);
		}

		private string[] Labels(string layer)
		{
			// Each label's text is taken from the first column of the label layer's features, in
			// feature order.
			var source = ((LabelLayer)_map.GetLayerByName(layer)).DataSource;
			return Enumerable.Range(0, source.GetFeatureCount()).Select(i => (string)source.GetFeature((uint)i)[0]).ToArray();
		}

		private bool Shown(string layer)
		{
			return _map.GetLayerByName(layer).Enabled;
		}

		[Fact]
		public void ViewMenuShowsAndHidesEachLayer()
		{
			MeshWithManhole();
			var mesh = (MeshLayer)_map.GetLayerByName("Mesh");
			// One menu item, ShowOnMapItems, appears twice because it toggles both the manhole
			// layer and the station-name layer.
			var toggles = new[]
			{
				new { Item = "Menu_Indication_ShowMeshGrid", Layer = "Mesh" },
				new { Item = "Menu_Indication_ShowOnMapItems", Layer = "Manhole" },
				new { Item = "Menu_Indication_ShowOnMapItems", Layer = "WtrStaName" },
				new { Item = "Menu_Indication_ShowDuctLine", Layer = "DuctLine" },
				new { Item = "Menu_Indication_ShowLegend", Layer = "LegendOfRiverObjects" },
				new { Item = "Menu_Indication_ShowRuler", Layer = "Ruler" },
				new { Item = "Menu_Indication_ShowRainSphere", Layer = "RainSphere" },
				new { Item = "Menu_Indication_ShowManHoleCatchArea", Layer = "IxravioCatchAreaLayer" },
			};
			// Each item is clicked twice, which restores the starting state. That way the next
			// entry, including a repeat of the same item, starts unchanged.
			foreach (var toggle in toggles)
			{
				var shown = Shown(toggle.Layer);
				Click(toggle.Item);
				Assert.NotEqual(shown, Shown(toggle.Layer));
				Assert.Equal(!shown, Control<ToolStripMenuItem>(toggle.Item).Checked);
				Click(toggle.Item);
				Assert.Equal(shown, Shown(toggle.Layer));
			}

			Click("Menu_Indication_ShowUnCalcArea");
			Assert.False(mesh.UnCalculationMeshVisible);
			var manhole = _main.EditManager.ManHoleData.ManHoleRecords[0];
			// Disabled and hidden in the Designer (a sub-menu holding the ward-number item): checked as the code would.
			Control<ToolStripMenuItem>("Menu_Indication_ShowManHoleNumber").Checked = true;
			// The label joins the drainage ward number and the manhole number with a hyphen. After
			// the duct-line group item it holds the manhole number alone.
			Assert.Equal(new[] { manhole.DrainageWardNumber + "-" + manhole.ManHoleNumber }, Labels("ManholeName"));
			Click("Menu_Indication_ShowDuctlineGroupNo");
			Assert.Equal(new[] { manhole.ManHoleNumber.ToString() }, Labels("ManholeName"));

			var background = new VectorLayer("Background");
			((LayerGroup)_map.GetLayerByName(MapManager.DefaultLayerNameOfMapGrp)).Layers.Add(background);
			// The background-image item is expected to disable the layers added to the default map
			// group.
			Click("Menu_Indication_ShowBackImage");
			Assert.False(background.Enabled);
		}

		[Fact]
		public void ViewMenuAgreesWithTheLayersAnOpenRebuilds()
		{
			// Saving as a project puts it in the file history, and reopening history entry 0
			// rebuilds the layers. The test then expects both menu checks on and both layers
			// shown, and the item must still act on the rebuilt layer.
			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "view"));
			Click("Menu_Indication_ShowOnMapItems");
			Click("Menu_Indication_ShowMeshGrid");
			Control<ToolStripMenuItem>("Menu_File_History").DropDownItems[0].PerformClick();
			Assert.True(Control<ToolStripMenuItem>("Menu_Indication_ShowOnMapItems").Checked && Control<ToolStripMenuItem>("Menu_Indication_ShowMeshGrid").Checked);
			Assert.True(Shown("Manhole") && Shown("Mesh"));
			Click("Menu_Indication_ShowOnMapItems");
			Assert.False(Shown("Manhole"));
		}

		[Fact]
		public void MapImageIsSavedToThePicturesFolder()
		{
			// The pictures folder is created in case the machine has none. CreateDirectory does
			// nothing if it already exists.
			var pictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			Directory.CreateDirectory(pictures);
			string file = null;
			// The message box names the file after "ファイル名:" and the folder after "出力先:". The
			// answer takes the file path from the text and closes the box with OK. It counts as
			// matched only when the text begins with the expected message and folder.
			Click("tsbToolMenu_ImageCapture", dialog =>
			{
				var text = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
				file = Path.Combine(pictures, text.Split(new[] { "ファイル名:" }, StringSplitOptions.None)[1]);
				dialog.DialogResult = DialogResult.OK;
				return text.StartsWith("スクリーンショットを作成しました。" + Environment.NewLine + "出力先:" + pictures);
			});
			using (var image = Image.FromFile(file))
			{
				// The saved image must be a PNG as wide as the map view.
				Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
				Assert.Equal(_main.MapViewObj.Width, image.Width);
			}
			File.Delete(file);
		}
	}
}
