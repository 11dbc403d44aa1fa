/*
 * Draws rivers on the map of a fresh outside-water project and checks how the program stores them:
 * RiverChannel objects made of RiverSection points, with cross-section characteristics, side
 * inflow, HQ constants, dike-break points and regulating reservoirs. Each test starts with
 * NewOutsideWaterProject. It resets the project, fixes map centre and zoom so image points map to
 * the same world points, selects analysis class 外水 and drags a mesh. Rivers are then drawn with
 * DrawRiver. Flow-chart items are reached by position through Item, so the indices used here
 * depend on the order of BtnPahseItemArray. Map edits of a section go through ContextMenu, which
 * right-clicks the image position that At computes for the section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObdeLin.Data;
using ObdeLin.SubForm;
using SharpMap.Layers;
using Xunit;
using DPoint = System.Drawing.Point;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// The river network of the OBNODOR outside-water analysis, its cross sections,
	/// dike-break points and regulating reservoirs.
	/// </summary>
	public class RiverTests : MainWindowTestBase
	{
		/// <summary>Three points of a bending river, in image coordinates.</summary>
		private static readonly DPoint[] Bend = { new DPoint(120, 120), new DPoint(200, 150), new DPoint(280, 230) };

		private List<RiverChannel> Rivers
		{
			// This is read through _main.EditManager on each access, so it follows whatever
			// project the window holds at that moment, including after a reset or reopen.
			get { return _main.EditManager.RiverChannelTbl.RiverChannels; }
		}

		private Button Item(int index)
		{
			return _main.FlowChartInstance.BtnPahseItemArray[index];
		}

		private static T Open<T>() where T : Form
		{
			// Single throws when no form or several forms of that type are open, so a test fails
			// at once if a form was not opened or was opened twice.
			return Application.OpenForms.OfType<T>().Single();
		}

		private static T Find<T>(Form form, string name) where T : System.Windows.Forms.Control
		{
			// Searches nested controls too. The [0] index throws if no control has that name.
			return (T)form.Controls.Find(name, true)[0];
		}

		private int FeatureCount(string layerName)
		{
			// The cast assumes the named layer is a VectorLayer and throws otherwise.
			return ((VectorLayer)_main.MapViewObj.Map.GetLayerByName(layerName)).DataSource.GetFeatureCount();
		}

		private DPoint At(RiverSection section)
		{
			// Converts the section's world location to image pixels and rounds each coordinate. A
			// click at the result lands within half a pixel of the section; for example, (199.6,
			// 150.4) becomes (200, 150).
			var p = _main.MapViewObj.Map.WorldToImage(new SharpMap.Geometries.Point(section.Location.X, section.Location.Y));
			return new DPoint((int)Math.Round(p.X), (int)Math.Round(p.Y));
		}

		/// <summary>A new project set up for the outside-water analysis: class 外水 and a mesh range.</summary>
		private void NewOutsideWaterProject()
		{
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			// Centre (1000,1000) and zoom 1000 make the mesh drag and the Bend points fall on the
			// same world positions in every test.
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(1000, 1000);
			_main.MapViewObj.Map.Zoom = 1000;
			Item(1).PerformClick();
			var analysisClass = Open<frmAnalysisClass>();
			// Index 1 of radgClassDiv selects 外水, as the next assert confirms.
			Find<DevExpress.XtraEditors.RadioGroup>(analysisClass, "radgClassDiv").SelectedIndex = 1;
			Press(analysisClass, "sbtnUpdate");
			Assert.Equal(ProjectStatTable.AnalyzeClassSet.外水, _main.EditManager.ProjectStat.AnalyzeClass);
			Item(3).PerformClick();
			Drag(new DPoint(100, 100), new DPoint(300, 250));
		}

		/// <summary>Flow-chart item 6, "add a river", the points clicked on the map and Enter.</summary>
		private RiverChannel DrawRiver(params DPoint[] points)
		{
			Item(6).PerformClick();
			// The add button hides the river list and starts point entry. Each point is a
			// mouse-down on the map, and Enter ends the river, which the table appends last.
			Press(Open<frmRiverChannel>(), "sbtnAddRiver");
			foreach (var point in points)
			{
				MouseOnMap("OnMouseDown", point);
			}
			Press(Keys.Return);
			return Rivers.Last();
		}

		/// <summary>The river editing tool, a right click on a section and a choice from its menu.</summary>
		private void ContextMenu(RiverSection section, ToolStripItem choice)
		{
			// BtnPhaseClassArray[1] puts the map into river editing mode (SetAnchorPoint, as the
			// first test checks) before the right click.
			_main.FlowChartInstance.BtnPhaseClassArray[1].PerformClick();
			RightClickOnMap(At(section));
			// Fails early if the menu did not open or if the wanted item is hidden for this
			// section.
			Assert.True(_main.EditRiverPointContextMenuStrip.Visible && choice.Visible);
			choice.PerformClick();
			// The menu is closed and pending messages are processed so the next step starts with
			// no menu open.
			_main.EditRiverPointContextMenuStrip.Close();
			Application.DoEvents();
		}

		[Fact]
		public void RiverDrawnOnTheMapIsShapedByMovingAndAnchoringSections()
		{
			NewOutsideWaterProject();
			var river = DrawRiver(Bend);
			Assert.Single(Rivers);
			Assert.Equal(3, river.Sections.Count);
			// Every drawn point becomes an anchor section owned by the new river.
			Assert.All(river.Sections, s => Assert.True(s.IsAnchorPoint && s.Parent == river));
			Assert.Equal(1, FeatureCount("RiverChannelLayer"));
			Assert.True(Open<frmRiverChannel>().Visible);

			_main.FlowChartInstance.BtnPhaseClassArray[1].PerformClick();
			Assert.Equal(frmMain.EditMode.SetAnchorPoint, _main.EditState);
			var middle = river.Sections[1];
			// The first mouse-down picks the middle section and the second drops it at (210,190).
			// Its world location must then match that pixel to two decimals.
			MouseOnMap("OnMouseDown", At(middle));
			MouseOnMap("OnMouseDown", new DPoint(210, 190));
			var moved = _main.MapViewObj.Map.ImageToWorld(new System.Drawing.PointF(210, 190));
			Assert.Equal(moved.X, middle.Location.X, 2);
			Assert.Equal(moved.Y, middle.Location.Y, 2);

			// Releasing the anchor frees the section and moves its X to halfway between its
			// neighbours' X; for example, neighbours at 10 and 30 put it at 20.
			ContextMenu(middle, _main.ReleaseEndPointToolStripMenuItem);
			Assert.False(middle.IsAnchorPoint);
			Assert.Equal((river.Sections[0].Location.X + river.Sections[2].Location.X) / 2, middle.Location.X, 6);
			ContextMenu(middle, _main.SetEndPointToolStripMenuItem);
			Assert.True(middle.IsAnchorPoint);
		}

		[Fact]
		public void RiversAreConnectedAndCutFromTheContextMenu()
		{
			NewOutsideWaterProject();
			var main = DrawRiver(Bend);
			var branch = DrawRiver(new DPoint(120, 240), new DPoint(160, 200));
			var junction = main.Sections[1];

			// Connect is chosen on the branch's last section and then the junction on the main
			// river is clicked. Afterwards the branch's last section is the very object of the
			// main river, and that object still belongs to the main river.
			ContextMenu(branch.Sections.Last(), _main.ConnectRiversToolStripMenuItem);
			Assert.Equal(frmMain.EditMode.ConnectRivers, _main.EditState);
			MouseOnMap("OnMouseDown", At(junction));
			Assert.Same(junction, branch.Sections.Last());
			Assert.Same(main, junction.Parent);
			Assert.Equal(RiverConnectingState.ConnectingLowerSection, RiverChannelTable.GetRiverConnectingState(branch));
			Assert.Equal(frmMain.EditMode.SetAnchorPoint, _main.EditState);

			// The section timer makes a section blink and stops by itself.
			var timer = Control<Timer>("riverSectionTimer");
			// The loop waits up to two seconds and processes messages so the timer's Tick can run.
			// The timer must switch itself off within that time.
			_main.FlashRiverSection(junction.ObjId);
			Assert.True(timer.Enabled);
			var until = DateTime.Now.AddSeconds(2);
			while (timer.Enabled && DateTime.Now < until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			Assert.False(timer.Enabled);

			// Cutting removes the shared section from the branch, which goes back to its two drawn
			// points, while the main river keeps its three.
			ContextMenu(junction, _main.UnconnectRiverToolStripMenuItem);
			Assert.Equal(2, branch.Sections.Count);
			Assert.Equal(RiverConnectingState.NoConnected, RiverChannelTable.GetRiverConnectingState(branch));
			Assert.Equal(3, main.Sections.Count);
		}

		[Fact]
		public void RiverDrawingStopsAtTheConfiguredMaximumAndEscapeAddsNothing()
		{
			NewOutsideWaterProject();
			// The section limit is set to 3 through the property by reflection. The fourth click
			// is answered with the limit message and is not added to the rubber band.
			typeof(AppConfigTable).GetProperty("MaxRiverSections").SetValue(_main.AppConfig, 3);
			Item(6).PerformClick();
			var riverList = Open<frmRiverChannel>();
			Press(riverList, "sbtnAddRiver");
			// The river list stays hidden while points are being entered.
			Assert.False(riverList.Visible);
			foreach (var x in new[] { 120, 160, 200 })
			{
				MouseOnMap("OnMouseDown", new DPoint(x, 150));
			}
			Answering(() => MouseOnMap("OnMouseDown", new DPoint(240, 150)),
				DialogWatcher.Answer("設定できる河道断面は 3 以下です。", DialogResult.OK));
			Assert.Equal(3, _main.RubberBandProvider.Points.Count);

			// Escape discards the points, returns to Pointer mode and shows the list again.
			Press(Keys.Escape);
			Assert.Empty(Rivers);
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);
			Assert.True(riverList.Visible);

			// With a limit of 0 rivers, the add button is refused at once and the mode stays
			// Pointer.
			typeof(AppConfigTable).GetProperty("MaxRivers").SetValue(_main.AppConfig, 0);
			Press(riverList, "sbtnAddRiver", DialogWatcher.Answer("設定できる河道は 0 以下です。", DialogResult.OK));
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);
		}

		[Fact]
		public void CrossSectionsGetSideInflowAndCharacteristics()
		{
			NewOutsideWaterProject();
			var data = _main.EditManager;
			// A start time, three input steps 60 apart, and arrays sized by UpdateDataCount and
			// InitOrderTimeArray give each section three side-inflow discharges, as the {0, 5.0,
			// 0} assert later shows.
			data.TimeDefinition.DataStartTime = new DateTime(2020, 7, 1);
			data.InputOrderCount.InputCount = 3;
			data.InputOrderCount.TimeDistance = 60;
			data.UpdateDataCount(3);
			data.InitOrderTimeArray();
			var river = DrawRiver(Bend);

			var riverList = Open<frmRiverChannel>();
			Press(riverList, "sbtnEditSection");
			var sectionForm = Open<frmRiverChannelSection>();
			Assert.False(riverList.Visible);
			var grid = Find<SourceGrid.Grid>(sectionForm, "grdRiverSection");
			// SourceGrid cells are indexed as [row, column]. Data begins at row 2, and the first
			// section is labelled river-section 1-1.
			Assert.Equal("1-1", grid[2, 0].Value);
			// Inserting below the selected first row puts a new free section second, at the mid X
			// of its neighbours.
			ClickCell(grid, 2, 2);
			Press(sectionForm, "sbtnInsertBottomNewRow");
			Assert.Equal(4, river.Sections.Count);
			var added = river.Sections[1];
			Assert.False(added.IsAnchorPoint);
			Assert.Equal((river.Sections[0].Location.X + river.Sections[2].Location.X) / 2, added.Location.X, 6);

			ClickCell(grid, 2, 17, dialog =>
			{
				var inflow = Find<SourceGrid.Grid>(dialog, "grdDischarge");
				// Cell (2,1) of the discharge grid becomes the second of the three discharges, as
				// the assert after the dialog shows.
				inflow[2, 1].Value = 5.0;
				Press(dialog, "sbtnUpdate");
				return true;
			});
			Assert.Equal(new[] { 0, 5.0, 0 }, river.Sections[0].SideInflow.Discharges);

			// Column 20 opens the characteristics dialog. Here, on row 3, two rows are added to
			// the second section, so the first section has rows of another section to show.
			ClickCell(grid, 3, 20, dialog =>
			{
				Find<DevExpress.XtraEditors.SpinEdit>(dialog, "speInserRowCount").Value = 2;
				Press(dialog, "sbtnInsertBottomNewRow");
				Press(dialog, "sbtnClose");
				return true;
			});
			ClickCell(grid, 2, 20, dialog =>
			{
				var characteristics = Find<SourceGrid.Grid>(dialog, "grdRiverSectionChar");
				// Inserting above the second row of another section adds the row at the end of this one.
				Find<DevExpress.XtraEditors.CheckEdit>(dialog, "chkeShowAnotherRecord").Checked = true;
				ClickCell(characteristics, 3, 2);
				Press(dialog, "sbtnInsertUpperNewRow");
				characteristics[2, 2].Value = 4.5;
				characteristics[2, 3].Value = 20.0;
				Press(dialog, "sbtnClose");
				return true;
			});
			// Single confirms that the first section ends up with exactly the one characteristic
			// inserted in the dialog.
			var character = river.Sections[0].Characters.Single();
			Assert.Equal(4.5, character.WaterLevel);
			Assert.Equal(20.0, character.CrossSectionWidth);

			Press(sectionForm, "sbtnInitRiverSecChars", dialog =>
			{
				Press(dialog, "sbtInitRiverSecChar", DialogWatcher.Answer("指定条件で河道断面特性を初期化しますか？", DialogResult.Yes));
				return true;
			});
			// Initialising gives every section 17 characteristic rows. The last row of the fourth
			// section gets water level 5.0.
			Assert.All(river.Sections, s => Assert.Equal(17, s.Characters.Count));
			Assert.Equal(5.0, river.Sections[3].Characters.Last().WaterLevel);

			ClickCell(grid, 2, 2);
			// Row 2 is the upstream end, so removing it is refused and the count stays 4.
			Press(sectionForm, "sbtnRemoveRow", DialogWatcher.Answer("河道の上流端・下流端は削除できません。" + Environment.NewLine, DialogResult.OK));
			Assert.Equal(4, river.Sections.Count);

			Press(sectionForm, "btnShowModel");
			Assert.True(Open<frmRiverChannelSectionModel>().Visible);
			Press(sectionForm, "sbtnClose");
			// Closing the section form shows the river list again.
			Assert.True(riverList.Visible);
		}

		[Fact]
		public void DownstreamEndTakesHQConstants()
		{
			NewOutsideWaterProject();
			// Only two points are used, so the river has one downstream end to hold the constants.
			var river = DrawRiver(new DPoint(120, 120), new DPoint(280, 230));
			Press(Open<frmRiverChannel>(), "sbtnHQConst", dialog =>
			{
				// Index 1 of cmbeHQCount gives two constant rows, as the count assert shows.
				Find<ComboBox>(dialog, "cmbeHQCount").SelectedIndex = 1;
				var grid = Find<SourceGrid.Grid>(dialog, "grdHQConst");
				// Row r holds constant r−1, with columns 0, 1 and 2 for MaxDischarge, A and B. So
				// (1,0) is the first constant's maximum discharge and (2,2) the second's B.
				grid[1, 0].Value = 50.0;
				// A cleared cell is passed over, and OK keeps the form open until it holds a number.
				grid[1, 1].Value = "";
				Press(dialog, "sbtnUpdate");
				Assert.True(dialog.Visible);
				grid[1, 1].Value = 2.0;
				grid[2, 2].Value = 0.5;
				Press(dialog, "sbtnUpdate");
				return true;
			});
			var constants = river.LowerStreamSideData.HQConsts;
			Assert.Equal(2, constants.Count);
			Assert.Equal(50.0, constants[0].MaxDischarge);
			Assert.Equal(2.0, constants[0].A);
			Assert.Equal(0.5, constants[1].B);
		}

		[Fact]
		public void DikeBreakPointFromTheContextMenuTakesItsInflowMeshFromTheMap()
		{
			NewOutsideWaterProject();
			var section = DrawRiver(Bend).Sections[1];
			ContextMenu(section, _main.AddLeftBrakenPointToolStripMenuItem);
			var form = Open<frmDykeBreakPoint>();
			Assert.True(form.Visible);
			// Only the left bank gets a break point. The right one stays empty, and the map shows
			// one feature.
			Assert.Equal(BankPositionType.Left, section.LeftBrokenPoint.BankPosition);
			Assert.True(section.RightBrokenPoint.IsEmpty);
			Assert.Equal(1, FeatureCount("BrokenPoint"));
			var grid = Find<SourceGrid.Grid>(form, "grdBrokenPoint");
			// Row 1 is the first break point; "1-2" names river 1, section 2.
			Assert.Equal("1-2", grid[1, 0].Value);
			Assert.Equal("左", grid[1, 1].Value);

			// Clicking column 13 lets the next map click choose the inflow mesh. That mesh must be
			// the one found at the clicked pixel's world coordinates.
			ClickCell(grid, 1, 13);
			HoverOnMap(new DPoint(150, 200));
			MouseOnMap("OnMouseDown", new DPoint(150, 200));
			MeshRecord mesh;
			var world = _main.MapViewObj.Map.ImageToWorld(new System.Drawing.PointF(150, 200));
			Assert.True(_main.EditManager.MeshMapData.GetMeshRecord(world.X, world.Y, out mesh));
			Assert.Equal(mesh.MeshNumber, section.LeftBrokenPoint.InflowMeshID);
			// Column 4 holds the initial breaking water level and is written through to the break
			// point at once.
			grid[1, 4].Value = 12.5;
			Assert.Equal(12.5, section.LeftBrokenPoint.InitialBreakingWaterLevel);

			// A break time needs the data start time; without it the time is refused.
			grid[1, 3].Value = "時刻";
			Answering(() => grid[1, 5].Value = new DateTime(2020, 7, 1, 3, 0, 0).ToString(),
				DialogWatcher.Answer("データ開始時刻が未設定です。", DialogResult.OK));
			// The condition type still switches to StartingTime, but the refused time leaves
			// StartingBreakTime at 0.
			Assert.Equal(StartingBreakConditionType.StartingTime, section.LeftBrokenPoint.StartingConditionType);
			Assert.Equal(0, section.LeftBrokenPoint.StartingBreakTime);

			Press(form, "btnShowModel");
			Press(form, "btnShowReference");
			Assert.True(Open<frmDykeBreakPointModel>().Visible && Open<frmReferenceForBreakePoint>().Visible);
			Press(form, "sbtnClose");
			// Item 7 reopens the same form. RowsCount 2 is one header row plus the single break
			// point.
			Item(7).PerformClick();
			Assert.True(form.Visible);
			Assert.Equal(2, grid.RowsCount);
		}

		[Fact]
		public void RegulatingReservoirWithHVDataIsSavedWithTheProject()
		{
			NewOutsideWaterProject();
			var river = DrawRiver(Bend);
			var section = river.Sections[1];
			ContextMenu(section, _main.AddRegulatingReservoirPointToolStripMenuItem);
			var form = Open<frmControlReservoir>();
			var reservoir = section.LinkedRegulatingReservoir;
			// Choosing the menu item links a new, non-empty reservoir to the section and opens its
			// form.
			Assert.False(reservoir.IsEmpty);
			Assert.True(form.Visible);
			Assert.Equal(1, FeatureCount("RegulatingReservoir"));
			var grid = Find<SourceGrid.Grid>(form, "grdRegulatingReservoir");
			Assert.Equal("1-2", grid[1, 0].Value);

			// Each row takes its own value while another row has the focus.
			ContextMenu(river.Sections[2], _main.AddRegulatingReservoirPointToolStripMenuItem);
			ClickCell(grid, 1, 2);
			grid[1, 2].Value = 7.5;
			grid[2, 2].Value = 9.0;
			Assert.Equal(9.0, river.Sections[2].LinkedRegulatingReservoir.OverFlowWidth);
			var hvCount = Find<TextBox>(form, "txeHvCount");
			// OnKeyDown is protected on Control and is invoked by reflection to send Enter to the
			// count box.
			Action enter = () => typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(hvCount, new object[] { new KeyEventArgs(Keys.Return) });
			// 16 is refused and the count stays 0. The message gives the accepted range as 1 up to
			// 15.
			hvCount.Text = "16";
			Answering(enter, DialogWatcher.Answer("HV要素数は 1以上 16未満です。", DialogResult.OK));
			Assert.Equal(0, reservoir.HVCount);
			hvCount.Text = "3";
			enter();
			var curve = Find<SourceGrid.Grid>(form, "grdHVCurve");
			// Curve row 2 fills HVDatas[1]: column 0 is its water level and column 1 its storage
			// volume.
			curve[2, 0].Value = 3.0;
			curve[2, 1].Value = 1000.0;
			// The first reservoir kept 7.5 although its value was typed while the second
			// reservoir's row had the focus.
			Assert.Equal(7.5, reservoir.OverFlowWidth);
			Assert.Equal(3, reservoir.HVCount);
			Assert.Equal(1000.0, reservoir.HVDatas[1].StorageVolume);
			Press(form, "button1");
			Assert.True(Open<frmControlReservoirModel>().Visible);

			// The project is saved, reset and reopened from the first history entry, so the
			// reservoir and its curve must come back from the file.
			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "river"));
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			Assert.Empty(Rivers);
			Control<ToolStripMenuItem>("Menu_File_History").DropDownItems[0].PerformClick();
			Application.DoEvents();
			var reopened = Rivers.Single().Sections[1].LinkedRegulatingReservoir;
			Assert.Equal(3.0, reopened.HVDatas[1].WaterLevel);
			Assert.True(Rivers[0].Sections[0].LinkedRegulatingReservoir.IsEmpty);
			// Item 8 opens the reservoir form. Its grid starts at section 1-2, and the map shows
			// both reservoirs.
			Item(8).PerformClick();
			form = Open<frmControlReservoir>();
			grid = Find<SourceGrid.Grid>(form, "grdRegulatingReservoir");
			Assert.Equal("1-2", grid[1, 0].Value);
			Assert.Equal(2, FeatureCount("RegulatingReservoir"));

			// Once its row is removed no basin is current, and a count entered then changes nothing.
			ClickCell(grid, 1, 2);
			Press(form, "sbtnRemoveRow");
			hvCount = Find<TextBox>(form, "txeHvCount");
			hvCount.Text = "2";
			enter();
			// The empty reservoir has no HV data. Entering a count with no current reservoir
			// leaves the remaining reservoir's count at 0.
			Assert.Null(RegulatingReservoir.Empty.HVDatas);
			Assert.Equal(0, Rivers[0].Sections[2].LinkedRegulatingReservoir.HVCount);
		}
	}
}
