/*
 * Places manholes, pipes, catchment areas, mesh drainage wards and pump stations on a fresh
 * project and checks the sewer records held in EditManager. NewProjectWithManholes resets the
 * project and can pick the Ixravio engine with sewage switched on. It then fixes map centre and
 * zoom, drags the mesh over image (100,100)–(300,250) and clicks the given manhole points. Form
 * controls are driven by invoking their protected On methods through Raise. Table cells are driven
 * through ClickCell and TypeInto, with the expected dialogs and their answers passed along.
 * Manholes and Pipes copy the live lists into arrays on each read, so an array already held does
 * not change after later edits.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Data;
using ObdeLin.SubForm;
using SharpMap.Layers;
using SharpMap.Styles;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// The sewer: manholes, their catchment areas, pipes, mesh drainage wards, ward
	/// details and pump stations, on a project whose mesh covers the image rectangle (100,100)–(300,250).
	/// </summary>
	public class SewerTests : MainWindowTestBase
	{
		/// <summary>
		/// OnPipe is the midpoint of Upper and Lower, ((150+250)/2, (150+200)/2) = (200,175), so it
		/// lies on a straight pipe between them.
		/// </summary>
		private static readonly Point Upper = new Point(150, 150), Lower = new Point(250, 200), OnPipe = new Point(200, 175);

		/// <summary>A new project with a mesh and the manholes placed through the flow chart's manhole item.</summary>
		private void NewProjectWithManholes(bool ixravio, params Point[] manholes)
		{
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			if (ixravio)
			{
				ClickFlowItem("解析種別の選択", dialog =>
				{
					// The handler returns false for any other form and answers only the engine
					// selection dialog, choosing Ixravio.
					var engine = dialog as SelectEngineForm;
					if (engine == null)
					{
						return false;
					}
					engine.IsIxravio = true;
					engine.DialogResult = DialogResult.OK;
					return true;
				});
				ClickFlowItem("河川の解析方法選択");
				// Sewage use is switched on in the analysis class form before it is updated.
				Find<CheckBox>(Shown<frmAnalysisClass>(), "UseSewage").Checked = true;
				ClickOn(Shown<frmAnalysisClass>(), "sbtnUpdate");
			}
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(1000, 1000);
			_main.MapViewObj.Map.Zoom = 1000;
			Click("tsbToolItems_MapDrawMesh");
			Drag(new Point(100, 100), new Point(300, 250));
			ClickFlowItem("マンホール");
			// With the manhole item active, each mouse-down places one manhole or picks one
			// already there.
			foreach (var at in manholes)
			{
				MouseOnMap("OnMouseDown", at);
			}
		}

		private ManHoleRecord[] Manholes
		{
			get { return _main.EditManager.ManHoleData.ManHoleRecords.ToArray(); }
		}

		private DuctLineRecord[] Pipes
		{
			get { return _main.EditManager.DuctLine.DuctLineRecords.ToArray(); }
		}

		private T Shown<T>() where T : Form
		{
			// Only a visible form owned by the main window counts. Single fails on none or
			// several.
			return Application.OpenForms.OfType<T>().Single(f => f.Owner == _main && f.Visible);
		}

		private static T Find<T>(Form form, string name)
		{
			// T has no constraint, so the control is cast through object; a wrong T throws
			// InvalidCastException.
			return (T)(object)form.Controls.Find(name, true)[0];
		}

		/// <summary>An event raised on a control as Windows raises it (OnClick, OnEnter, …).</summary>
		private static void Raise(System.Windows.Forms.Control control, string method, EventArgs e)
		{
			// Looks up a non-public instance method by name whose single parameter takes e's
			// runtime type, then calls it as the control's own event path would.
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		/// <summary>A click on a cell of a table (SourceGrid) with no scrolling.</summary>
		private static void ClickCell(SourceGrid.Grid grid, int row, int column)
		{
			// The point is 2 px inside the cell's left edge and 2 px above its bottom. With no
			// scrolling, absolute positions equal client positions; for example, a column starting
			// at 40 and a row ending at 60 give (42, 58).
			var at = new Point(grid.Columns.GetAbsoluteLeft(column) + 2, grid.Rows.GetAbsoluteBottom(row) - 2);
			// Mouse-down comes before click, the order a real click produces, since the grid
			// selects the cell on mouse-down.
			Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
			Raise(grid, "OnClick", EventArgs.Empty);
		}

		private static void ClickOn(Form form, string button, params Func<Form, bool>[] dialogs)
		{
			Answering(() => Find<Button>(form, button).PerformClick(), dialogs);
		}

		/// <summary>A value typed into a cell of a record table and confirmed.</summary>
		private static void TypeInto(DataGridView grid, int row, string property, string text, params Func<Form, bool>[] dialogs)
		{
			// The column is found by its bound property, not its position. Single throws if no
			// column or several columns match.
			var column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == property);
			grid.CurrentCell = grid[column.Index, row];
			// BeginEdit creates the editing control whose text is set. EndEdit commits and
			// validates the value, which may show the given dialogs.
			grid.BeginEdit(false);
			grid.EditingControl.Text = text;
			Answering(() => grid.EndEdit(), dialogs);
		}

		private void LinkPipe(Point from, Point to, params Func<Form, bool>[] dialogs)
		{
			MouseOnMap("OnMouseDown", from);
			// Only the second click, which ends the link, is expected to show a message.
			Answering(() => MouseOnMap("OnMouseDown", to), dialogs);
		}

		/// <summary>Catchment area of the manhole in the editor's row: its area button, the corners, Enter.</summary>
		private void DrawCatchArea(int row, params Point[] corners)
		{
			var grid = Find<DataGridView>(Shown<frmMHoleEdit>(), "grdManHole");
			// Column 1 of the manhole row is its catchment-area button. Its content click switches
			// the map into catchment drawing, as asserted.
			Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(1, row));
			Assert.Equal(frmMain.EditMode.IxravioCreateManHoleCatchAre, _main.EditState);
			foreach (var at in corners)
			{
				MouseOnMap("OnMouseDown", at);
			}
			Press(Keys.Return, DialogWatcher.Answer("指定した範囲を集水範囲に再設定してもよろしいですか？", DialogResult.Yes));
		}

		[Fact]
		public void ObnodorManholesAreNumberedPerWardAndEditedInTheManholeEditor()
		{
			// The third click lands on the first manhole again and adds nothing, so two rows
			// remain.
			NewProjectWithManholes(false, Upper, Lower, Upper);
			var grid = Find<DataGridView>(Shown<frmMHoleEdit>(), "grdManHole");
			Assert.Equal(2, grid.Rows.Count);
			Assert.Equal(new[] { 1, 2 }, Manholes.Select(m => m.ManHoleNumber));
			Assert.All(Manholes, m => Assert.True(m.DrainageWardNumber == 1 && m.ManHoleMeshNumber > 0));
			var selected = (LabelLayer)_main.MapViewObj.Map.GetLayerByName("SelectManholeName");
			// The selection label shows manhole 1 after the clicks.
			Assert.Equal("1", selected.DataSource.GetFeature(0)[0]);
			Click("MapSelectItemOfEditDrainManHole");
			MouseOnMap("OnMouseDown", Lower);
			Assert.Equal("2", selected.DataSource.GetFeature(0)[0]);
			// The selection handles stay inside their box at all four corners: nothing red is drawn outside it.
			var half = ((PointLayer)_main.MapViewObj.Map.GetLayerByName("SelectedMonhole")).Symbol.Width / 2 + 3;
			var image = (Bitmap)_main.MapViewObj.Image;
			var around = Enumerable.Range(-half - 8, 2 * half + 17).SelectMany(x => Enumerable.Range(-half - 8, 2 * half + 17).Select(y => new Point(x, y)));
			Assert.DoesNotContain(around.Where(d => Math.Max(Math.Abs(d.X), Math.Abs(d.Y)) > half + 2), d => image.GetPixel(Lower.X + d.X, Lower.Y + d.Y).ToArgb() == Color.Red.ToArgb());
			ClickFlowItem("マンホール");

			// Numbers count per ward. After the second manhole moves to ward 2, a new manhole in
			// ward 1 gets number 2 while the moved one keeps its number.
			TypeInto(grid, 1, "DrainageWardNumber", "2");
			MouseOnMap("OnMouseDown", new Point(280, 120));
			Assert.Equal(new[] { "1-1", "2-2", "1-2" }, Manholes.Select(m => m.DrainageWardNumber + "-" + m.ManHoleNumber));
			Assert.Equal(3, grid.Rows.Count);

			// A non-numeric ward is refused and the edit is cancelled. A click at (50,50) lies
			// outside the mesh and is refused, so no ward changes.
			TypeInto(grid, 0, "DrainageWardNumber", "x", DialogWatcher.Answer("数値を入力してください。", DialogResult.OK));
			grid.CancelEdit();
			Answering(() => MouseOnMap("OnMouseDown", new Point(50, 50)), DialogWatcher.Answer("人孔はメッシュの範囲内に配置してください。", DialogResult.OK));
			Assert.Equal(new[] { 1, 2, 1 }, Manholes.Select(m => m.DrainageWardNumber));
		}

		[Fact]
		public void IxravioManholesAreNumberedInOrderAndGetACatchmentAreaDrawnFromTheEditor()
		{
			NewProjectWithManholes(true, Upper, Lower);
			Assert.Equal(new[] { 1, 2 }, Manholes.Select(m => m.ManHoleNumber));
			// Each manhole gets its own catchment colour.
			Assert.NotEqual(Manholes[0].IxravioCatchAreaMeshColor, Manholes[1].IxravioCatchAreaMeshColor);

			DrawCatchArea(0, new Point(110, 110), new Point(190, 110), new Point(190, 190), new Point(110, 190));
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);
			// The 80×80-pixel square covers four meshes, which become the first manhole's
			// catchment and four map features.
			Assert.Equal(4, Manholes[0].IxravioCatchAreaMeshes.Count);
			var layer = (VectorLayer)_main.MapViewObj.Map.GetLayerByName("IxravioCatchAreaLayer");
			Assert.True(layer.Enabled);
			Assert.Equal(4, layer.DataSource.GetFeatureCount());
			// The theme's style for the first feature fills with the manhole's colour, compared as
			// an ARGB int because the record stores an int.
			var fill = (SolidBrush)((VectorStyle)layer.Theme.GetStyle(layer.DataSource.GetFeature(0))).Fill;
			Assert.Equal(Manholes[0].IxravioCatchAreaMeshColor, fill.Color.ToArgb());
		}

		[Fact]
		public void CatchmentAreaDrawnAgainTakesItsMeshesFromTheOtherManholeAndViewHidesIt()
		{
			NewProjectWithManholes(true, Upper, Lower);
			DrawCatchArea(0, new Point(110, 110), new Point(190, 110), new Point(190, 190), new Point(110, 190));
			// The second area overlaps the first. The shared meshes move to manhole 2, leaving 2
			// of the first's 4 meshes, and the two sets end up disjoint.
			DrawCatchArea(1, new Point(160, 110), new Point(290, 110), new Point(290, 190), new Point(160, 190));
			var first = Manholes[0].IxravioCatchAreaMeshes.Select(m => m.MeshNumber).ToList();
			var second = Manholes[1].IxravioCatchAreaMeshes.Select(m => m.MeshNumber).ToList();
			Assert.Equal(2, first.Count);
			Assert.Equal(6, second.Count);
			Assert.Empty(first.Intersect(second));

			var layer = _main.MapViewObj.Map.GetLayerByName("IxravioCatchAreaLayer");
			// The view item toggles the catchment layer off and on again.
			Click("Menu_Indication_ShowManHoleCatchArea");
			Assert.False(layer.Enabled);
			Click("Menu_Indication_ShowManHoleCatchArea");
			Assert.True(layer.Enabled);
		}

		[Fact]
		public void PipeLinksTwoManholesWithARubberBandAndIsEditedInThePipeTable()
		{
			NewProjectWithManholes(false, Upper, Lower);
			ClickFlowItem("管路");
			var table = Shown<frmDuctLineData>();
			// The first click picks Upper as the upper end and enters DuctLineChoiceMove mode.
			MouseOnMap("OnMouseDown", Upper);
			Assert.Equal(frmMain.EditMode.DuctLineChoiceMove, _main.EditState);
			// The map reads mouse moves after 100 ms of quiet; the rubber band follows the pointer.
			Raise(_main.MapViewObj, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, OnPipe.X, OnPipe.Y, 0));
			// Polls for up to 400 ms, processing messages, until the map records OnPipe as the
			// drag position.
			for (var end = DateTime.Now.AddMilliseconds(400); DateTime.Now < end && _main.ClickPosInfo.DragMoveImagePos != OnPipe; Thread.Sleep(20))
			{
				Application.DoEvents();
			}
			Assert.Equal(OnPipe, _main.ClickPosInfo.DragMoveImagePos);
			MouseOnMap("OnMouseDown", Lower);

			var pipe = Pipes.Single();
			// The pipe is in ward 1, is numbered 1, and runs from manhole 1 to manhole 2.
			Assert.Equal(new[] { 1, 1, 1, 2 }, new[] { pipe.DrainageWardNumber, pipe.DuctLineNumber, pipe.UpManHoleNumber, pipe.BottomManHoleNumber });
			// The length is the pixel distance from Upper to Lower, √(100²+50²) ≈ 111.80, times
			// the map's pixel size.
			Assert.Equal(Math.Sqrt(100 * 100 + 50 * 50) * _main.MapViewObj.Map.PixelSize, pipe.DuctLineLength, 6);
			var grid = Find<SourceGrid.Grid>(table, "grdDuctLine");
			Assert.Equal(3, grid.RowsCount);
			// Column 7 of the first pipe row is its width. Update stores it and closes the table.
			grid[2, 7].Value = 0.8;
			ClickOn(table, "sbtnUpdate");
			Assert.False(table.Visible);
			Assert.Equal(0.8, Pipes.Single().DuctLineWidth);
			Assert.False(Pipes.Single().ErrorFlag);

			ClickFlowItem("管路");
			ClickCell(grid, 2, 2);
			Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Left)); // to the ward cell, which selects itself again
			ClickOn(table, "sbtnRemoveRow", DialogWatcher.Answer("削除するともとに戻す事は出来ません。\n選択されている項目を削除しますか？", DialogResult.Yes));
			Assert.Empty(Pipes);
			Assert.Equal(0, ((VectorLayer)_main.MapViewObj.Map.GetLayerByName("DuctLine")).DataSource.GetFeatureCount());

			// Deleting one of several new rows takes one record.
			Find<System.Windows.Forms.Control>(table, "speInserRowCount").Text = "3";
			ClickOn(table, "sbtnInsertBottomNewRow");
			ClickCell(grid, 3, 2);
			ClickOn(table, "sbtnRemoveRow", DialogWatcher.Answer("削除するともとに戻す事は出来ません。\n選択されている項目を削除しますか？", DialogResult.Yes));
			Assert.Equal(2, Pipes.Length);
		}

		[Fact]
		public void PipeJoinsTwoManholesOfOneWardOnceAndTakesTheirWard()
		{
			NewProjectWithManholes(false, Upper, Lower);
			var grid = Find<DataGridView>(Shown<frmMHoleEdit>(), "grdManHole");
			TypeInto(grid, 1, "DrainageWardNumber", "2");
			ClickFlowItem("管路");
			// Manholes in different wards, and a manhole linked to itself, are both refused with
			// this message.
			var otherManhole = DialogWatcher.Answer("同じ排水区の別の人孔を選んでください。", DialogResult.OK);
			LinkPipe(Upper, Lower, otherManhole);
			LinkPipe(Upper, Upper, otherManhole);
			Assert.Empty(Pipes);

			// With both manholes in ward 2 the link is made. A pipe the other way round between
			// the same two manholes is then refused.
			TypeInto(grid, 0, "DrainageWardNumber", "2");
			LinkPipe(Upper, Lower);
			LinkPipe(Lower, Upper, DialogWatcher.Answer("逆向きの管路が既にあります。", DialogResult.OK));
			var pipe = Pipes.Single();
			// The pipe takes the manholes' ward 2. Its bottom record has the same ward and points
			// back to the pipe's number.
			Assert.Equal(2, pipe.DrainageWardNumber);
			Assert.Equal(2, pipe.DuctLineBottom.DrainageWardNumber);
			Assert.Equal(pipe.DuctLineNumber, pipe.DuctLineBottom.BottomEndDuctLineNumber);
			ClickOn(Shown<frmDuctLineData>(), "sbtnUpdate");
			Assert.False(Pipes.Single().ErrorFlag);
		}

		[Fact]
		public void PipeOutletIsARiverSectionPickedOnTheMap()
		{
			NewProjectWithManholes(false, Upper, Lower);
			// The river is built directly in the project data. MakeRiverLayers puts it on the map
			// so its sections can be picked there.
			var river = new RiverChannel();
			foreach (var at in new[] { new PointF(120, 230), new PointF(280, 230) })
			{
				var world = _main.MapViewObj.Map.ImageToWorld(at);
				// Sections are named after their image X, so the picked one can be told apart by
				// its text.
				river.InsertRiverSectionToLast(new RiverSection { DisplayName = "No." + at.X, IsAnchorPoint = true, Location = new global::RenvoZa.Drawing.Geo.Vector(world.X, world.Y) });
			}
			_main.EditManager.RiverChannelTbl.RiverChannels.Add(river);
			_main.MakeRiverLayers();
			ClickFlowItem("管路");
			LinkPipe(Upper, Lower);
			var table = Shown<frmDuctLineData>();
			var grid = Find<SourceGrid.Grid>(table, "grdDuctLine");
			// Column 0 of the pipe row opens the outlet form and hides the table.
			ClickCell(grid, 2, 0);

			var outlet = Shown<frmDuctLineBottomData>();
			Assert.False(table.Visible);
			// Index 1 selects the river-level outlet. Entering the section box makes the next map
			// click choose a section.
			Find<DevExpress.XtraEditors.RadioGroup>(outlet, "rgrpEditClass").SelectedIndex = 1;
			var section = Find<System.Windows.Forms.Control>(outlet, "txeOutflowSectionNo");
			Raise(section, "OnEnter", EventArgs.Empty);
			MouseOnMap("OnMouseDown", new Point(280, 230));
			// The click at (280,230) picks the second section, named No.280.
			Assert.Equal("No.280", section.Text);
			ClickOn(outlet, "sbtnUpdate");

			var bottom = Pipes.Single().DuctLineBottom;
			Assert.Equal(river.Sections[1].ObjId, bottom.OutflowRiverSectionID);
			Assert.Equal(DuctLineBottomDataTable.InputWaterLvClass.河道水位, bottom.InputWaterLevelClass);
			Assert.True(table.Visible);

			// Switching to the time series and cancelling keeps the section.
			ClickCell(grid, 2, 0);
			outlet = Shown<frmDuctLineBottomData>();
			Find<DevExpress.XtraEditors.RadioGroup>(outlet, "rgrpEditClass").SelectedIndex = 0;
			ClickOn(outlet, "sbtnCancel");
			Assert.Equal(river.Sections[1].ObjId, Pipes.Single().DuctLineBottom.OutflowRiverSectionID);
		}

		[Fact]
		public void PipeOutletShowsAndKeepsItsTimeSeriesLevels()
		{
			NewProjectWithManholes(false, Upper, Lower);
			ClickFlowItem("管路");
			LinkPipe(Upper, Lower);
			ClickCell(Find<SourceGrid.Grid>(Shown<frmDuctLineData>(), "grdDuctLine"), 2, 0);
			var outlet = Shown<frmDuctLineBottomData>();
			// The outlet form opens with index 0, the time series. Updating stores 時系列水位.
			Assert.Equal(0, Find<DevExpress.XtraEditors.RadioGroup>(outlet, "rgrpEditClass").SelectedIndex);
			ClickOn(outlet, "sbtnUpdate");
			Assert.Equal(DuctLineBottomDataTable.InputWaterLvClass.時系列水位, Pipes.Single().DuctLineBottom.InputWaterLevelClass);
		}

		[Fact]
		public void PipeTableImportsAnObnodorPipeFile()
		{
			NewProjectWithManholes(false, Upper, Lower);
			ClickFlowItem("管路");
			var table = Shown<frmDuctLineData>();
			// The table keeps its import button hidden; the click is raised on it.
			Action import = () => Raise(Find<System.Windows.Forms.Control>(table, "sbtnImportObnodorDuctLineData"), "OnClick", EventArgs.Empty);
			var file = Path.Combine(_dir, "kanro");
			// One comma-separated line. The asserts match 5, 1 and 2 to the pipe number and its
			// upper and lower manholes, and 80.5 through 9.0 to length, width, height, roughness
			// coefficient and the upper and lower bottom heights.
			File.WriteAllText(file, "5,1,2,1,1,80.5,0.8,0.9,0.013,9.5,9.0,0,0\r\n");
			Answering(import, DialogWatcher.OpenFile(file));

			var pipe = Pipes.Single();
			Assert.Equal(new[] { 5, 1, 2, 1 }, new[] { pipe.DuctLineNumber, pipe.UpManHoleNumber, pipe.BottomManHoleNumber, pipe.DuctLineType });
			Assert.Equal(new[] { 80.5, 0.8, 0.9, 0.013, 9.5, 9.0 }, new[] { pipe.DuctLineLength, pipe.DuctLineWidth, pipe.DuctLineHeight, pipe.RoughDegreeCoefficient, pipe.UpPipeBottomHeight, pipe.DownPipeBottomHeight });
			// The bottom end of the pipe takes manhole 2's location.
			Assert.Equal(Manholes[1].ManHoleLocationX, pipe.BottomDuctPos.X);
			Assert.Equal(5, Find<SourceGrid.Grid>(table, "grdDuctLine")[2, 2].Value);

			// A line with a non-numeric length is refused, and the pipe imported earlier keeps
			// number 5.
			File.WriteAllText(file, "6,1,2,1,1,long,0.8\r\n");
			Answering(import, DialogWatcher.OpenFile(file), DialogWatcher.Answer("(#ﾟДﾟ) NG!!", DialogResult.OK));
			Assert.Equal(5, Pipes.Single().DuctLineNumber);
		}

		[Fact]
		public void MeshDrainageWardFollowsTheSewerModelAndSetsTheCollectingManholeOfPickedMeshes()
		{
			NewProjectWithManholes(false, Upper, Lower);
			// The ward item stays hidden until index 1 of radgOutFlowCalcDiv is chosen.
			var item = _main.FlowChartInstance.BtnPahseItemArray.Single(b => b.Text == "メッシュ排水区域");
			Assert.False(item.Visible);
			ClickFlowItem("河川の解析方法選択");
			Find<DevExpress.XtraEditors.RadioGroup>(Shown<frmAnalysisClass>(), "radgOutFlowCalcDiv").SelectedIndex = 1;
			ClickOn(Shown<frmAnalysisClass>(), "sbtnUpdate");
			Assert.True(item.Visible);

			ClickFlowItem("メッシュ排水区域");
			var form = Shown<frmMeshDrainSet>();
			// Updating before a collecting manhole has been chosen is refused.
			ClickOn(form, "sbtnUpdateDrainWard", DialogWatcher.Answer("集水先人孔が未選択です。", DialogResult.OK));
			ClickOn(form, "sbtnManHoleSelect");
			MouseOnMap("OnMouseDown", Lower);
			Assert.Equal("2", form.ManHoleNumber.Text);
			ClickOn(form, "sbtnMeshSelectStart");
			// Mesh picking starts here. The last point is clicked twice, and the selection that
			// results holds two meshes.
			MouseOnMap("OnMouseDown", new Point(120, 120));
			MouseOnMap("OnMouseDown", new Point(280, 120));
			MouseOnMap("OnMouseDown", new Point(280, 220));
			MouseOnMap("OnMouseDown", new Point(280, 220));
			ClickOn(form, "sbtnUpdateDrainWard", DialogWatcher.Answer("選択したメッシュに排水区・集水先人孔番号を設定しますか？", DialogResult.Yes));

			// Exactly the two picked meshes get ward 1 and collecting manhole 2. The map then
			// returns to Pointer mode.
			var drained = _main.EditManager.MeshMapData.MeshRecords.Cast<MeshRecord>().Where(m => m.CatchmentManholeNumber != 0).ToList();
			Assert.Equal(2, drained.Count);
			Assert.All(drained, m => Assert.Equal(1, m.DrainageWardNumber));
			Assert.All(drained, m => Assert.Equal(2, m.CatchmentManholeNumber));
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);
		}

		[Fact]
		public void DrainageWardDetailsAreStoredPerWard()
		{
			NewProjectWithManholes(false, Upper, Lower);
			var manholes = Find<DataGridView>(Shown<frmMHoleEdit>(), "grdManHole");
			// Both manholes are moved to ward 2, so the pipe and both manholes fall in a single
			// ward.
			TypeInto(manholes, 0, "DrainageWardNumber", "2");
			TypeInto(manholes, 1, "DrainageWardNumber", "2");
			ClickFlowItem("管路");
			LinkPipe(Upper, Lower);
			ClickFlowItem("排水区画");
			var form = Shown<frmSewerCalcParam>();
			var grid = Find<SourceGrid.Grid>(form, "grdDrainageDistinctionEdit");
			Assert.Equal("1", Find<System.Windows.Forms.Control>(form, "txeDrainageWardCount").Text);
			// Row 1 shows 1, 1 and 2 in its first three columns. Columns 3 and 4 take plan
			// rainfall and base flow, as the stored values confirm.
			Assert.Equal(new object[] { 1, 1, 2 }, Enumerable.Range(0, 3).Select(c => grid[1, c].Value));
			grid[1, 3].Value = 55.5;
			grid[1, 4].Value = 0.25;
			// An emptied number box is refused and keeps the form open.
			var waveSpeed = Find<System.Windows.Forms.Control>(form, "txeWaveSpeed");
			waveSpeed.Text = "";
			ClickOn(form, "sbtnUpdate", DialogWatcher.Answer("不正な値が設定されています。", DialogResult.OK));
			Assert.True(form.Visible);
			waveSpeed.Text = "3.5";
			ClickOn(form, "sbtnUpdate");

			var param = _main.EditManager.SewerCalcParam;
			var ward = param.DrainageWardInfo.Single();
			// The stored ward is number 2, with one pipe and two manholes.
			Assert.Equal(new[] { 2, 1, 2 }, new[] { ward.DrainWardNumber, ward.DuctLineCount, ward.ManHoleCount });
			Assert.Equal(55.5, ward.DrainagePlanRainfall);
			Assert.Equal(0.25, ward.DrainageBaseFlow);
			Assert.Equal(3.5, param.WaveSpeed);
			Assert.False(form.Visible);
		}

		[Fact]
		public void PumpStationTakesManholesAndPipesPickedOnTheMap()
		{
			NewProjectWithManholes(false, Upper, Lower);
			ClickFlowItem("管路");
			LinkPipe(Upper, Lower);
			ClickFlowItem("処理場・ポンプ場");
			var form = Shown<frmDuctPumpEdit>();
			ClickOn(form, "sbtnAdd");
			// Each button prepares one pick. Upper and Lower choose the gate and pump manholes,
			// and OnPipe chooses the pipe for all three discharge lines.
			foreach (var pick in new[] { Tuple.Create("sbtnGateManHole", Upper), Tuple.Create("sbtnPumpManHole", Lower), Tuple.Create("sbtnRainDischarge", OnPipe),
				Tuple.Create("sbtnFilthyDischarge", OnPipe), Tuple.Create("sbtnFreeDischarge", OnPipe) })
			{
				ClickOn(form, pick.Item1);
				MouseOnMap("OnMouseDown", pick.Item2);
			}
			var station = _main.EditManager.DuctLinePump.DuctLinePumpRecords.Single();
			// A new station gets this default name. After the last pick the map is back in Pointer
			// mode.
			Assert.Equal("ポンプ場1", station.PumpBaseName);
			Assert.Equal(new[] { 1, 2, 1, 1, 1 }, new[] { station.GateManHole, station.PumpManHole, station.RainDischargeDuctLine, station.FilthyWaterDischargeDuctLine, station.FreeDischargeDuctLine });
			Assert.Equal("2", Find<System.Windows.Forms.Control>(form, "txePumpManHole").Text);
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);
		}

		[Fact]
		public void GateAndPumpManholesArePickedBesideTheirCentreOnAZoomedMap()
		{
			NewProjectWithManholes(false, Upper, Lower);
			ClickFlowItem("処理場・ポンプ場");
			var form = Shown<frmDuctPumpEdit>();
			ClickOn(form, "sbtnAdd");
			ClickOn(form, "sbtnGateManHole");
			// Clicks 2 px off each manhole's centre still pick manholes 1 and 2.
			MouseOnMap("OnMouseDown", new Point(Upper.X + 2, Upper.Y + 1));
			ClickOn(form, "sbtnPumpManHole");
			MouseOnMap("OnMouseDown", new Point(Lower.X - 2, Lower.Y + 2));
			var station = _main.EditManager.DuctLinePump.DuctLinePumpRecords.Single();
			Assert.Equal(new[] { 1, 2 }, new[] { station.GateManHole, station.PumpManHole });
		}
	}
}
