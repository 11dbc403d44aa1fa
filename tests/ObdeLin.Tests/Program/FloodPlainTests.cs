/*
 * Drives the main window the way a user would, through menu items, flow items, tool buttons and
 * mouse-down events on the map, and then checks the project data behind it (`_main.EditManager`).
 * Each test first calls `StartProject`, which creates the mesh that `At` reads to turn mesh
 * coordinates into image pixels. `ClickAt` and `Draw` feed those pixels to the map. Dialogs that a
 * step opens are handled by `Func<Form, bool>` matchers, either from `DialogWatcher` or built by
 * `Dialog`. Table cells, Shift and focused key presses are reached through reflection into
 * SourceGrid and the Mono X11 layer.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Data;
using ObdeLin.SubForm;
using Xunit;
using Point = System.Drawing.Point;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// The flood plain: rain and its graph, sea tide, embankments, dummy meshes, waterways
	/// and sewers, pumps and the deletes, on a project whose 8 × 6 mesh covers the image rectangle
	/// (100,100)–(500,400).
	/// </summary>
	public class FloodPlainTests : MainWindowTestBase
	{
		/// <summary>
		/// The exact confirmation text that the Del key raises; `DialogWatcher.Answer` needs it to
		/// pick out that message box.
		/// </summary>
		private const string DeleteQuestion = "削除すると元に戻す事は出来ません。\r\n選択中の項目を削除しますか？";

		/// <summary>
		/// Read again on every access, so after a second `StartProject` in the same test the
		/// assertions look at whatever the main window now holds.
		/// </summary>
		private DataManager Data
		{
			get { return _main.EditManager; }
		}

		/// <summary>A new project on the engine with its time series set and a mesh dragged over the map.</summary>
		private void StartProject(bool ixravio)
		{
			// The new-project prompt is answered Yes. Without the ixravio flag, no analysis type
			// is chosen and the project keeps the type the new file starts with.
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			if (ixravio)
			{
				ClickFlowItem("解析種別の選択", DialogWatcher.ChooseIxravio);
			}
			// A fixed centre and zoom keep the world-to-image mapping the same in every test, so
			// the drag from (100,100) to (500,400) always lays down the same mesh.
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(1000, 1000);
			_main.MapViewObj.Map.Zoom = 1000;
			Click("tsbToolItems_MapDrawMesh");
			Drag(new Point(100, 100), new Point(500, 400));
			// The time series as its dialogs would set it: 3 hourly steps from 1 July 2020.
			Data.InputOrderCount.InputCount = 3;
			Data.InputOrderCount.TimeDistance = 60;
			Data.UpdateDataCount(3);
			Data.TimeDefinition.DataStartTime = new DateTime(2020, 7, 1);
			Data.TimeDefinition.DataStart_Year = 2020;
			Data.TimeDefinition.DataStart_Month = 7;
			Data.TimeDefinition.DataStart_Day = 1;
			Data.IxravioDataInterval.AnalyzePeriodHour = 2;
			Data.IxravioDataInterval.StartDateTime = new DateTime(2020, 7, 1);
			// Runs after the count, interval and start date are set, since it builds the time
			// array from those fields.
			Data.InitOrderTimeArray();
		}

		/// <summary>The image point at the centre of mesh (x, y), moved by (dx, dy) pixels (50 world units a mesh, about 51 pixels).</summary>
		private Point At(int x, int y, int dx = 0, int dy = 0)
		{
			// Truncating to int moves the point by less than a pixel. Offsets of about 20 pixels,
			// out of roughly 51 per mesh, land near an edge: a `dy` of -20 reaches the north edge
			// and a `dx` of +20 the east edge. The assertions number meshes as y × 8 + x + 1, so
			// `At(3, 2)` is mesh 20.
			var p = _main.MapViewObj.Map.WorldToImage(Data.MeshMapData.GetMeshRecord(x, y).MapWorldCenterLocation);
			return new Point((int)p.X + dx, (int)p.Y + dy);
		}

		/// <summary>
		/// Sends only a mouse-down for each point; the map tools used here act on the press, and
		/// two equal points in a row count as two clicks.
		/// </summary>
		private void ClickAt(params Point[] points)
		{
			foreach (var p in points)
			{
				MouseOnMap("OnMouseDown", p);
			}
		}

		/// <summary>A line or polygon clicked point by point and confirmed with Enter.</summary>
		private void Draw(Point[] points, params Func<Form, bool>[] dialogs)
		{
			// Enter finishes the line or polygon; the dialogs answer whatever that Enter opens.
			ClickAt(points);
			Press(Keys.Enter, dialogs);
		}

		private string WaterWays
		{
			get
			{
				// A one-string picture of the waterways: groups in mesh order, records joined by
				// "/", N or E for the edge, W for an ixravio waterway and S for a sewer. For
				// example, "20:NW/ES" is mesh 20 with a north waterway and an east sewer.
				return string.Join(" ", Data.WaterWayData.WaterWayGroup.OrderBy(g => g.MeshNumber).Select(g => g.MeshNumber + ":" + string.Join("/", g.WaterWayRecords.Select(r =>
					(r.WaterWayPosition == MeshBase.MeshDirection.北側 ? "N" : "E") + (r.HasIxravioWaterWay ? "W" : "") + (r.HasIxravioSewage ? "S" : "")))));
			}
		}

		private T Shown<T>() where T : Form
		{
			// `Single` throws when no visible form owned by the main window matches, or when
			// several do. The call therefore also asserts that exactly one such form is open.
			return Application.OpenForms.OfType<T>().Single(f => f.Visible && f.Owner == _main);
		}

		private static T Find<T>(Form form, string name)
		{
			// Searches the whole control tree and takes the first match; an index error means no
			// control of that name exists. The cast goes through `object` so T can be any control
			// type, such as a SourceGrid grid or a DevExpress radio group.
			return (T)(object)form.Controls.Find(name, true)[0];
		}

		/// <summary>A dialog of this name, filled by hand.</summary>
		private static Func<Form, bool> Dialog(string name, Action<Form> fill)
		{
			// Returns false for a form of another name without touching it; only the named form is
			// filled and reported as handled.
			return form =>
			{
				if (form.Name != name)
				{
					return false;
				}
				fill(form);
				return true;
			};
		}

		private static void Raise(System.Windows.Forms.Control control, string method, EventArgs e)
		{
			// Calls a protected `On...` handler by reflection, looked up by the exact runtime type
			// of the event arguments passed in.
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		/// <summary>Text typed into a table (SourceGrid) cell and confirmed with Enter.</summary>
		private static void TypeIn(SourceGrid.Grid grid, int row, int column, string text)
		{
			// The focused cell takes the first character as a key press, which opens its text
			// editor. The editor's whole text is then replaced and Enter commits it. Empty text
			// fails at `text[0]`.
			grid.Selection.Focus(new SourceGrid.Position(row, column), true);
			Raise(grid, "OnKeyPress", new KeyPressEventArgs(text[0]));
			grid.Controls.OfType<TextBoxBase>().Single().Text = text;
			grid.GetType().GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Keys.Enter });
		}

		/// <summary>A map click with Shift held in the keyboard state the window reads (Control.ModifierKeys).</summary>
		private void ShiftClickAt(Point at)
		{
			// Under Mono's X11 layer, `Control.ModifierKeys` reads this key state table, and the
			// high bit 0x80 marks a key as held. On a platform without that type, `GetType`
			// returns null and the next call throws.
			var keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			var keys = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
			keys[(int)Keys.ShiftKey] = 0x80;
			try
			{
				ClickAt(at);
			}
			finally
			{
				// Cleared in `finally`, so a failing click does not leave Shift held for the
				// clicks that follow.
				keys[(int)Keys.ShiftKey] = 0;
			}
		}

		/// <summary>A key pressed on the keyboard: the message loop hands it to the control holding the focus, which previews it.</summary>
		private void PressKey(Keys key, params Func<Form, bool>[] dialogs)
		{
			// A depth-first search from the main window for the control that has focus; it returns
			// null when none has.
			Func<System.Windows.Forms.Control, System.Windows.Forms.Control> focused = null;
			focused = c => c.Focused ? c : c.Controls.Cast<System.Windows.Forms.Control>().Select(focused).FirstOrDefault(f => f != null);
			var control = focused(_main);
			Assert.NotNull(control);
			// 0x100 is WM_KEYDOWN. `PreProcessControlMessage` runs the same preview path the
			// message loop would, so the key reaches whatever the focused control forwards it to.
			var message = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
			Answering(() => control.PreProcessControlMessage(ref message), dialogs);
		}

		/// <summary>
		/// Two stations are placed, named in order, and each gets one precipitation value per time
		/// step.
		/// </summary>
		[Fact]
		public void RainStationsArePlacedGivenRainGraphedAndDeletedWithDel()
		{
			StartProject(false);
			Click("tsbToolItems_RainObservation");
			ClickAt(At(2, 2), At(5, 3));
			Assert.Equal(new[] { "観測所1", "観測所2" }, Data.RainInfo.RainRecords.Select(r => r.WeatherStationName));
			Assert.Equal(3, Data.RainInfo.RainRecords[1].Precipitation.Count);

			// A click on an existing station opens the rain table on that station's row, which is
			// row 1 for the second station.
			ClickAt(At(5, 3));
			var form = Shown<frmRainData>();
			Assert.Equal(1, form.WeatherStationGridRowIndex);
			TypeIn(Find<SourceGrid.Grid>(form, "grdObnodorPrecipitation"), 1, 2, "12.5");
			Assert.Equal(new[] { 0, 12.5, 0 }, Data.RainInfo.RainRecords[1].Precipitation);

			// The rain graph sits in a hidden menu item.
			Control<ToolStripItem>("Menu_Indication_ShowRainFall").Visible = true;
			Click("Menu_Indication_ShowRainFall");
			// Disposing the graph form keeps it from being a second visible owned form for later
			// `Shown` calls.
			using (var graph = Shown<frmRainFallGraph>())
			{
				var chart = Find<System.Windows.Forms.DataVisualization.Charting.Chart>(graph, "crtRainFall");
				Assert.Equal(3, chart.Series[0].Points.Count);
			}

			// Delete acts on the station still selected, the second one, so only station 1 is
			// left.
			PressOnMap(Keys.Delete, DialogWatcher.Answer(DeleteQuestion, DialogResult.Yes));
			Assert.Equal(new[] { 1 }, Data.RainInfo.RainRecords.Select(r => r.WeatherStationNumber));
			Assert.Equal("観測所1", Data.RainInfo.RainRecords.Single().WeatherStationName);

			// A station clicked on the map far out, at an easting with its zone number in front, is found in the table too.
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(32500000, 1000);
			ClickAt(new Point(300, 300), new Point(300, 300));
			Assert.Equal(1, form.WeatherStationGridRowIndex);
		}

		/// <summary>
		/// `PressKey` sends Del to the focused control, so the map view must still hold focus once
		/// the table has opened. An answer of No keeps the item and Yes removes it.
		/// </summary>
		[Fact]
		public void DelAfterAClickOnTheMapReachesItWithTheRainOrPipeTableOpen()
		{
			StartProject(false);
			Click("tsbToolItems_RainObservation");
			ClickAt(At(2, 2));
			Click("MapSelectItemOfEditObnodorWStation");
			ClickAt(At(2, 2));
			Shown<frmRainData>();
			Assert.True(_main.MapViewObj.Focused);
			PressKey(Keys.Delete, DialogWatcher.Answer(DeleteQuestion, DialogResult.No));
			PressKey(Keys.Delete, DialogWatcher.Answer(DeleteQuestion, DialogResult.Yes));
			Assert.Empty(Data.RainInfo.RainRecords);

			ClickFlowItem("マンホール");
			// Manholes on meshes 10 and 12 are joined by a pipe; a click on mesh 11 between them
			// selects that pipe.
			ClickAt(At(1, 1), At(3, 1));
			ClickFlowItem("管路");
			ClickAt(At(1, 1), At(3, 1));
			Click("MapSelectItemOfEditObnodorSewage");
			ClickAt(At(2, 1));
			Shown<frmDuctLineData>();
			Assert.True(_main.MapViewObj.Focused);
			PressKey(Keys.Delete, DialogWatcher.Answer(DeleteQuestion, DialogResult.Yes));
			Assert.Empty(Data.DuctLine.DuctLineRecords);
		}

		[Fact]
		public void DeletingARainStationNumbersTheRestFromOneForTheirMeshesAndTakesItsNameOffTheMap()
		{
			StartProject(false);
			Click("tsbToolItems_RainObservation");
			// Three stations are placed; Cancel closes the table before the middle one, on mesh
			// 13, is selected and deleted.
			ClickAt(At(1, 1), At(4, 1), At(6, 4));
			PressButton(Shown<frmRainData>(), "sbtnCancel");
			Click("MapSelectItemOfEditObnodorWStation");
			ClickAt(At(4, 1));
			PressOnMap(Keys.Delete, DialogWatcher.Answer(DeleteQuestion, DialogResult.Yes));
			Assert.Equal(new[] { 1, 2 }, Data.RainInfo.RainRecords.Select(r => r.WeatherStationNumber));
			// After the delete, both the station records and the station numbers on the meshes are
			// 1 and 2 only, and the station-name label layer has no features.
			Assert.Equal(new[] { 1, 2 }, Data.MeshMapData.MeshRecords.Cast<MeshRecord>().Select(m => m.WeatherStationNumber).Distinct().OrderBy(n => n));
			Assert.Equal(0, ((SharpMap.Layers.LabelLayer)_main.MapViewObj.Map.GetLayerByName("SelectWtrStaName")).DataSource.GetFeatureCount());
		}

		/// <summary>
		/// The ixravio rain table has one more row than there are values, so typing into row 2 sets
		/// `Values[1]`.
		/// </summary>
		[Fact]
		public void IxravioRainAndSeaTideAreEnteredAndTideMeshesLieOnTheOuterRingOnly()
		{
			StartProject(true);
			Click("tsbToolItems_RainObservation");
			var rain = Find<SourceGrid.Grid>(Shown<frmRainData>(), "IxravioPrecipitation");
			Assert.Equal(Data.IxravioRainFall.Values.Count + 1, rain.RowsCount);
			TypeIn(rain, 2, 2, "8");
			Assert.Equal(8, Data.IxravioRainFall.Values[1].RainFallValue);

			// The sea-tide flow item and main tool button follow the site setting UseSeaSide, which no
			// window sets; the button of the sea-tide tool bar is used.
			Click("SeaTideOfEditIxravioSeaTideMesh");
			Assert.Equal(frmMain.EditMode.IxravioEditSeaSideArea, _main.EditState);
			// Mesh (3, 0) sits on the outer ring and is not a corner, so it is accepted. The
			// corner (0, 0) and the inner mesh (3, 3) are refused with a message, which leaves
			// exactly one sea-side mesh.
			ClickAt(At(3, 0));
			Assert.Equal(Class.Ixravio.IxravioMeshClass.SeaSide, Data.MeshMapData.GetMeshRecord(3, 0).IxravioMeshAttribute);
			Answering(() => ClickAt(At(0, 0)), DialogWatcher.Answer("潮位メッシュは角に配置できません。", DialogResult.OK));
			Answering(() => ClickAt(At(3, 3)), DialogWatcher.Answer("潮位メッシュは外周以外に配置できません。", DialogResult.OK));
			Assert.Single(Data.MeshMapData.MeshRecords.Cast<MeshRecord>(), m => m.IxravioMeshAttribute == Class.Ixravio.IxravioMeshClass.SeaSide);

			var tide = Find<SourceGrid.Grid>(Shown<frmSeaTideData>(), "grdPrecipitation");
			// Row 3 of the tide table maps to `Values[2]`.
			TypeIn(tide, 3, 2, "1.2");
			Assert.Equal(1.2, Data.IxravioSeaTide.Values[2].SeaTideLevel);
		}

		[Fact]
		public void EmbankmentsArePlacedSinglyAndAlongMeshEdgesAndSelectedInTheirEditor()
		{
			StartProject(true);
			Click("tsbToolItems_Enbankment");
			// Clicks near the north edges of meshes 11 and 12, then on mesh 12's edge again;
			// afterwards only mesh 11 holds an embankment.
			ClickAt(At(2, 1, 0, -20), At(3, 1, 0, -20), At(3, 1, 0, -20));
			Assert.Equal(new[] { 11 }, Data.Enbankment.EnbankmentGroupRecords.Select(g => g.MeshNumber));

			Click("EditBulkLineOfEditEmBank");
			// The line from near the north-west corner of mesh 26 to the north-east of mesh 30
			// adds one embankment on each of meshes 26 to 30.
			Draw(new[] { At(1, 3, -20, -20), At(5, 3, 20, -20) });
			Assert.Equal(new[] { 11, 26, 27, 28, 29, 30 }, Data.Enbankment.EnbankmentGroupRecords.Select(g => g.MeshNumber));
			Assert.Equal(6, Data.Enbankment.EnbankmentGroupRecords.Sum(g => g.EmbankmentRecords.Count));

			Click("MapSelectItemOfEditEmBank");
			// Mesh (4, 3) is mesh 29. Its list entry carries the mesh number padded to five
			// digits, and it is the fifth group, `[4]`, in the order 11, 26, 27, 28, 29, 30.
			ClickAt(At(4, 3));
			var editor = Shown<frmEnbankEdit>();
			Assert.Equal("盛土00029", Find<ListBox>(editor, "lstEmbankment").SelectedItem);
			Find<TextBox>(editor, "txeBankHeight").Text = "3.5";
			Assert.Equal(3.5, Data.Enbankment.EnbankmentGroupRecords[4].IxravioBankHeight);
		}

		/// <summary>
		/// Only meshes 26 to 30 carry embankments here, so the meshes picked from 27 to 29 lie on a
		/// line of them.
		/// </summary>
		[Fact]
		public void EmbankmentHeightsAreSpreadBetweenTwoPointsFromTheEditor()
		{
			StartProject(true);
			Click("tsbToolItems_Enbankment");
			Click("EditBulkLineOfEditEmBank");
			Draw(new[] { At(1, 3, -20, -20), At(5, 3, 20, -20) });
			foreach (var x in new[] { 2, 3, 4 })
			{
				Data.MeshMapData.GetMeshRecord(x, 3).AverageGroundHigher = 10;
			}

			Press(Shown<frmEnbankEdit>(), "sbtnBulkInput");
			ClickAt(At(2, 3));
			Answering(() => ClickAt(At(4, 3)), Dialog("frmIxravioEmbankBulkInput", form =>
			{
				Find<TextBox>(form, "HeightStart").Text = "1";
				Find<TextBox>(form, "HeightEnd").Text = "2";
				Press(form, "FormCloseAfterUpdate");
			}), DialogWatcher.Answer("盛土データを更新しました。", DialogResult.OK));
			// Each height is the ground of 10 plus the value spread in a straight line along the
			// route: 1 on mesh 27, 1.5 on mesh 28 and 2 on mesh 29. Meshes 26 and 30 keep 9999.
			Assert.Equal(new[] { 9999, 11, 11.5, 12, 9999 }, Data.Enbankment.EnbankmentGroupRecords.Select(g => g.IxravioBankHeight));

			// The same mesh twice is no route: the message shows and nothing changes.
			ClickAt(At(3, 3));
			Answering(() => ClickAt(At(3, 3)), DialogWatcher.Answer("開始位置と終了位置が同じです。", DialogResult.OK));
			Assert.Equal(11.5, Data.Enbankment.EnbankmentGroupRecords[2].IxravioBankHeight);
		}

		[Fact]
		public void DummyMeshBorderLinesArePlacedOnMeshEdgesAndImportedFromAnObnodorFile()
		{
			StartProject(false);
			ClickFlowItem("ダミー格子");
			// A click off the mesh is passed over.
			ClickAt(At(2, 1, 0, -20), At(4, 2, 20, 0), new Point(50, 50));
			Assert.Equal(new[] { "11:北側", "21:東側" }, Data.DmyMesh.DummyMeshRecords.Select(r => r.MeshNumber + ":" + r.MeshPosition));

			var file = System.IO.Path.Combine(_dir, "dummy.dat");
			// A count line followed by one line per record, giving a mesh number and an edge code.
			// The assertion below ties code 2 to 南側 and code 3 to 西側.
			System.IO.File.WriteAllText(file, "    2\r\n   20    2\r\n   30    3\r\n");
			var form = Shown<frmDummyMesh>();
			// The form's import button is hidden in its layout; this is what its click runs.
			Answering(() => typeof(frmDummyMesh).GetMethod("sbtnImportObnodorDummyMeshData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(form, new object[] { null, EventArgs.Empty }), DialogWatcher.OpenFile(file));
			// After the import only the two imported records remain. The grid shows them plus its
			// header row, three rows in all.
			Assert.Equal(new[] { "20:南側", "30:西側" }, Data.DmyMesh.DummyMeshRecords.Select(r => r.MeshNumber + ":" + r.MeshPosition));
			Assert.Equal(3, Find<SourceGrid.Grid>(form, "grdDummyMesh").RowsCount);
		}

		[Fact]
		public void IxravioWaterWaysAndSewersArePlacedInspectedAndGivenTheirDownstreamType()
		{
			StartProject(true);
			ClickFlowItem("流水流路");
			// Waterways go on the north edges of meshes 19 and 20 and the east edge of mesh 21;
			// the sewer then goes on the east edge of mesh 20.
			ClickAt(At(2, 2, 0, -20), At(3, 2, 0, -20), At(4, 2, 20, 0));
			Press(Keys.Control | Keys.ControlKey);
			RightClickOnMap(At(4, 2));
			// Ctrl and a right click off the mesh are passed over.
			RightClickOnMap(new Point(50, 50));
			Click("EditSewageOfEditIxravioSewage");
			ClickAt(At(3, 2, 20, 0));
			Assert.Equal("19:NW 20:NW/ES 21:EW", WaterWays);

			Click("MapSelectItemOfEditIxravioWaterWay");
			ClickAt(At(3, 2, 0, -22));
			Assert.Equal(20, Shown<frmWaterWay>().SelectedWaterWay.MeshNumber);
			// Shift on the click at the east edge of mesh 21 links the selected waterway of mesh
			// 20, which is group `[1]`, downstream to mesh 21.
			ShiftClickAt(At(4, 2, 22, 0));
			Assert.Equal(21, Data.WaterWayData.WaterWayGroup[1].WaterWayRecords[0].DownConnectWaterWay[0].WaterWayMeshNumber);

			// A right click on mesh 19's waterway opens the downstream menu. Closing the menu
			// afterwards keeps it from staying open for later steps.
			RightClickOnMap(At(2, 2, 0, -22));
			var menu = _main.WaterWayDownStreamMenu;
			Assert.True(menu.Visible);
			menu.Items["WWFixedWaterLevel"].PerformClick();
			menu.Close();
			Assert.Equal(Class.Ixravio.IxravioWaterWayAttr.FixedWaterLv, Data.WaterWayData.WaterWayGroup[0].WaterWayRecords[0].IxravioWaterWayAttribute);

			Click("MapSelectItemOfEditIxravioSewage");
			ClickAt(At(3, 2, 22, 0));
			Assert.Equal(20, Shown<frmSewage>().SelectedWaterWay.MeshNumber);
		}

		[Fact]
		public void IxravioWaterWaysFollowADrawnRouteAndHaveTheirConnectionsSwitched()
		{
			StartProject(true);
			Click("EditBulkLineOfEditIxravioWaterWay");
			ClickAt(At(1, 1), At(5, 1), At(5, 4));
			RightClickOnMap(At(5, 4));
			Press(Keys.Enter);
			Draw(new[] { At(3, 0), At(3, 3) });
			// The first route runs along row 1 and down column 5, and the second crosses it at
			// mesh 12, which therefore holds a north and an east waterway.
			Assert.Equal("4:NW 10:EW 11:EW 12:NW/EW 13:EW 14:EW 20:NW 28:NW", WaterWays);

			Click("EditCutLineOfEditIxravioWaterWay");
			// A cut on mesh 11's east edge is accepted. Mesh 13's east edge and mesh 4's outer
			// north edge are refused with the same message and get no cut.
			ClickAt(At(2, 1, 22, 0));
			Assert.Equal("東側", string.Join(",", Data.WaterWayData.WaterWayGroup.Single(g => g.MeshNumber == 11).IxravioCutDirectionOfWaterWay.Values));
			// A cut needs a crossing beside it.
			Answering(() => ClickAt(At(4, 1, 22, 0)), DialogWatcher.Answer("隣がクロスしていないので設定できません。", DialogResult.OK));
			Assert.Empty(Data.WaterWayData.WaterWayGroup.Single(g => g.MeshNumber == 13).IxravioCutDirectionOfWaterWay);
			// A cut on the outer edge of the mesh has no crossing beside it either.
			Answering(() => ClickAt(At(3, 0, 0, -22)), DialogWatcher.Answer("隣がクロスしていないので設定できません。", DialogResult.OK));
		}

		[Fact]
		public void TwoPointBulkInputSpreadsBottomHeightsOverTheChosenRoute()
		{
			StartProject(true);
			Click("EditBulkLineOfEditIxravioWaterWay");
			// Four lines form a closed loop of rows 1 and 3 and columns 1 and 5, so two routes
			// join mesh 11 to mesh 29.
			Draw(new[] { At(1, 1), At(5, 1) });
			Draw(new[] { At(1, 3), At(5, 3) });
			Draw(new[] { At(1, 1), At(1, 3) });
			Draw(new[] { At(5, 1), At(5, 3) });

			Click("BulkInputOfEditIxravioWaterWay");
			ClickAt(At(2, 1));
			Answering(() => ClickAt(At(4, 3)), Dialog("frmNaviResult", form =>
			{
				Assert.Equal(2, Find<ListBox>(form, "RouteList").Items.Count);
				Press(form, "SelectRoute");
			}), Dialog("frmIxravioWaterWayBulkInput", form =>
			{
				Find<CheckBox>(form, "UseWaterWayHeight").Checked = true;
				Find<TextBox>(form, "HeightDepthStart").Text = "1";
				Find<TextBox>(form, "HeightDepthEnd").Text = "2";
				Press(form, "FormCloseAfterUpdate");
			}), DialogWatcher.Answer("水路データを更新しました。", DialogResult.OK));
			var heights = new[] { 11, 12, 13, 14, 22, 30, 29 }.Select(n => Data.WaterWayData.WaterWayGroup.Single(g => g.MeshNumber == n).WaterWayRecords.Last().IxravioWaterWayHeight);
			// `SelectRoute` takes the eastern route of seven meshes. The depth of 1 to 2 is spread
			// in six equal steps of about 0.167 and stored as a negative height on each group's
			// last record.
			Assert.Equal(new[] { -1, -1.167, -1.333, -1.5, -1.667, -1.833, -2 }, heights);

			// A meshes apart that no waterway joins: the message shows and the next click starts again.
			ClickAt(At(2, 1));
			Answering(() => ClickAt(At(6, 5)), DialogWatcher.Answer("始点と終点を接続出来ません。", DialogResult.OK));
			// No waterway reaches mesh (6, 5), so the start point is cleared and the next click
			// begins a new route.
			Assert.True(_main.WaterWayStart.IsEmpty);
		}

		[Fact]
		public void ObnodorWaterWaysAreConnectedAndGetTheirPumpAndSluice()
		{
			StartProject(false);
			ClickFlowItem("流水流路");
			ClickAt(At(2, 2, 0, -20), At(3, 2, 0, -20));
			Click("EditConnetWaterWayOfEditObnodorWaterWay");
			ClickAt(At(2, 2, 0, -20));
			// The plain click picks mesh 19's waterway and the Shift click links it downstream to
			// mesh 20.
			ShiftClickAt(At(3, 2, 0, -20));
			Assert.Equal(20, Data.WaterWayData.WaterWayGroup[0].WaterWayRecords[0].DownConnectWaterWay[0].WaterWayMeshNumber);

			// The editor has moved on to the downstream waterway, which gets the pump and the sluice.
			var editor = Shown<frmWaterWay>();
			WaterWayDataGroup group;
			WaterWayDataRecord lower;
			Assert.True(editor.GetSelectedWaterWayDataRecord(out group, out lower));
			Assert.Equal(20, group.MeshNumber);
			Press(editor, "sbtnPumpBase", Dialog("frmPumpBase", form =>
			{
				Find<DevExpress.XtraEditors.RadioGroup>(form, "radgOutflowType").SelectedIndex = 0;
				Find<TextBox>(form, "txePumpDisplacement").Text = "1.5";
				Press(form, "sbtnUpdate");
			}));
			Press(editor, "sbtnSluiceBase", Dialog("frmSluiceBase", form =>
			{
				Find<DevExpress.XtraEditors.RadioGroup>(form, "radgOutflowType").SelectedIndex = 0;
				Find<TextBox>(form, "txeSluiceWidth").Text = "2";
				Press(form, "sbtnUpdate");
			}));
			// Outflow index 0 gives the drainage class 域外; both values land on mesh 20's record
			// that the editor returned.
			Assert.Equal(1.5, lower.PumpData.PumpDisplacement);
			Assert.Equal(MeshBase.DrainageClass.域外, lower.PumpData.DrainageDivision);
			Assert.Equal(2, lower.SluiceData.SluiceWidth);
			// The waterways stay on the map after the change.
			Assert.Equal(2, ((SharpMap.Layers.VectorLayer)_main.MapViewObj.Map.GetLayerByName("WaterWay")).DataSource.GetFeatureCount());
		}

		[Fact]
		public void PumpsOfEachKindArePlacedInTheirOwnTableAndEdited()
		{
			StartProject(true);
			Click("tsbToolItems_PumpIxravioWaterWay");
			ClickAt(At(2, 2), At(4, 2));
			Click("tsbToolItems_PumpIxravioSewage");
			// Waterway pumps go on meshes 19 and 21 and a sewer pump on mesh 28; the off-mesh
			// click adds nothing.
			ClickAt(At(3, 3), new Point(50, 50));
			Assert.Equal(new[] { 19, 21 }, Data.IxravioWaterWayPumpBase.PumpDataRecords.Select(p => p.PumpPositionMesh));
			Assert.Equal(new[] { 28 }, Data.IxravioSewagePumpBase.PumpDataRecords.Select(p => p.PumpPositionMesh));

			var form = Shown<frmPumpData>();
			var list = Find<ListBox>(form, "lstcPumpList");
			Raise(list, "OnClick", EventArgs.Empty);
			// Row 2 of the details grid is the drainage ability of the sewer pump.
			TypeIn(form.IxravioGridPumpBaseDetails, 2, 2, "3");
			Assert.Equal(3, Data.IxravioSewagePumpBase.PumpDataRecords[0].IxravioDrainAbility);
			form.IxravioGridPumpBase60M.Selection.Focus(new SourceGrid.Position(2, 1), true);
			// The focused cell in row 2 sets the second operation flag.
			Press(form, "PumpDuringOperation");
			Assert.Equal(new[] { false, true }, Data.IxravioSewagePumpBase.PumpDataRecords[0].IxravioPumpOpeStatus.Select(o => o.IsOperation));
			// A selection that takes in the header row sets the cells below it.
			form.IxravioGridPumpBase60M.Selection.SelectRange(new SourceGrid.Range(0, 1, 1, 1), true);
			Press(form, "PumpDuringOperation");
			Assert.Equal(new[] { true, true }, Data.IxravioSewagePumpBase.PumpDataRecords[0].IxravioPumpOpeStatus.Select(o => o.IsOperation));

			StartProject(false);
			ClickFlowItem("内外水接合施設");
			ClickAt(At(1, 1));
			form = Shown<frmPumpData>();
			Find<TextBox>(form, "txePumpName").Text = "第1ポンプ";
			// A cleared number box keeps the value it had.
			Find<TextBox>(form, "txePumpAbility").Text = "2.5";
			Find<TextBox>(form, "txePumpAbility").Text = "";
			Assert.Equal(2.5, Data.PumpData.PumpDataRecords.Single().PumpAbility);
			Press(form, "CloseForm");
			Assert.Equal("第1ポンプ", Data.PumpData.PumpDataRecords.Single().PumpName);
		}

		[Fact]
		public void RegionDeletesRemoveTheirOwnKindInsideTheDrawnArea()
		{
			StartProject(true);
			Click("EditBulkLineOfEditIxravioWaterWay");
			Draw(new[] { At(1, 1), At(6, 1) });
			Click("EditBulkLineOfEditIxravioSewage");
			Draw(new[] { At(1, 2), At(6, 2) });
			Click("tsbToolItems_Enbankment");
			ClickAt(At(2, 3, 0, -20), At(5, 3, 0, -20));
			Click("tsbToolItems_PumpIxravioWaterWay");
			ClickAt(At(2, 4), At(5, 4));
			Click("tsbToolItems_PumpIxravioSewage");
			ClickAt(At(2, 5), At(5, 5));
			Click("EditManHoleOfEditDrainManHole");
			ClickAt(At(2, 0), At(5, 0));

			// The left area spans mesh columns 0 to 3 and the right area columns 4 to 7, each
			// widened 20 pixels past the outer meshes' centres.
			var left = new[] { At(0, 0, -20, -20), At(3, 0, 20, -20), At(3, 5, 20, 20), At(0, 5, -20, 20) };
			Click("EditIxravioWaterWayDelete");
			// Esc gives the drawn area up; nothing is deleted.
			ClickAt(left);
			Press(Keys.Escape);
			// Esc leaves all twelve groups: six waterway meshes on row 1 and six sewer meshes on
			// row 2.
			Assert.Equal(12, Data.WaterWayData.WaterWayGroup.Count);
			var tools = new[] { "EditIxravioWaterWayDelete", "EditIxravioSewageDelete", "EditEmBankDelete", "EditIxraVioWwPumpBaseDelete", "EditIxravioSgPumpBaseDelete", "EditManHoleDeleteOfRange" };
			var kinds = new[] { "排水路", "下水路", "盛土", "排水機場(排水路)", "排水機場(下水路)", "人孔" };
			// An area answered No is given up when the tool is chosen again.
			var right = new[] { At(4, 0, -20, -20), At(7, 0, 20, -20), At(7, 5, 20, 20), At(4, 5, -20, 20) };
			for (var i = 0; i < tools.Length; i++)
			{
				// Each kind has its own question text, so the watcher answers only the prompt of
				// the tool in use.
				var question = "指定した範囲の" + kinds[i] + "を削除してもよろしいですか？";
				Click(tools[i]);
				Draw(right, DialogWatcher.Answer(question, DialogResult.No));
				Click(tools[i]);
				Draw(left, DialogWatcher.Answer(question, DialogResult.Yes));
			}
			// What is left is the right-hand item of each kind: embankment 30, pumps 38 and 46,
			// and manhole 6.
			Assert.Equal("13:EW 14:EW 15:EW 21:ES 22:ES 23:ES", WaterWays);
			Assert.Equal(new[] { 30 }, Data.Enbankment.EnbankmentGroupRecords.Select(g => g.MeshNumber));
			Assert.Equal(new[] { 38 }, Data.IxravioWaterWayPumpBase.PumpDataRecords.Select(p => p.PumpPositionMesh));
			Assert.Equal(new[] { 46 }, Data.IxravioSewagePumpBase.PumpDataRecords.Select(p => p.PumpPositionMesh));
			Assert.Equal(new[] { 6 }, Data.ManHoleData.ManHoleRecords.Select(m => m.ManHoleMeshNumber));
		}

		[Fact]
		public void DelRemovesTheSelectedPipeOrManholeWithItsPipes()
		{
			StartProject(false);
			ClickFlowItem("マンホール");
			// Manholes go on meshes 10, 12 and 14, and the four clicks lay two pipes between
			// neighbouring manholes.
			ClickAt(At(1, 1), At(3, 1), At(5, 1));
			ClickFlowItem("管路");
			ClickAt(At(1, 1), At(3, 1), At(3, 1), At(5, 1));
			Assert.Equal(2, Data.DuctLine.DuctLineRecords.Count);

			Click("MapSelectItemOfEditObnodorSewage");
			ClickAt(At(4, 1));
			PressOnMap(Keys.Delete, DialogWatcher.Answer(DeleteQuestion, DialogResult.No));
			Assert.Equal(2, Data.DuctLine.DuctLineRecords.Count);
			// Deleting the pipe selected on mesh 13 leaves the pipe from manhole 1 to manhole 2.
			PressOnMap(Keys.Delete, DialogWatcher.Answer(DeleteQuestion, DialogResult.Yes));
			var pipe = Data.DuctLine.DuctLineRecords.Single();
			Assert.Equal(new[] { 1, 2 }, new[] { pipe.UpManHoleNumber, pipe.BottomManHoleNumber });

			Click("MapSelectItemOfEditDrainManHole");
			ClickAt(At(1, 1));
			// Deleting the manhole on mesh 10 also removes the last pipe, which started at it.
			PressOnMap(Keys.Delete, DialogWatcher.Answer(DeleteQuestion, DialogResult.Yes));
			Assert.Equal(2, Data.ManHoleData.ManHoleRecords.Count);
			Assert.Empty(Data.DuctLine.DuctLineRecords);
		}
	}
}
