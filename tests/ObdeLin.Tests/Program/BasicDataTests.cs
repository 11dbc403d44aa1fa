/*
 * Drives the main window through its flow-chart items, toolbar buttons and menus to check the
 * engine choice, time-series setup, rain input, analysis class and background map layers. Each
 * click is passed DialogWatcher handlers that answer the messages and input prompts it opens, so
 * the steps run without a person at the screen.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using ObdeLin.Class;
using ObdeLin.Data;
using ObdeLin.SubForm;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// Engine, analysis class and site, background maps, time series.
	/// </summary>
	public class BasicDataTests : BasicDataTestBase
	{
		[Fact]
		public void EngineChoiceStartsAnIxravioProjectWhoseToolsNeedTheAnalysisPeriod()
		{
			// A manhole is placed first so that the switch of engine can be shown to clear it.
			MakeMesh();
			Click("EditManHoleOfEditDrainManHole");
			ClickOnMap(825, 1175);
			Assert.Single(_main.EditManager.ManHoleData.ManHoleRecords);
			SwitchToIxravio();
			Assert.Equal(AnalyzeEngine.XIxravio, _main.EditManager.EngineClass);
			Assert.Empty(_main.EditManager.ManHoleData.ManHoleRecords);
			Assert.Equal("X-Ixravio", Control<ToolStripItem>("ToolBarEngineClassTitle").Text);
			var items = _main.FlowChartInstance.BtnPahseItemArray;
			Assert.False(items.Single(b => b.Text == "河川の横断形状").Visible);
			Assert.True(items.Single(b => b.Text == "地盤標高").Visible);

			// Before the analysis period is entered, the waterway tool is refused with a message
			// and the edit mode stays on the pointer.
			var unset = DialogWatcher.Answer("入力時系列データ個数が未入力です。", DialogResult.OK);
			Click("EditBulkLineOfEditIxravioWaterWay", unset);
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);
			ClickFlowItem("時系列", DialogWatcher.Input("解析期間(時間)", "6"));
			Assert.Equal(6, _main.EditManager.IxravioDataInterval.AnalyzePeriodHour);
			Click("EditBulkLineOfEditIxravioWaterWay");
			Assert.Equal(frmMain.EditMode.IxravioBulkWaterWayOnMap, _main.EditState);
		}

		[Fact]
		public void TimeSeriesCountAndStepMakeTheTimesOfTheInput()
		{
			ClickFlowItem("時系列", DialogWatcher.Input("入力時系列データ個数", "24"), DialogWatcher.Input("入力時系列データの間隔(分)", "60"));
			Assert.Equal(24, _main.EditManager.RequestCount);
			var times = _main.EditManager.DateTimeArray;
			// 24 values 60 minutes apart span 23 hours from the first to the last.
			Assert.Equal(new[] { 24d, 23d }, new[] { times.Count, (times.Last() - times.First()).TotalHours });
		}

		[Fact]
		public void IxravioTimeSeriesMakesTheRainOfThePeriod()
		{
			SwitchToIxravio();
			ClickFlowItem("時系列", DialogWatcher.Input("解析期間(時間)", "6"));
			ClickFlowItem("降雨");
			// A header and a row for each 10 minutes of the 6 hours.
			Assert.Equal(1 + 36, ((SourceGrid.Grid)_main.FormManager.FrmRainEdit.Controls.Find("IxravioPrecipitation", true)[0]).RowsCount);
		}

		[Fact]
		public void RainGraphOfAStationIsDrawnBeforeTheStartIsSet()
		{
			ClickFlowItem("時系列", DialogWatcher.Input("入力時系列データ個数", "4"), DialogWatcher.Input("入力時系列データの間隔(分)", "60"));
			MakeMesh();
			ClickFlowItem("降雨");
			ClickOnMap(825, 1175);
			var form = _main.FormManager.FrmRainEdit;
			// Selecting the station's row (row 2, column 0) has to draw its chart with one point
			// per time-series value, even though no start date has been set.
			ClickCell((SourceGrid.Grid)form.Controls.Find("grdWeatherStation", true)[0], 2, 0);
			var chart = (System.Windows.Forms.DataVisualization.Charting.Chart)form.Controls.Find("RainFallView", true)[0];
			Assert.Equal(4, chart.Series[0].Points.Count);
		}

		[Fact]
		public void SiteSettingsSetAnalysisClassAndName()
		{
			ClickFlowItem("河川の解析方法選択");
			var form = _main.FormManager.FrmAnalyzeCls;
			Assert.True(form.Visible);
			((DevExpress.XtraEditors.RadioGroup)form.Controls.Find("radgClassDiv", true)[0]).SelectedIndex = 2;
			form.Controls.Find("ObnodorProjectName", true)[0].Text = "現場A";
			// Index 2 of the class radio group gives 内水, which hides the second phase-class
			// button. The outside-water menu item then switches to 外水 and shows it again.
			Press(form, "sbtnUpdate");
			Assert.False(form.Visible);
			Assert.Equal(ProjectStatTable.AnalyzeClassSet.内水, _main.EditManager.ProjectStat.AnalyzeClass);
			Assert.Equal("現場A", _main.EditManager.TimeDefinition.PracticeCaseName);
			Assert.False(_main.FlowChartInstance.BtnPhaseClassArray[1].Visible);

			Click("Menu_Flow_Basic_Analyze_OutsideWater");
			Assert.Equal(ProjectStatTable.AnalyzeClassSet.外水, _main.EditManager.ProjectStat.AnalyzeClass);
			Assert.True(_main.FlowChartInstance.BtnPhaseClassArray[1].Visible);
		}
	
		[Fact]
		public void BackgroundShapefileIsAddedHiddenKeptInTheProjectAndRemoved()
		{
			var shape = Path.Combine(_dir, "river.shp");
			// The envelope spans x 900–1000 and y 1000–1100, so the layer's left edge is 900 and
			// its top is 1100.
			Shapefile.WriteAllFeatures(new[] { new Feature(new GeometryFactory().ToGeometry(new Envelope(900, 1000, 1000, 1100)), new AttributesTable { { "NAME", "a" } }) }, shape);
			Click("tsbToolMenu_MapChoice");
			var form = _main.FormManager.FrmMapManager;
			Assert.True(form.Visible);
			var list = (CheckedListBox)form.Controls.Find("lstMap", true)[0];
			var maps = _main.MapMgr.GetMapLayer().Layers;
			// Adding a map first shows the FWTools message and then the map file dialog, where the
			// path is typed and opened.
			Press(form, "sbtnAdd",
				DialogWatcher.Answer("FWTools が使用できない為、画像ファイルは使用できません。" + Environment.NewLine + "画像を表示する場合は「FWTools 」をインストールしてください。", DialogResult.OK),
				DialogWatcher.Fill("frmMapFileDialog", f =>
				{
					f.Controls.Find("txeFileName", true)[0].Text = shape;
					Press(f, "sbtnFileOpen");
				}));
			Assert.Equal("river.shp", _main.EditManager.MapManager.Single().LayerName);
			Assert.Equal(new[] { 900d, 1100d }, new[] { maps.Single().Envelope.Left, maps.Single().Envelope.Top });
			// Unchecking the list item disables the layer. The test then checks that this state is
			// saved with the project.
			list.SetItemChecked(0, false);
			Assert.False(maps.Single().Enabled);

			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "maps"));
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			Assert.Empty(_main.MapMgr.GetMapLayer().Layers);
			// The shapefile is deleted before the project is reopened, so the restored extent and
			// hidden state must come from the saved project and not from the file.
			foreach (var file in Directory.GetFiles(_dir, "river.*"))
			{
				File.Delete(file);
			}
			// Reopens the project through the first entry of the file history.
			Control<ToolStripMenuItem>("Menu_File_History").DropDownItems[0].PerformClick();
			maps = _main.MapMgr.GetMapLayer().Layers;
			Assert.Equal(new[] { 900d, 1100d }, new[] { maps.Single().Envelope.Left, maps.Single().Envelope.Top });
			Assert.False(maps.Single().Enabled);

			Click("tsbToolMenu_MapChoice");
			list.SelectedIndex = 0;
			// Removal asks for confirmation by layer name. It must clear both the project's map
			// list and the map's layers.
			Press(form, "sbtnRemove", DialogWatcher.Answer("river.shp を削除しますか？", DialogResult.Yes));
			Assert.Empty(_main.EditManager.MapManager);
			Assert.Empty(maps);
		}
	}
}
