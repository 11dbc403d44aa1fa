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
	/// Jobs 21–23 and 34: engine, analysis class and site, background maps, time series.
	/// </summary>
	public class J2BasicTests : J2TestBase
	{
		/// <summary>A mouse click on a button of a dialog (the engine buttons take no focus, so PerformClick would not do).</summary>
		private static void Press(Control form, string button)
		{
			typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(form.Controls.Find(button, true)[0], new object[] { EventArgs.Empty });
		}

		[Fact]
		public void EngineChoiceStartsAnIxravioProjectWhoseToolsNeedTheAnalysisPeriod()
		{
			MakeMesh();
			Click("EditManHoleOfEditDrainManHole");
			ClickOnMap(825, 1175);
			Assert.Single(_main.EditManager.ManHoleData.ManHoleRecords);
			ClickFlowItem("解析種別の選択",
				DialogWatcher.Fill("SelectEngineForm", f => Press(f, "SelectIxravio")),
				DialogWatcher.Answer("エンジンを選択すると入力データが初期化されます。\r\n解析エンジンを X-Ixravio にしますか？", DialogResult.Yes));
			Assert.Equal(AnalyzeEngine.XIxravio, _main.EditManager.EngineClass);
			Assert.Empty(_main.EditManager.ManHoleData.ManHoleRecords);
			Assert.Equal("X-Ixravio", Control<ToolStripItem>("ToolBarEngineClassTitle").Text);
			var items = _main.FlowChartInstance.BtnPahseItemArray;
			Assert.False(items.Single(b => b.Text == "河川の横断形状").Visible);
			Assert.True(items.Single(b => b.Text == "地盤標高").Visible);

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
			Assert.Equal(new[] { 24d, 23d }, new[] { times.Count, (times.Last() - times.First()).TotalHours });
		}

		[Fact]
		public void SiteSettingsSetAnalysisClassAndName()
		{
			ClickFlowItem("河川の解析方法選択");
			var form = Application.OpenForms.OfType<frmAnalysisClass>().Single();
			((DevExpress.XtraEditors.RadioGroup)form.Controls.Find("radgClassDiv", true)[0]).SelectedIndex = 2;
			form.Controls.Find("ObnodorProjectName", true)[0].Text = "現場A";
			Press(form, "sbtnUpdate");
			Assert.False(form.Visible);
			Assert.Equal(ProjectStatTable.AnalyzeClassSet.内水, _main.EditManager.ProjectStat.AnalyzeClass);
			Assert.Equal("現場A", _main.EditManager.TimeDefinition.PracticeCaseName);
			Assert.False(_main.FlowChartInstance.BtnPhaseClassArray[1].Visible);

			Click("Menu_Flow_Basic_Analyze_OutsideWater");
			Assert.Equal(ProjectStatTable.AnalyzeClassSet.外水, _main.EditManager.ProjectStat.AnalyzeClass);
			Assert.True(_main.FlowChartInstance.BtnPhaseClassArray[1].Visible);
		}
	}
}
