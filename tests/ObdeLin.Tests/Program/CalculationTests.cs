/*
 * Drives the main window through the outflow boundary, time conditions, save folders, data check
 * and import on a fresh project. Each project has a 4 × 3 mesh drawn by dragging on the map, for
 * either engine. Ground heights fall column by column to the east, so the east column is the
 * lowest. Dialogs are handled by callbacks that return true once they have dealt with the form
 * they are given, and several of them press buttons through BeginInvoke so that the press runs
 * after the callback returns. WaitFor and DoubleClick pump the message loop so that work posted by
 * the window finishes before the asserts run.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ObdeLin.Class.DataChecker;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using ObdeLin.SubForm;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// Outflow boundary, time conditions, save folders, data check, OBNODOR import.
	/// </summary>
	public class CalculationTests : MainWindowTestBase
	{
		/// <summary>
		/// Builds a new array from the current project's records on each read, so it follows the
		/// project after a new file is started.
		/// </summary>
		private MeshRecord[] Meshes => _main.EditManager.MeshMapData.MeshRecords.Cast<MeshRecord>().ToArray();

		/// <summary>A new project on the engine with a 4 × 3 mesh (50 m) sloping down to the east.</summary>
		private void NewProjectWithMesh(bool isIxravio)
		{
			// Answering Yes to the reset prompt clears the project before the engine and mesh are
			// set.
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			if (isIxravio)
			{
				// The engine dialog is set to X-Ixravio and closed with OK directly. For any other
				// form the callback returns false, so that form is not counted as handled.
				ClickFlowItem("解析種別の選択", dialog =>
				{
					var engine = dialog as SelectEngineForm;
					if (engine != null)
					{
						engine.IsIxravio = true;
						engine.DialogResult = DialogResult.OK;
					}
					return engine != null;
				});
			}
			// The centre and zoom fix the map scale, so the pixel drag from (100, 100) to (300,
			// 250) covers the same grid each time.
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(1000, 1000);
			_main.MapViewObj.Map.Zoom = 1000;
			Click("tsbToolItems_MapDrawMesh");
			Drag(new System.Drawing.Point(100, 100), new System.Drawing.Point(300, 250));
			foreach (var mesh in Meshes)
			{
				// Each column is one metre lower than its west neighbour, so the east column is
				// the lowest ground.
				mesh.AverageGroundHigher = 10 - mesh.MeshHorizontalIndex;
			}
		}

		private static void WaitFor(Func<bool> done)
		{
			// Pumps messages every 20 ms until the condition holds or 10 seconds pass. It returns
			// in either case, so a timeout shows up as a failing assert in the caller.
			for (var until = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < until; System.Threading.Thread.Sleep(20))
			{
				Application.DoEvents();
			}
		}

		[Fact]
		public void OutflowBorderIsTheEdgeOfTheCalculationAreaOrTheMeshesAtOrBelowAHeight()
		{
			NewProjectWithMesh(true);
			// The west column lies outside the calculation area.
			var west = Meshes.Min(m => m.MeshHorizontalIndex);
			var east = Meshes.Max(m => m.MeshHorizontalIndex);
			// With the west column outside the calculation, a 3 × 3 block of calculation meshes is
			// left.
			Meshes.Where(m => m.MeshHorizontalIndex == west).ToList().ForEach(m => m.IxravioMeshAttribute = IxravioMeshClass.UnCalculationMesh);
			ClickFlowItem("境界条件");
			Assert.True(_main.ToolBarDict["EditOutflowBorder"].Visible);

			Click("OutflowBorderAuto", DialogWatcher.Answer("外周部を流出境界に設定しますか？", DialogResult.Yes));
			// The edge of the calculation area: every calculation mesh but the middle one, which has calculation meshes on its four sides.
			var border = Meshes.Where(m => m.IxravioMeshAttribute == IxravioMeshClass.RiverOrLake).ToList();
			Assert.Equal(8, border.Count);
			Assert.All(border, m => Assert.True(m.MeshHorizontalIndex != west && m.IxravioIsFixedDepth && m.IxravioInitDepth == 0));
			// The three east meshes, all on the ring, are set back to calculation meshes so that
			// the height condition has to mark them again.
			Meshes.Where(m => m.MeshHorizontalIndex == east).ToList().ForEach(m => m.IxravioMeshAttribute = IxravioMeshClass.CalculationMesh);

			// The east column is the lowest: a height below the range or none is refused, then its meshes are previewed and set.
			var tiles = (SharpMap.Layers.VectorLayer)_main.MapViewObj.Map.GetLayerByName("Tiles");
			var refusals = new System.Collections.Generic.List<string>();
			var previewed = 0;
			var previewColor = System.Drawing.Color.Empty;
			Click("OutflowBorderCondition", dialog =>
			{
				// The callback is offered each dialog that opens. Only the condition dialog has a
				// TargetHeight box, and every other form gets false.
				var height = dialog.Controls.Find("TargetHeight", true).SingleOrDefault();
				if (height == null)
				{
					return false;
				}
				// The error provider sits in a private field, so it is read through reflection to
				// get the height box's validation message.
				var errors = (ErrorProvider)dialog.GetType().GetField("dxErrorProvider1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
				// -11 is below the -10.0 limit and an empty text gives no height. Both must
				// produce the same range message, which is collected for the assert after the
				// click.
				foreach (var text in new[] { "-11", "" })
				{
					height.Text = text;
					dialog.ValidateChildren();
					refusals.Add(errors.GetError(height));
				}
				PressButton(dialog, "UpdateFixWaterLevel");
				// 10 − east is the east column's height, so exactly its three meshes are at or
				// below it and must show up in the Tiles preview layer.
				height.Text = (10 - east).ToString();
				dialog.ValidateChildren();
				// The watcher's timer does not tick again while it answers, so the preview can be waited for here.
				WaitFor(() => (previewed = tiles.DataSource.GetFeatureCount()) == 3);
				var mesh = Meshes.First(m => m.MeshHorizontalIndex == east);
				// The centre of an east mesh is converted from world coordinates to an image
				// pixel, so that the drawn map can be sampled there.
				var at = _main.MapViewObj.Map.WorldToImage(new SharpMap.Geometries.Point((mesh.MapWorldTopLeft.X + mesh.MapWorldTopRight.X) / 2, (mesh.MapWorldTopLeft.Y + mesh.MapWorldBottomLeft.Y) / 2));
				previewColor = ((System.Drawing.Bitmap)_main.MapViewObj.Image).GetPixel((int)at.X, (int)at.Y);
				// The update is pressed after the callback returns. That opens the confirmation
				// prompt, which is answered Yes, and then a dialog closed with FoemClose.
				dialog.BeginInvoke((Action)(() => PressButton(dialog, "UpdateFixWaterLevel")));
				return true;
			}, DialogWatcher.Answer("指定条件で流出境界を設定しますか？", DialogResult.Yes),
				dialog => dialog.BeginInvoke((Action)(() => PressButton(dialog, "FoemClose"))) != null);
			Assert.Equal(Enumerable.Repeat("標高は -10.0 ～ 9999.9m を入力してください。 ", 2), refusals);
			Assert.Equal(3, previewed);
			// The preview is drawn over the mesh while the dialog is open.
			Assert.NotEqual(0, previewColor.A);
			// After the reset, 8 − 3 = 5 ring meshes are still river-or-lake. The condition adds
			// the 3 east meshes, which makes 8 again.
			Assert.Equal(8, Meshes.Count(m => m.IxravioMeshAttribute == IxravioMeshClass.RiverOrLake));
			Assert.All(Meshes.Where(m => m.MeshHorizontalIndex == east), m => Assert.Equal(IxravioMeshClass.RiverOrLake, m.IxravioMeshAttribute));
		}

		[Fact]
		public void TimeConditionsGiveTheEngineItsStartDateAndRangeAndTheResultsTheirEnd()
		{
			NewProjectWithMesh(false);
			var dm = _main.EditManager;
			dm.InputOrderCount.InputCount = 6;
			dm.InputOrderCount.TimeDistance = 10;
			ClickFlowItem("時間条件", DialogWatcher.Input("計算開始日時", "2020/07/01 09:30"), DialogWatcher.Input("計算開始データ順番号", "1"), DialogWatcher.Input("計算終了データ順番号", "6"),
				DialogWatcher.Input("計算時間間隔(秒)", "2.5"), DialogWatcher.Input("出力間隔(分)", "30"));
			var time = dm.TimeDefinition;
			var file = Path.Combine(_dir, "TimeDefinition.dat");
			Assert.True(time.WriteDataFile(file).IsSuccess);
			// The file's second line holds the start and end data numbers 1 and 6, the 2.5 s step
			// with three decimals, the 30-minute output interval, and then the start's year,
			// month, day, hour, minute and second.
			Assert.Equal("    1    6     2.500   30 2020    7    1    9   30    0", File.ReadAllLines(file)[1]);
			Assert.Equal(new DateTime(2020, 7, 1, 9, 30, 0), dm.DateTimeArray[0]);
			// 09:30 + 6 values × 10 minutes gives a data end of 10:30, one step after the last
			// value at 10:20.
			Assert.Equal(new DateTime(2020, 7, 1, 10, 30, 0), time.DataEndTime);

			// X-Ixravio: the time-series tables are made from the start (an hour of 10-minute rain).
			NewProjectWithMesh(true);
			dm = _main.EditManager;
			ClickFlowItem("時系列", DialogWatcher.Input("解析期間(時間)", "1"));
			// For X-Ixravio the time conditions ask only for the start, the step and the output
			// interval, with no data numbers.
			ClickFlowItem("時間条件", DialogWatcher.Input("計算開始日時", "2020/07/01 00:00"), DialogWatcher.Input("計算時間間隔(秒)", "0.5"), DialogWatcher.Input("出力間隔(分)", "10"));
			Assert.Equal(new DateTime(2020, 7, 1), dm.IxravioDataInterval.StartDateTime);
			Assert.Equal(10, dm.IxravioDataInterval.OutputTimeDistance);
			// One hour of 10-minute rain gives 6 values from 00:00, with the last at 00:50.
			Assert.Equal(new DateTime(2020, 7, 1, 0, 50, 0), dm.IxravioRainFall.Values.Last().ObservationDateTime);
			Assert.Equal(6, dm.IxravioRainFall.Values.Count);
		}

		[Fact]
		public void SaveAsMakesTheSaveFoldersBesideTheProjectAndTheSaveFolderWindowSetsOthers()
		{
			NewProjectWithMesh(false);
			// Saving under a new name must create the input and output folders next to the project
			// file.
			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "flood"));
			var stat = _main.EditManager.ProjectStat;
			Assert.Equal(Path.Combine(_dir, "ObnodorInData"), stat.InputSaveFolderPath);
			Assert.Equal(Path.Combine(_dir, "ObnodorOutData"), stat.OutputSaveFolderPath);
			Assert.True(Directory.Exists(stat.InputSaveFolderPath) && Directory.Exists(stat.OutputSaveFolderPath));

			// A folder that does not exist is refused; the window stays open with the data unchanged.
			var other = Directory.CreateDirectory(Path.Combine(_dir, "other")).FullName;
			string afterRefusal = null;
			// The first callback fills an existing input folder and a missing output folder, then
			// presses update once it has returned. The refusal message is answered OK. The second
			// callback then runs on the window, which is still open, and gives a valid output
			// folder.
			Click("Menu_Flow_Calc_SaveFolder", dialog =>
			{
				if (!(dialog is frmSaveFolder))
				{
					return false;
				}
				dialog.Controls.Find("txtInputSaveFolder", true)[0].Text = other;
				dialog.Controls.Find("txtOutputFolder", true)[0].Text = Path.Combine(_dir, "none");
				dialog.BeginInvoke((Action)(() => PressButton(dialog, "sbtnUpdate")));
				return true;
			}, DialogWatcher.Answer("不正な値が設定されています。", DialogResult.OK), dialog =>
			{
				// This is read before the valid update, so it shows whether the refused update
				// left the input folder as it was.
				afterRefusal = stat.InputSaveFolderPath;
				dialog.Controls.Find("txtOutputFolder", true)[0].Text = other;
				dialog.BeginInvoke((Action)(() => PressButton(dialog, "sbtnUpdate")));
				return true;
			});
			Assert.Equal(Path.Combine(_dir, "ObnodorInData"), afterRefusal);
			Assert.Equal(new[] { other, other }, new[] { stat.InputSaveFolderPath, stat.OutputSaveFolderPath });

			// X-Ixravio's folders are the engine's indata and outdata under XOKABE (its results are read from there).
			NewProjectWithMesh(true);
			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "flood2"));
			stat = _main.EditManager.ProjectStat;
			// For X-Ixravio the folders are named indata and outdata, inside an XOKABE folder next
			// to the project.
			Assert.Equal(new[] { "indata", "outdata" }, new[] { stat.InputSaveFolderPath, stat.OutputSaveFolderPath }.Select(Path.GetFileName));
			Assert.Equal(Path.Combine(_dir, "XOKABE"), Path.GetDirectoryName(stat.OutputSaveFolderPath));
		}

		[Fact]
		public void DataCheckListsEachFailureWithItsLevelAndADoubleClickOpensTheEditorOfTheFaultyObject()
		{
			NewProjectWithMesh(true);
			ClickFlowItem("河川の解析方法選択");
			var classForm = _main.FormManager.FrmAnalyzeCls;
			((CheckBox)classForm.Controls.Find("UseSewage", true)[0]).Checked = true;
			PressButton(classForm, "sbtnUpdate");
			ClickFlowItem("マンホール");
			MouseOnMap("OnMouseDown", new System.Drawing.Point(150, 150));
			var manhole = _main.EditManager.ManHoleData.ManHoleRecords.Single();
			Meshes.Single(m => m.MeshNumber == manhole.ManHoleMeshNumber).IxravioMeshAttribute = IxravioMeshClass.UnCalculationMesh;

			ClickFlowItem("解析開始");
			var view = _main.FormManager.FrmAnalyzeStart.Dcv;
			// The data check fills the view's grid with one row per failure, and each row is bound
			// to a DataCheckFailRecord.
			PressButton(_main.FormManager.FrmAnalyzeStart, "sbtnDataCheck");
			var grid = (DataGridView)view.Controls.Find("CheckResultViewer", true)[0];
			Func<int, DataCheckFailRecord> row = i => (DataCheckFailRecord)grid.Rows[i].DataBoundItem;
			// Each calculation mesh lacks its land category; the manhole lies outside the calculation.
			Assert.True(view.Visible && view.IsErrorFind);
			// 12 meshes, less the manhole's mesh that is outside the calculation, leave 11
			// land-category rows. The manhole row makes 12, which equals Meshes.Length.
			Assert.Equal(Meshes.Length, grid.Rows.Count);
			Assert.Equal(new[] { "警告", "地目", "地目が未設定です。" }, new[] { 0, 1, 2 }.Select(c => grid.Rows[0].Cells[c].FormattedValue.ToString()));
			Assert.Equal("人孔 ", row(grid.Rows.Count - 1).TargetClassName);
			// Only the failures that make the calculation impossible: none.
			((DevExpress.XtraEditors.CheckEdit)view.Controls.Find("IsViewWarning", true)[0]).Checked = false;
			// Every row was a warning, so hiding warnings leaves none. The box is checked again so
			// the rows are there for the double clicks below.
			Assert.Equal(0, grid.Rows.Count);
			((DevExpress.XtraEditors.CheckEdit)view.Controls.Find("IsViewWarning", true)[0]).Checked = true;

			// Row 3 is a mesh failure, and its Reference is the mesh that the editor must select
			// when the row is double-clicked.
			var mesh = (MeshRecord)row(3).Reference;
			DoubleClick(grid, 3);
			var meshEditor = _main.FormManager.FrmMeshGridEditer;
			Assert.True(meshEditor.Visible);
			var meshGrid = (DataGridView)meshEditor.Controls.Find("grdMesh", true)[0];
			Assert.Equal(mesh.MeshNumber.ToString(), meshGrid.CurrentRow.Cells[0].FormattedValue.ToString());
			DoubleClick(grid, grid.Rows.Count - 1);
			Assert.True(_main.FormManager.FrmMHoleEdit.Visible);
			// Double-clicking the manhole row must open the manhole editor and enter the X-Ixravio
			// manhole pointer mode.
			Assert.Equal(frmMain.EditMode.PointerIxravioManHole, _main.EditState);

			// With the land categories set, 更新 lists the manhole alone.
			Meshes.ToList().ForEach(m => m.IxravioLandCategoryMain = IxravioLandCategory.HouseOrBuilding);
			// Once every mesh has a main land category, only the manhole failure is left after the
			// list is refreshed.
			PressButton(view, "UpdateFailList");
			Assert.Equal(DataCheckObecjt.ManHole, row(Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Index).TargetClass);

			// A mesh with a channel and a sewer on its north and east sides, given their north widths only: each east side is listed.
			ClickFlowItem("時系列", DialogWatcher.Input("解析期間(時間)", "1"));
			// Mesh [1, 1] is inside the grid. Clicks 20 pixels north and east of its centre pick
			// its north and east sides, first for the channel and then for the sewer.
			var center = _main.MapViewObj.Map.WorldToImage(_main.EditManager.MeshMapData.MeshRecords[1, 1].MapWorldCenterLocation);
			Action<string> northAndEast = item =>
			{
				ClickFlowItem(item);
				MouseOnMap("OnMouseDown", new System.Drawing.Point((int)center.X, (int)center.Y - 20));
				MouseOnMap("OnMouseDown", new System.Drawing.Point((int)center.X + 20, (int)center.Y));
			};
			northAndEast("流水流路");
			northAndEast("管路");
			var group = _main.EditManager.WaterWayData.WaterWayGroup.Single();
			// Only the north widths are given, so both east sides keep 0.0 m. The Where keeps just
			// the rows whose description contains " 0.0m ".
			group.IxravioWaterWayWidthY = 1;
			group.IxravioSewageWidthY = 0.6;
			PressButton(view, "UpdateFailList");
			Assert.Equal(new[] { "水路幅に 0.0m が設定されています。東側", "管径に 0.0m が設定されています。東側" }, grid.Rows.Cast<DataGridViewRow>().Select(r => row(r.Index))
				.Where(f => f.Description.Contains(" 0.0m ")).Select(f => f.Description + ((WaterWayDataRecord)f.Reference).WaterWayPosition));
		}

		private static void DoubleClick(DataGridView grid, int row)
		{
			// Calls the grid's protected OnCellDoubleClick through reflection for column 0 of the
			// row, which raises CellDoubleClick as a real double click would. Messages are then
			// pumped so that the editor opened by the handler is shown.
			typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
			Application.DoEvents();
		}

		[Fact]
		public void ImportReadsObnodorPipeAndDummyMeshFilesIntoTheProjectAndDrawsThem()
		{
			NewProjectWithMesh(false);
			ClickFlowItem("マンホール");
			MouseOnMap("OnMouseDown", new System.Drawing.Point(150, 150));
			// Two manholes are placed so that the manhole numbers 1 and 2 in the pipe file exist.
			MouseOnMap("OnMouseDown", new System.Drawing.Point(250, 200));
			var manholes = _main.EditManager.ManHoleData.ManHoleRecords;
			var pipes = Path.Combine(_dir, "kan.dat");
			// The asserts expect this comma-separated line to give the pipe number, the upstream
			// and downstream manholes and the ward. After those they expect length 55.9, width 0.6
			// and bottom heights 9.0 and 8.5.
			File.WriteAllText(pipes, "1,1,2,1,1,55.9,0.6,0.6,0.013,9.0,8.5,0,0\r\n");
			Click("Menu_File_Import", OpenFile(pipes, 1));
			var pipe = Assert.Single(_main.EditManager.DuctLine.DuctLineRecords);
			Assert.Equal(new[] { 1, 1, 2, 1 }, new[] { pipe.DuctLineNumber, pipe.UpManHoleNumber, pipe.BottomManHoleNumber, pipe.DrainageWardNumber });
			Assert.Equal(new[] { 55.9, 0.6, 9.0, 8.5 }, new[] { pipe.DuctLineLength, pipe.DuctLineWidth, pipe.UpPipeBottomHeight, pipe.DownPipeBottomHeight });
			// The pipe's downstream end has to lie at the second manhole's location.
			Assert.Equal(manholes[1].ManHoleLocationX, pipe.BottomDuctPos.X);
			Assert.Equal(1, ((SharpMap.Layers.VectorLayer)_main.MapViewObj.Map.GetLayerByName("DuctLine")).DataSource.GetFeatureCount());

			// Dummy meshes: the count, then the mesh number and the side (1 east … 4 north) of each; a mesh that is not there is refused.
			var dummies = Path.Combine(_dir, "dmy.dat");
			// Fields are five characters wide: a count of 2, then mesh 5 on side 1 (east) and mesh
			// 6 on side 4 (north).
			File.WriteAllText(dummies, "    2\r\n    5    1\r\n    6    4\r\n");
			Click("Menu_File_Import", OpenFile(dummies, 2));
			Assert.Equal(new[] { "5東側", "6北側" }, _main.EditManager.DmyMesh.DummyMeshRecords.Select(d => d.MeshNumber + d.MeshPosition.ToString()));
			Assert.Equal(2, ((SharpMap.Layers.VectorLayer)_main.MapViewObj.Map.GetLayerByName("DummyMesh")).DataSource.GetFeatureCount());
			File.WriteAllText(dummies, "    1\r\n   99    1\r\n");
			// Mesh 99 is not in the 12-mesh grid, so the import is refused and the two dummy
			// meshes already imported remain.
			Click("Menu_File_Import", OpenFile(dummies, 2), DialogWatcher.Answer("メッシュ番号 99 がありません。", DialogResult.OK));
			Assert.Equal(2, _main.EditManager.DmyMesh.DummyMeshRecords.Count);
		}

		/// <summary>The open-file dialog, given a file of the filter's kind (1, 2 …) and confirmed.</summary>
		private static Func<Form, bool> OpenFile(string file, int filterIndex)
		{
			// The returned callback reaches the OpenFileDialog behind the shown form through the
			// form's private owner field, when that field exists. It sets the filter index there
			// and then hands the form to DialogWatcher.OpenFile, so the import reads the file as
			// that kind.
			return dialog =>
			{
				var owner = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
				var fileDialog = owner == null ? null : owner.GetValue(dialog) as OpenFileDialog;
				if (fileDialog != null)
				{
					fileDialog.FilterIndex = filterIndex;
				}
				return DialogWatcher.OpenFile(file)(dialog);
			};
		}
	}
}
