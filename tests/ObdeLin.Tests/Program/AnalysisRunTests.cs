using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Data;
using ObdeLin.SubForm;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// The analysis run from flow-chart item 26 (解析開始): the engine input written, the engine
	/// started and waited for, its result files in the output folder.
	/// </summary>
	public class AnalysisRunTests : MainWindowTestBase
	{
		private const string Finished = "解析が終了しました。解析結果を表示できます。";

		private string In => Path.Combine(_dir, "in");
		private string Out => Path.Combine(_dir, "out");

		/// <summary>A new project on the engine, with a 4 × 3 calculation mesh (50 m) sloping down to the east, and its save folders.</summary>
		private void NewProjectWithMesh(bool isIxravio = false)
		{
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			if (isIxravio)
			{
				// The choice is pressed after the watcher's tick, whose timer does not tick again inside the message it opens.
				ClickFlowItem("解析種別の選択", dialog => dialog is SelectEngineForm && dialog.BeginInvoke((Action)(() => PressButton(dialog, "SelectIxravio"))) != null,
					DialogWatcher.Answer("エンジンを選択すると入力データが初期化されます。\r\n解析エンジンを X-Ixravio にしますか？", DialogResult.Yes));
			}
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(1000, 1000);
			_main.MapViewObj.Map.Zoom = 1000;
			Click("tsbToolItems_MapDrawMesh");
			Drag(new System.Drawing.Point(100, 100), new System.Drawing.Point(300, 250));
			foreach (var mesh in _main.EditManager.MeshMapData.MeshRecords)
			{
				mesh.AverageGroundHigher = 10 - mesh.MeshHorizontalIndex;
			}
			Directory.CreateDirectory(In);
			Directory.CreateDirectory(Out);
			_main.EditManager.ProjectStat.InputSaveFolderPath = In;
			_main.EditManager.ProjectStat.OutputSaveFolderPath = Out;
		}

		/// <summary>Flow-chart item 26, then the form's start button, with the dialogs the run opens answered.</summary>
		private void RunAnalysis(params Func<Form, bool>[] dialogs)
		{
			ClickFlowItem("解析開始");
			Assert.True(_main.FormManager.FrmAnalyzeStart.Visible);
			// The UI thread's context, as Application.Run sets it, for the run's end to come back to.
			var context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				Answering(() => PressButton(_main.FormManager.FrmAnalyzeStart, "sbtnAnalyzeStart"), dialogs);
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}

		/// <summary>The depths (m) of all calculation meshes add up to this when an hour's rain at <paramref name="mmPerHour"/> stays on them.</summary>
		private double RainDepthSum(double mmPerHour)
		{
			return _main.EditManager.MeshMapData.MeshRecords.Cast<MeshRecord>().Count(m => m.MeshType == MeshDataTable.MeshType.CalculationMesh) * mmPerHour / 1000;
		}

		[Fact]
		public void ObnodorRunWritesInputAndPondingOfTheRain()
		{
			NewProjectWithMesh();
			var dm = _main.EditManager;
			dm.InputOrderCount.InputCount = 6;
			dm.InputOrderCount.TimeDistance = 10;
			Click("tsbToolItems_RainObservation");
			MouseOnMap("OnMouseDown", new System.Drawing.Point(200, 180));
			var station = Assert.Single(dm.RainInfo.RainRecords);
			station.Precipitation = Enumerable.Repeat(60.0, 6).ToList();
			var time = dm.TimeDefinition;
			time.CalculationStartDataNumber = 1;
			time.CalculationEndDataNumber = 6;
			time.CalculationTimeDistance = 5;
			time.OutputTimeDistance = 30;
			time.DataStart_Year = 2020;
			time.DataStart_Month = 7;
			time.DataStart_Day = 1;

			RunAnalysis(DialogWatcher.Answer(Finished, DialogResult.OK));

			Assert.True(File.Exists(Path.Combine(Out, "qh_man.dat")));
			var request = File.ReadAllLines(Path.Combine(In, "Request_1.txt"), Encoding.GetEncoding(932));
			Assert.Contains("FName_Mesh=Mesh.dat", request);
			Assert.Contains("InputTimeDistance=10", request);
			Assert.True(File.Exists(Path.Combine(In, "TimeDefinition.dat")));
			// At the end (3,600 s) the water on the meshes is the rain fallen, gathered most in the lowest (east) column.
			var end = File.ReadAllLines(Path.Combine(Out, "Flood_depth_pon.dat"), Encoding.GetEncoding(932))
				.Where(l => l.StartsWith("    1") && l.Substring(25, 10).Trim() == "3600").ToList();
			Assert.Equal(RainDepthSum(60), end.Sum(l => double.Parse(l.Substring(55, 10), CultureInfo.InvariantCulture)), 2);
			var deepest = end.OrderBy(l => l.Substring(55, 10)).Last();
			Assert.Equal(3, int.Parse(deepest.Substring(35, 5)));
		}

		[Fact]
		public void IxravioRunWritesInputAndDepthGridsOfTheRain()
		{
			NewProjectWithMesh(true);
			var dm = _main.EditManager;
			Assert.Equal(AnalyzeEngine.XIxravio, dm.EngineClass);
			var root = Path.Combine(_dir, "XOKABE");
			dm.ProjectStat.InputSaveFolderPath = Directory.CreateDirectory(Path.Combine(root, "indata")).FullName;
			dm.ProjectStat.OutputSaveFolderPath = Directory.CreateDirectory(Path.Combine(root, "outdata")).FullName;
			dm.IxravioDataInterval.StartDateTime = new DateTime(2020, 7, 1);
			dm.IxravioDataInterval.AnalyzePeriodHour = 1;
			dm.InitOrderTimeArray();
			dm.IxravioRainFall.Values.ForEach(v => v.RainFallValue = 60);

			// No land category is set: the data check lists it and the run goes on when asked.
			RunAnalysis(DialogWatcher.Answer("データチェックで問題が見つかりました。解析を開始しますか？", DialogResult.Yes),
				DialogWatcher.Answer(Finished, DialogResult.OK));

			Assert.True(_main.FormManager.FrmAnalyzeStart.Dcv.IsErrorFind);
			Assert.True(File.Exists(Path.Combine(dm.ProjectStat.InputSaveFolderPath, "flood.csv")));
			var grid = File.ReadAllLines(Path.Combine(root, "outdata", "fno_hsfd01-00.txt"), Encoding.GetEncoding(932)).Skip(2)
				.SelectMany(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1))
				.Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToList();
			Assert.Equal(RainDepthSum(60), grid.Sum(), 2);
			Assert.True(File.Exists(Path.Combine(root, "outdata", "hsmax.txt")));
		}

		[Fact]
		public void RunRefusedWithoutSaveFoldersOrWhenTheCheckIsDeclined()
		{
			NewProjectWithMesh();
			_main.EditManager.ProjectStat.OutputSaveFolderPath = Path.Combine(_dir, "none");
			RunAnalysis(DialogWatcher.Answer("入力データまたは解析結果の保存先フォルダがありません。保存フォルダを設定してください。", DialogResult.OK),
				dialog => dialog is frmSaveFolder && dialog.BeginInvoke((Action)(() => PressButton(dialog, "sbtnCancel"))) != null);
			Assert.Empty(Directory.GetFiles(In));

			NewProjectWithMesh(true);
			RunAnalysis(DialogWatcher.Answer("データチェックで問題が見つかりました。解析を開始しますか？", DialogResult.No));
			Assert.Empty(Directory.GetFiles(In));
			Assert.True(_main.FormManager.FrmAnalyzeStart.Dcv.Visible);

			// A new project with no mesh drawn: the mesh file is refused with the reason and nothing is written.
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			_main.EditManager.ProjectStat.InputSaveFolderPath = In;
			_main.EditManager.ProjectStat.OutputSaveFolderPath = Out;
			RunAnalysis(DialogWatcher.Answer("Mesh.dat を書き出せませんでした。" + Environment.NewLine + "計算対象メッシュを指定してください", DialogResult.OK));
			Assert.Empty(Directory.GetFiles(In));
		}
	}
}
