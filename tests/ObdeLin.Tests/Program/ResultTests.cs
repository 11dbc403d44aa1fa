/*
 * Writes result files in the engines' fixed-width layouts into an output folder under the test
 * directory, then loads them through menus, the flow chart and tool buttons. The tests then check
 * the depth layer colours, the time list, playback, graphs, movie files and the CAD export. Each
 * test starts from a new project made by the constructor. Mesh builds a 4 × 3 grid and points the
 * project's output folder at that directory. The TimeOrder combo box acts as the shared cursor:
 * its selected index picks the time step that the layers, graphs, movie and export show.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ObdeLin.Class;
using ObdeLin.Class.LayerMaker;
using ObdeLin.Data;
using ObdeLin.SubForm;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Extensions.DRAMEFEN;
using SharpMap.Geometries;
using SharpMap.Layers;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// The analysis results on the map (depth, playback, velocity), movies, the sewer graphs and the CAD
	/// export, from result files written here in the layouts the engines write.
	/// </summary>
	public class ResultTests : MainWindowTestBase
	{
		/// <summary>
		/// Both result loaders use this value as the data start time. The time list, the river
		/// graph title and the result headers follow from it.
		/// </summary>
		private static readonly DateTime Start = new DateTime(2020, 7, 1, 0, 0, 0);
		private readonly string _out;

		public ResultTests()
		{
			_out = Path.Combine(_dir, "outdata");
			Directory.CreateDirectory(_out);
			// Each test begins with the new-project question answered Yes, so nothing from another
			// test's project remains.
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
		}

		/// <summary>A new project of 4 × 3 meshes of 50 m (mesh 1 top left, 4 top right) for the engine.</summary>
		private void Mesh(AnalyzeEngine engine)
		{
			// Only X-Ixravio re-initialises the main window with the engine and rebuilds the map
			// view; other engines keep the current setup.
			if (engine == AnalyzeEngine.XIxravio)
			{
				_main.Init(engine);
				_main.InitMapView();
			}
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(1000, 1000);
			// With the map centred on (1000, 1000) at a zoom of 1000, the 200 × 150 pixel drag
			// below gives the 12 records checked next.
			_main.MapViewObj.Map.Zoom = 1000;
			Click("tsbToolItems_MapDrawMesh");
			Drag(new System.Drawing.Point(100, 100), new System.Drawing.Point(300, 250));
			Assert.Equal(12, _main.EditManager.MeshMapData.MeshRecords.Length);
			_main.EditManager.ProjectStat.OutputSaveFolderPath = _out;
		}

		private void Write(string name, params string[] lines)
		{
			// Lines are written in code page 932 (Shift_JIS).
			File.WriteAllLines(Path.Combine(_out, name), lines, Encoding.GetEncoding(932));
		}

		/// <summary>
		/// OBNODOR results (of the mesh) every 10 min for 30 min: mesh 1 0.15 m at 10 min, 0.35 m at 20 min, mesh 2 0.6 m at 20 min,
		/// dry at 30 min, and their maxima unless left out; with manhole 1 and pipe 1 of ward 1 (80 m long, or its length left blank)
		/// when the sewer is given.
		/// </summary>
		private void LoadObnodorResults(bool sewer = false, bool fromFlowChart = false, bool blankPipeLength = false, bool maxima = true)
		{
			var time = _main.EditManager.TimeDefinition;
			time.DataStartTime = Start;
			time.DataEndTime = Start.AddMinutes(30);
			// A 30-minute window at 10-minute output gives four times: 0, 10, 20 and 30 minutes.
			time.OutputTimeDistance = 10;
			// One depth record has 5-wide fields: a flag, four zeros, the seconds in a 10-wide
			// field, then two 1 fields. After those come 10-wide values: 10 + depth, the depth,
			// five zeros, 10, 0, 0 and 0.04, and finally the mesh number. Flag 1 marks a time step
			// and flag 2 a maximum.
			Func<int, int, int, double, string> depth = (flag, second, mesh, m) => $"{flag,5}{0,5}{0,5}{0,5}{0,5}{second,10}{1,5}{1,5}"
				+ $"{10 + m,10:F3}{m,10:F3}{string.Concat(Enumerable.Repeat($"{0,10:F3}", 5))}{10,10:F3}{0,10:F3}{0,10:F3}{0.04,10:F4}{mesh,10}";
			// The header carries 4 columns, 3 rows, two 50 m sizes, the 10-minute interval and the
			// start time fields. Three step records follow, then two flag-2 maxima unless maxima
			// is false.
			Write("Flood_depth_pon.dat", new[] { "OBNODOR", $"{4,5}{3,5}{50,10:F3}{50,10:F3}{1,5}{1,5}{10,5}{2020,5}{7,5}{1,5}{0,5}{0,5}{0,5}",
				depth(1, 600, 1, 0.15), depth(1, 1200, 1, 0.35), depth(1, 1200, 2, 0.6) }.Concat(maxima ? new[] { depth(2, 1200, 1, 0.35), depth(2, 1200, 2, 0.6) } : new string[0]).ToArray());
			if (sewer)
			{
				// Manhole 1 at 0, 600, 1200 and 1800 s. The integer division s / 600 gives water
				// levels of 8, 9, 10 and 11, which the manhole graph expects.
				Write("qh_man.dat", new[] { "manholes" }.Concat(new[] { 0, 600, 1200, 1800 }.Select(s => $"{s,8}{1,8}{1,8}{10,12:F4}{8 + s / 600,12:F4}{s / 1200.0,12:F4}{0,12:F4}{0,12:F4}{0,12:F4}")).ToArray());
				// At 1800 s the value 0.2 + s / 6000.0 is 0.5. The pipe graph expects levels of 7
				// + 0.5 = 7.5 and 6.5 + 0.2 = 6.7. The length field is "80.000", or 12 blanks when
				// blankPipeLength is set.
				Write("qh_kan.dat", new[] { "pipes" }.Concat(new[] { 0, 600, 1200, 1800 }.Select(s => $"{s,8}{1,8}{1,8}{1,8}{2,8}"
					+ string.Concat(new[] { 10, 9.5, 7, 6.5, 8, 7.5, 0.1, 0.1, 0.2 + s / 6000.0, 0.2, 0, 0, 0, 0 }.Select(v => $"{v,12:F4}")) + $"{1,4}{(blankPipeLength ? "" : "80.000"),12}{1,2}{"",5}{"",12}")).ToArray());
			}
			// The same open-file watcher serves both routes, so the file opened does not depend on
			// where the load starts.
			var file = DialogWatcher.OpenFile(Path.Combine(_out, "Flood_depth_pon.dat"));
			if (fromFlowChart)
			{
				ClickFlowItem("解析結果", file);
			}
			else
			{
				Click("ViewShowDepthPond", file);
			}
		}

		/// <summary>X-Ixravio results every 30 min for an hour; at 30 min meshes 1 and 4 (the last column) hold 0.5 m and flow east at 1 m/s.</summary>
		private void LoadIxravioResults()
		{
			Mesh(AnalyzeEngine.XIxravio);
			var interval = _main.EditManager.IxravioDataInterval;
			interval.StartDateTime = Start;
			interval.AnalyzePeriodHour = 1;
			// A 1-hour period at 30-minute output gives three steps, named 00-00, 00-30 and 01-00
			// in the file names below.
			interval.OutputTimeDistance = 30;
			// Two header lines come first, then rows 3, 2 and 1 in that order. Only row 3, columns
			// 1 and 4, holds the wet value.
			Func<double, string[]> grid = wet => new[] { "grid", "columns" }.Concat(new[] { 3, 2, 1 }
				.Select(row => $"{row,7}" + string.Concat(Enumerable.Range(1, 4).Select(c => $"{(row == 3 && (c == 1 || c == 4) ? wet : 0),8:F3}")))).ToArray();
			// Velocity lines exist only for columns 1 and 4 of row 3, each with 0 in the first
			// value and speed in the second.
			Func<double, string[]> velocity = speed => new[] { "velocity" }.Concat(new[] { 1, 4 }.Select(c => $"{c,7}{3,8}{0,11:F4}{speed,11:F4}")).ToArray();
			foreach (var step in new[] { "00-00", "00-30", "01-00" })
			{
				Write("fno_hsfd" + step + ".txt", grid(step == "00-30" ? 0.5 : 0));
				Write("fno_uvc" + step + ".txt", velocity(step == "00-30" ? 1 : 0));
			}
			// The maxima reuse the grid layout: 0.5 m of depth, 1 for velocity and 0 for
			// direction, on the same two meshes.
			Write("hsmax.txt", grid(0.5));
			Write("uvmax.txt", grid(1));
			Write("dirmax.txt", grid(0));
			// No file dialog watcher is passed for the X-Ixravio load.
			Click("ViewShowDepthPond");
		}

		private FeatureDataRow[] Features(string layer)
		{
			var source = (GeometryFeatureProvider)((VectorLayer)_main.MapViewObj.Map.GetLayerByName(layer)).DataSource;
			// Features are read by index from 0 to the count minus one.
			return Enumerable.Range(0, source.GetFeatureCount()).Select(i => source.GetFeature((uint)i)).ToArray();
		}

		private DepthPondMesh[] DepthMeshes()
		{
			// Sorting by mesh number puts mesh 1 at index 0 and mesh 2 at index 1.
			return Features("DepthPond").Select(f => (DepthPondMesh)f.Geometry).OrderBy(m => m.MeshNumber).ToArray();
		}

		private ToolStripComboBox TimeOrder
		{
			get { return Control<ToolStripComboBox>("tscDepthPond_MoveOrder"); }
		}

		[Fact]
		public void DepthMapLoadsFromTheFlowChartWithItsLegendAndDisplaySettings()
		{
			Mesh(AnalyzeEngine.Obnodor2);
			// A file without the maxima: the times are drawn all the same.
			LoadObnodorResults(fromFlowChart: true, maxima: false);
			Assert.True(_main.DepthPondToolBarObj.Visible);
			var bar = _main.DepthPondToolBarObj.RectangleToScreen(_main.DepthPondToolBarObj.ClientRectangle);
			var map = Control<ToolStripContainer>("TopToolBarContainer").ContentPanel;
			// The depth tool bar must sit wholly above the map's content panel on screen; on
			// failure the bar's rectangle is shown.
			Assert.True(bar.Bottom <= map.RectangleToScreen(map.ClientRectangle).Top, bar.ToString());
			Assert.Equal(new[] { "2020/07/01 00:00", "2020/07/01 00:10", "2020/07/01 00:20", "2020/07/01 00:30" }, TimeOrder.Items.Cast<string>());

			var legend = (LegendOfDepthLayer)_main.MapViewObj.Map.GetLayerByName("LegendOfDepth");
			Assert.True(legend.Enabled && _main.MapViewObj.Map.GetLayerByName("DepthPond").Enabled);
			Assert.Equal(7, legend.DepthLevelColors.Count);
			// Assert.Same shows the legend holds the project options' own list, so editing the
			// options changes the legend.
			Assert.Same(legend.DepthLevelColors, _main.EditManager.ProjectStat.DepthPondingDisplayOptions.DepthLevelColors);
			Assert.Equal(12, DepthMeshes().Length);
			// At index 0 (0 minutes) no mesh has a record, so every mesh is transparent.
			Assert.All(DepthMeshes(), m => Assert.Equal(Color.Transparent, m.FillColor));

			TimeOrder.SelectedIndex = 2;
			Assert.Equal(Color.FromArgb(200, 0, 249, 0), DepthMeshes()[0].FillColor);
			Assert.Equal(Color.FromArgb(200, 249, 136, 203), DepthMeshes()[1].FillColor);
			// Index 2 is 20 minutes. A 50 × 50 mesh covers 2500 m², so the volume is 0.35 × 2500 +
			// 0.6 × 2500 = 2375 m³, checked to one decimal place.
			Assert.Equal(0.35 * 2500 + 0.6 * 2500, legend.TotalFloodingVolume, 1);

			Click("ViewFloodingVolumeOnMap");
			Assert.False(legend.FloodingVolumeDisplayVisible);

			// The opacity applies to the drawn result at once.
			Click("Menu_Option_DepthPondingDisplaySetting", DialogWatcher.Input("湛水深表示設定", "100"));
			Assert.Equal(100, _main.EditManager.ProjectStat.DepthPondingDisplayOptions.Alpha);
			// The entered opacity replaces the alpha of the drawn colour while the RGB stays the
			// same.
			Assert.Equal(Color.FromArgb(100, 0, 249, 0), DepthMeshes()[0].FillColor);
		}

		[Fact]
		public void PlaybackMovesThroughTheTimesAndRepeatsWhileTheButtonIsHeld()
		{
			Mesh(AnalyzeEngine.Obnodor2);
			LoadObnodorResults();
			var next = Control<ToolStripItem>("tsbDepthPond_MoveNext");
			var press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
			// Pressing next moves one step at once, to 10 minutes, where mesh 1 holds 0.15 m.
			Invoke(next, "OnMouseDown", press);
			Assert.Equal(1, TimeOrder.SelectedIndex);
			Assert.Equal(Color.FromArgb(200, 197, 190, 249), DepthMeshes()[0].FillColor);
			var held = DateTime.Now;
			// DoEvents lets the button's timer tick while the button is held; the loop waits up to
			// 3 s for the next step.
			while (TimeOrder.SelectedIndex == 1 && DateTime.Now - held < TimeSpan.FromSeconds(3))
			{
				Application.DoEvents();
			}
			Assert.Equal(2, TimeOrder.SelectedIndex);
			Invoke(next, "OnMouseUp", press);
			// Releasing the button leaves timer1 disabled, so playback stops.
			Assert.False(Control<System.Windows.Forms.Timer>("timer1").Enabled);

			Click("tsbDepthPond_MoveLast");
			Assert.Equal(3, TimeOrder.SelectedIndex);
			Assert.All(DepthMeshes(), m => Assert.Equal(Color.Transparent, m.FillColor));
			Invoke(Control<ToolStripItem>("tsbDepthPond_MovePrevious"), "OnMouseDown", press);
			// After a press and the pointer leaving, the index is one step back, at 2.
			Invoke(Control<ToolStripItem>("tsbDepthPond_MovePrevious"), "OnMouseLeave", EventArgs.Empty);
			Assert.Equal(2, TimeOrder.SelectedIndex);
			Click("tsbDepthPond_MoveFirst");
			Assert.Equal(0, TimeOrder.SelectedIndex);

			Click("ViewStateOfObnodorMaxDepthPond");
			Assert.Equal(DepthPandingDisplayState.MaxDepthPonding, ((DepthPonding)_main.MapViewObj.Map.GetLayerByName("DepthPond")).DisplayState);
			// In the maximum view mesh 2's maximum is 0.6 m, the depth it has at 20 minutes, so
			// its colour matches the one seen there.
			Assert.Equal(Color.FromArgb(200, 249, 136, 203), DepthMeshes()[1].FillColor);
		}

		/// <summary>The values of the points of a graph (which the chart keeps to itself).</summary>
		private static double[] Values(Series series, string name)
		{
			// The property is looked up among the non-public instance properties by name, and each
			// value is cast to double.
			var property = typeof(DataPoint).GetProperty(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			return series.Points.Select(p => (double)property.GetValue(p)).ToArray();
		}

		private static void Invoke(ToolStripItem item, string method, EventArgs e)
		{
			// Finds the protected method whose single parameter matches the argument's runtime
			// type. This raises the same handler a real press, release or leave would, including a
			// held press that Click cannot produce.
			typeof(ToolStripItem).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
				.Invoke(item, new object[] { e });
		}

		[Fact]
		public void ManholeAndPipeGraphsDrawTheSewerResults()
		{
			Mesh(AnalyzeEngine.Obnodor2);
			Click("EditManHoleOfEditDrainManHole");
			MouseOnMap("OnMouseDown", new System.Drawing.Point(200, 200));
			var manhole = _main.EditManager.ManHoleData.ManHoleRecords.Single();
			// Pipe 1 is added by hand, so the pipe records in the file have a pipe to attach to.
			_main.EditManager.DuctLine.DuctLineRecords.Add(new DuctLineRecord { DuctLineNumber = 1 });
			LoadObnodorResults(true);

			Click("PointerOftsDepthPonding");
			// With no manhole selected, the button shows a prompt and opens no graph.
			Click("tsbDepthPond_MHWaterLvGraph", DialogWatcher.Answer("人孔を選択してください。", DialogResult.OK));
			Assert.Empty(Application.OpenForms.OfType<frmMHWaterLvGraph>());
			// Clicking the pixel where the manhole was placed selects it.
			MouseOnMap("OnMouseDown", new System.Drawing.Point(200, 200));
			Click("tsbDepthPond_MHWaterLvGraph");
			// using disposes each graph form, so the next Single finds only the newly opened one.
			using (var graph = Application.OpenForms.OfType<frmMHWaterLvGraph>().Single())
			{
				var chart = (Chart)graph.Controls.Find("crtMHGraph", true)[0];
				Assert.Equal(new[] { 8.0, 9, 10, 11 }, Values(chart.Series["WaterLevel"], "YValue"));
				Assert.Equal("排水区：" + manhole.DrainageWardNumber + "　　人孔番号：" + manhole.ManHoleNumber, chart.Titles[0].Text);
			}

			TimeOrder.SelectedIndex = 3;
			Click("tsbDepthPond_DuctWaterLvGraph");
			using (var graph = Application.OpenForms.OfType<frmDuctWaterLvGraph>().Single())
			{
				// Series 2 runs from distance 0 to the pipe length. The 80 m length is read from
				// the file, because the record added above sets only the number.
				var depth = ((Chart)graph.Controls.Find("crtDuctGraph", true)[0]).Series[2];
				Assert.Equal(new[] { 0.0, 80 }, Values(depth, "XValue"));
				Assert.Equal(new[] { 7.5, 6.7 }, Values(depth, "YValue"));
			}

			// A blank pipe length loads as 0: the results still show.
			LoadObnodorResults(true, blankPipeLength: true);
			TimeOrder.SelectedIndex = 3;
			Click("tsbDepthPond_DuctWaterLvGraph");
			using (var graph = Application.OpenForms.OfType<frmDuctWaterLvGraph>().Single())
			{
				var depth = ((Chart)graph.Controls.Find("crtDuctGraph", true)[0]).Series[2];
				Assert.Equal(new[] { 0.0, 0 }, Values(depth, "XValue"));
				Assert.Equal(new[] { 7.5, 6.7 }, Values(depth, "YValue"));
			}
		}

		[Fact]
		public void RiverProfileShowsTheChosenTimeAndTheMaximumFromThePickedFile()
		{
			Mesh(AnalyzeEngine.Obnodor2);
			LoadObnodorResults();
			// A section: number, distance, next distance, reserved, level, flow, velocity, reserved, left and right levee
			// crowns, deepest floor, reserved, side inflow, channel count 1; then channel 1's level, flow and velocity.
			Func<int, double, double, string> section = (number, distance, level) => $"{number,5}{distance,10:F0}{distance + 100,10:F0}{"",10}{0,10:F3}{1,10:F3}"
				+ $"{0.5,10:F3}{"",10}{12,10:F3}{11,10:F3}{5,10:F3}{"",10}{0,10:F3}{1,10}{level,10:F3}{2,10:F3}{0.6,10:F3}";
			// A file with no readable section shows the message and opens no graph.
			Write("bad.dat", "river", "not a section");
			Click("tsbDepthPond_RiverWaterLvGraph", DialogWatcher.OpenFile(Path.Combine(_out, "bad.dat")), DialogWatcher.Answer("河川水位の解析結果がありません。", DialogResult.OK));
			Assert.Empty(Application.OpenForms.OfType<frmRiverWaterLvGraph>());

			// Two times of two sections, each followed by the element counts, which are not sections.
			var counts = string.Concat(Enumerable.Repeat($"{1,5}", 11));
			Write("river.dat", "river", section(1, 0, 6), section(2, 100, 7), counts, section(1, 0, 8), section(2, 100, 6.5), counts);
			// Index 1 picks the second time block. The current levels are 8 and 6.5, while the
			// maxima over both blocks are max(6, 8) = 8 and max(7, 6.5) = 7.
			TimeOrder.SelectedIndex = 1;
			Click("tsbDepthPond_RiverWaterLvGraph", DialogWatcher.OpenFile(Path.Combine(_out, "river.dat")));
			using (var graph = Application.OpenForms.OfType<frmRiverWaterLvGraph>().Single())
			{
				var chart = (Chart)graph.Controls.Find("crtRiverGraph", true)[0];
				Assert.Equal("2020年07月01日 00時10分00秒", chart.Titles[0].Text);
				Assert.Equal(new[] { 0.0, 100 }, Values(chart.Series["河道1 水位"], "XValue"));
				Assert.Equal(new[] { 8, 6.5 }, Values(chart.Series["河道1 水位"], "YValue"));
				Assert.Equal(new[] { 8.0, 7 }, Values(chart.Series["河道1 最高水位"], "YValue"));
				Assert.Equal(new[] { 12.0, 12 }, Values(chart.Series["左岸堤防高"], "YValue"));
				Assert.Equal(new[] { 11.0, 11 }, Values(chart.Series["右岸堤防高"], "YValue"));
				Assert.Equal(new[] { 5.0, 5 }, Values(chart.Series["最深河床高"], "YValue"));
			}
		}

		[Fact]
		public void IxravioVelocityAndDirectionFollowTheTimeAndShowTheirMaxima()
		{
			LoadIxravioResults();
			Assert.Equal(3, TimeOrder.Items.Count);
			Click("ViewCurrentVelocityOnMap");
			Click("ViewCurrentDirectionOnMap");
			// With no time chosen, no direction arrow exists.
			Assert.Empty(Features("CurrentDirection"));
			TimeOrder.SelectedIndex = 1;
			Assert.Equal(new[] { 1, 4 }, DepthMeshes().Where(m => m.DepthPandWater > 0).Select(m => m.MeshNumber));
			// Both meshes, the last column's too, hold water and flow: coloured by their risk, with an arrow.
			var colour = new CurrentVelocityColors().GetCurrentVelocityColor(1, 0.5).ToArgb();
			Assert.Equal(new[] { colour, colour }, Features("CurrentVelocity").Select(f => (int)f["CurrentDirectionDrawColor"]));
			Assert.Equal(2, Features("CurrentDirection").Length);
			Assert.True(_main.MapViewObj.Map.GetLayerByName("LegendOfCurrentVelocity").Enabled);

			TimeOrder.SelectedIndex = 2;
			// At 60 minutes every velocity is 0, so every feature's colour is transparent.
			Assert.All(Features("CurrentVelocity"), f => Assert.Equal(Color.Transparent.ToArgb(), (int)f["CurrentDirectionDrawColor"]));
			Click("ViewStateOfMaxCurrentVelocity");
			Click("ViewStateOfMaxCurrentDirection");
			// The maximum views use uvmax and hsmax. Dry meshes are filtered out as transparent,
			// which leaves meshes 1 and 4.
			Assert.Equal(new[] { colour, colour }, Features("CurrentVelocity").Select(f => (int)f["CurrentDirectionDrawColor"]).Where(c => c != Color.Transparent.ToArgb()));
			Assert.Equal(2, Features("CurrentDirection").Length);
		}

		[Fact]
		public void MovieIsWrittenAsAviOrConvertedToMp4()
		{
			Mesh(AnalyzeEngine.Obnodor2);
			LoadObnodorResults();
			TimeOrder.SelectedIndex = 2;
			var avi = Path.Combine(_dir, "flood.avi");
			Click("tsbDepthPond_MakeAviFile", Movie(false), DialogWatcher.SaveFile(avi), DialogWatcher.Answer("AVIファイルを出力しました。", DialogResult.OK));
			var bytes = File.ReadAllBytes(avi);
			Assert.Equal("RIFF", Encoding.ASCII.GetString(bytes, 0, 4));
			Assert.Equal("AVI ", Encoding.ASCII.GetString(bytes, 8, 4));
			// Bytes 0 and 8 hold the RIFF and AVI tags. Offset 48 is the total frame count in the
			// AVI main header, and the four frames match the four result times.
			Assert.Equal(4, BitConverter.ToInt32(bytes, 48));
			// Writing the movie goes through every time step, but afterwards the map shows the
			// 20-minute colours again.
			Assert.Equal(Color.FromArgb(200, 0, 249, 0), DepthMeshes()[0].FillColor);

			// MP4 goes through a temporary AVI and the converter, which needs ffmpeg.
			var mp4 = Path.Combine(_dir, "flood.mp4");
			// The expected outcome depends on a file named ffmpeg in a PATH folder.
			var converted = Environment.GetEnvironmentVariable("PATH").Split(Path.PathSeparator).Any(d => File.Exists(Path.Combine(d, "ffmpeg")));
			Click("tsbDepthPond_MakeAviFile", Movie(true), DialogWatcher.SaveFile(mp4),
				DialogWatcher.Answer(converted ? "MP4ファイルを出力しました。" : "動画出力できませんでした。", DialogResult.OK));
			Assert.Equal(converted, File.Exists(mp4));
			var temporary = Path.Combine(Path.GetTempPath(), "flood.avi");
			// The temporary AVI stays in the temp folder exactly when no MP4 was made. It is
			// deleted so later runs start without it.
			Assert.NotEqual(converted, File.Exists(temporary));
			File.Delete(temporary);
		}

		/// <summary>The movie settings: AVI or MP4, without playing the file afterwards.</summary>
		private static Func<Form, bool> Movie(bool mp4)
		{
			return dialog =>
			{
				// Any other form is left untouched and false is returned.
				if (!(dialog is frmAviOptions))
				{
					return false;
				}
				((DevExpress.XtraEditors.RadioGroup)dialog.Controls.Find("FileExportClass", true)[0]).SelectedIndex = mp4 ? 1 : 0;
				((CheckBox)dialog.Controls.Find("IsPlayMoveFileState", true)[0]).Checked = false;
				((Button)dialog.Controls.Find("sbtnUpdate", true)[0]).PerformClick();
				return true;
			};
		}

		[Fact]
		public void CadExportWritesTheDepthLevelsNorthArrowAndFrame()
		{
			Mesh(AnalyzeEngine.Obnodor2);
			LoadObnodorResults();
			TimeOrder.SelectedIndex = 2;
			var dxf = Path.Combine(_dir, "flood.dxf");
			// The second SaveFile argument differs between the two exports: 4 here, 5 below.
			Click("MenuFileExportCad", DialogWatcher.SaveFile(dxf, 4), DialogWatcher.Answer("CADファイルを出力しました。", DialogResult.OK));
			var listing = File.ReadAllLines(dxf);
			// 2500 and the field size 1000 appear in the listing's scale lines.
			Assert.Contains("SCALE\t2500", listing);
			Assert.Contains("REALSCALE\tmeter=1\tpaper=0,0\tfield=1000,1000", listing);
			Assert.Equal(Enumerable.Range(1, 7).Select(i => $"湛水深 Level {i:00}").Concat(new[] { "方位記号", "枠線" }),
				listing.Where(l => l.StartsWith("LAYER")).Select(l => l.Split('\t')[2]));
			// The meshes at 20 min: mesh 1 in the 0.3–0.4 m level (layer 3), mesh 2 in the 0.5–1.0 m level (layer 5), the dry ones unfilled.
			Assert.Equal(new[] { "layer=3 fill=00F900", "layer=5 fill=CB88F9" }.Concat(Enumerable.Repeat("layer=0 fill=none", 10)),
				listing.Where(l => l.StartsWith("LINE\tlayer=") && l.Contains("\tlinetype=0\t")).Select(l => l.Split('\t')[1] + " " + l.Split('\t')[3]));
			// The line on layer 8, of line type 5, must appear in the listing.
			Assert.Contains(listing, l => l.StartsWith("LINE\tlayer=8\tlinetype=5\t"));

			// The tool button exports through the same drawing control.
			var cfv = Path.Combine(_dir, "flood.cfv");
			Click("ExportCadFile", DialogWatcher.SaveFile(cfv, 5), DialogWatcher.Answer("CADファイルを出力しました。", DialogResult.OK));
			// Both exports must give the same listing. Only one drawing control exists on the main
			// form, so both paths share it.
			Assert.Equal(listing, File.ReadAllLines(cfv));
			Assert.Single(_main.Controls.OfType<Axg_cr5gen4Lib.Axg_cr5gen4>());
		}

		[Fact]
		public void UnreadableResultsOrOpacityShowTheirMessageAndChangeNothing()
		{
			Mesh(AnalyzeEngine.Obnodor2);
			Write("bad.dat", "only one line");
			Click("ViewShowDepthPond", DialogWatcher.OpenFile(Path.Combine(_out, "bad.dat")), DialogWatcher.Answer("解析結果を読み込めません。", DialogResult.OK));
			// A one-line file shows the message, and the tool bar and time list stay empty.
			Assert.False(_main.DepthPondToolBarObj.Visible);
			Assert.Empty(TimeOrder.Items);

			Click("Menu_Option_DepthPondingDisplaySetting", DialogWatcher.Input("湛水深表示設定", "300"), DialogWatcher.Answer("0～255の数値を入力してください。", DialogResult.OK));
			// 300 is outside 0–255, so the message appears and the opacity stays at 200.
			Assert.Equal(200, _main.EditManager.ProjectStat.DepthPondingDisplayOptions.Alpha);
		}
	}
}
