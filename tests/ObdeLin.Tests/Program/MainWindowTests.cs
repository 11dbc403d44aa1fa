/*
 * Drives the main window built by the shared base class and checks what it shows at start and how
 * it answers the user: where its bars sit, a sub tool bar really painted on screen, a project
 * saved and reopened from the file history, and a tool refused without time series. Dialogs are
 * answered through the base class's watcher, and each test gets a fresh window and temporary
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObdeLin.Data;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// The main window, started behind the licence check as the program's Main does after it.
	/// </summary>
	public class MainWindowTests : MainWindowTestBase
	{
		[Fact]
		public void MainWindowShowsMapFlowChartAndToolBars()
		{
			// Building the main window has already disposed the splash it was given.
			Assert.True(_splash.IsDisposed);
			Assert.True(_main.MapViewObj.Visible);
			Assert.NotNull(_main.MapViewObj.Map.GetLayerByName("Mesh"));
			var meshRange = _main.FlowChartInstance.BtnPahseItemArray.Single(b => b.Text == "格子範囲");
			Assert.True(meshRange.Visible);
			meshRange.PerformClick();
			// Clicking the mesh-range item puts the window in the mode where a drag draws the mesh
			// rectangle.
			Assert.Equal(frmMain.EditMode.MeshRectangularDragStart, _main.EditState);
			Assert.True(_main.ToolBarDict["tsToolMenuBar"].Visible);
			// A fresh window shows OBNODOR2 as its engine.
			Assert.Equal("OBNODOR2", Control<ToolStripItem>("ToolBarEngineClassTitle").Text);
			// Each flow chart phase converts to the number it declares.
			Assert.All(Enum.GetValues(typeof(PseudoFlow.PhaseItem)).Cast<PseudoFlow.PhaseItem>(), phase => Assert.Equal((int)phase, PseudoFlow.PhaseItemClassification.ToIntValue(phase)));
		}

		/// <summary>Where a control is on the screen.</summary>
		private static System.Drawing.Rectangle OnScreen(System.Windows.Forms.Control control)
		{
			return control.RectangleToScreen(control.ClientRectangle);
		}

		[Fact]
		public void MenuBarAndToolBarStandAboveTheFlowChartAndMap()
		{
			var menu = OnScreen(Control<MenuStrip>("FileMenuBar"));
			var tools = OnScreen(_main.ToolBarDict["tsToolMenuBar"]);
			var content = OnScreen(Control<ToolStripContainer>("TopToolBarContainer").ContentPanel);
			// The three rectangles go into the failure message, so a wrong layout shows where each
			// part ended up.
			Assert.True(menu.Bottom <= tools.Top && tools.Bottom <= content.Top, menu + " " + tools + " " + content);
		}

		[Fact]
		public void ToolsSubToolBarIsDrawnInItsStrip()
		{
			ClickFlowItem("マンホール");
			// The manhole item opens sub-windows; hiding them keeps them from covering the bar in
			// the screenshot.
			foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != _main).ToList())
			{
				form.Hide();
			}
			var bar = OnScreen(_main.ToolBarDict["EditDrainManHole"]);
			Assert.True(OnScreen(Control<SplitContainer>("SubFrame").Panel1).Contains(bar), bar.ToString());

			// What the screen shows there: the bar's grip and buttons, not one plain colour.
			using (var shot = new System.Drawing.Bitmap(bar.Width, bar.Height))
			{
				// Half a second of message pumping lets the bar paint before the screen is read.
				for (var until = DateTime.Now.AddMilliseconds(500); DateTime.Now < until; System.Threading.Thread.Sleep(20))
				{
					Application.DoEvents();
				}
				using (var g = System.Drawing.Graphics.FromImage(shot))
				{
					// CopyFromScreen reads the real screen, so this needs a display on which the
					// window is shown.
					g.CopyFromScreen(bar.Location, System.Drawing.Point.Empty, bar.Size);
				}
				var colours = new HashSet<int>();
				for (var x = 0; x < bar.Width; x++)
				{
					for (var y = 0; y < bar.Height; y++)
					{
						colours.Add(shot.GetPixel(x, y).ToArgb());
					}
				}
				// A single colour would mean an empty strip with nothing drawn in it.
				Assert.True(colours.Count > 1);
			}
		}

		[Fact]
		public void NewProjectWithMeshAndManholeIsSavedAndOpenedAgain()
		{
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(1000, 1000);
			_main.MapViewObj.Map.Zoom = 1000;

			Click("tsbToolItems_MapDrawMesh");
			Drag(new System.Drawing.Point(100, 100), new System.Drawing.Point(300, 250));
			var div = _main.EditManager.MeshDivInfo;
			Assert.True(div.DivisionCountX > 1 && div.DivisionCountY > 1);

			Click("EditManHoleOfEditDrainManHole");
			MouseOnMap("OnMouseDown", new System.Drawing.Point(200, 200));
			Assert.Single(_main.EditManager.ManHoleData.ManHoleRecords);

			// The save-as dialog gets the test folder and the name flood, which gives flood.cfp3
			// there.
			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "flood"));
			var file = Path.Combine(_dir, "flood.cfp3");
			Assert.True(File.Exists(file));

			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			Assert.Empty(_main.EditManager.ManHoleData.ManHoleRecords);

			var history = Control<ToolStripMenuItem>("Menu_File_History");
			// The saved file heads the recent-file list; clicking it reopens the project, and the
			// pending messages are pumped before its data is checked.
			Assert.Equal(file, history.DropDownItems[0].Text);
			history.DropDownItems[0].PerformClick();
			Application.DoEvents();
			Assert.Equal(file, _main.EditManager.ProjectStat.ProjectFileName);
			Assert.Equal(div.DivisionCountX, _main.EditManager.MeshDivInfo.DivisionCountX);
			// The reopened table's row count must match the division count that was saved.
			Assert.Equal(div.DivisionCountY, _main.EditManager.MeshMapData.MeshYCount);
			Assert.Single(_main.EditManager.ManHoleData.ManHoleRecords);
			Assert.StartsWith("flood - ", _main.Text);
		}

		[Fact]
		public void RainToolRefusesToStartWithoutTimeSeries()
		{
			Assert.Equal(0, _main.EditManager.RequestCount);
			// With RequestCount at zero the rain tool answers with this message, stays in pointer
			// mode and opens no rain data window.
			Click("tsbToolItems_RainObservation", DialogWatcher.Answer("入力時系列データ個数が未入力です。", DialogResult.OK));
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);
			Assert.Empty(Application.OpenForms.OfType<ObdeLin.SubForm.frmRainData>());
		}
	}
}
