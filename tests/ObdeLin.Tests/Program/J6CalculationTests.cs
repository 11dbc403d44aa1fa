using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using ObdeLin.SubForm;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// Jobs 58–61 and 63: outflow boundary, time conditions, save folders, data check, OBNODOR import.
	/// </summary>
	public class J6CalculationTests : MainWindowTestBase
	{
		private MeshRecord[] Meshes => _main.EditManager.MeshMapData.MeshRecords.Cast<MeshRecord>().ToArray();

		/// <summary>A new project on the engine with a 4 × 3 mesh (50 m) sloping down to the east.</summary>
		private void NewProjectWithMesh(bool isIxravio)
		{
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			if (isIxravio)
			{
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
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(1000, 1000);
			_main.MapViewObj.Map.Zoom = 1000;
			Click("tsbToolItems_MapDrawMesh");
			Drag(new System.Drawing.Point(100, 100), new System.Drawing.Point(300, 250));
			foreach (var mesh in Meshes)
			{
				mesh.AverageGroundHigher = 10 - mesh.MeshHorizontalIndex;
			}
		}

		/// <summary>The input box of this title, given a value and confirmed.</summary>
		private static Func<Form, bool> Typed(string title, string value)
		{
			return dialog =>
			{
				if (dialog.Text != title)
				{
					return false;
				}
				dialog.Controls.OfType<TextBox>().Single().Text = value;
				dialog.AcceptButton.PerformClick();
				return true;
			};
		}

		/// <summary>A mouse click on a button of the form (the program's buttons take no focus, so PerformClick passes them by).</summary>
		private static void PressButton(Control form, string button)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.Controls.Find(button, true)[0], new object[] { EventArgs.Empty });
		}

		private static void WaitFor(Func<bool> done)
		{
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
			Meshes.Where(m => m.MeshHorizontalIndex == west).ToList().ForEach(m => m.IxravioMeshAttribute = IxravioMeshClass.UnCalculationMesh);
			ClickFlowItem("境界条件");
			Assert.True(_main.ToolBarDict["EditOutflowBorder"].Visible);

			Click("OutflowBorderAuto", DialogWatcher.Answer("外周部を流出境界に設定しますか？", DialogResult.Yes));
			var border = Meshes.Where(m => m.IxravioMeshAttribute == IxravioMeshClass.RiverOrLake).ToList();
			Assert.Equal(3, border.Count);
			Assert.All(border, m => Assert.True(m.MeshHorizontalIndex == west + 1 && m.IxravioIsFixedDepth && m.IxravioInitDepth == 0));

			// The east column is the lowest: a height below the range is refused, then its meshes are previewed and set.
			var tiles = (SharpMap.Layers.VectorLayer)_main.MapViewObj.Map.GetLayerByName("Tiles");
			string refusal = null;
			var previewed = 0;
			Click("OutflowBorderCondition", dialog =>
			{
				var height = dialog.Controls.Find("TargetHeight", true).SingleOrDefault();
				if (height == null)
				{
					return false;
				}
				height.Text = "-11";
				dialog.ValidateChildren();
				refusal = ((ErrorProvider)dialog.GetType().GetField("dxErrorProvider1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).GetError(height);
				PressButton(dialog, "UpdateFixWaterLevel");
				height.Text = (10 - east).ToString();
				dialog.ValidateChildren();
				// The watcher's timer does not tick again while it answers, so the preview can be waited for here.
				WaitFor(() => (previewed = tiles.DataSource.GetFeatureCount()) == 3);
				dialog.BeginInvoke((Action)(() => PressButton(dialog, "UpdateFixWaterLevel")));
				return true;
			}, DialogWatcher.Answer("指定条件で流出境界を設定しますか？", DialogResult.Yes),
				dialog => dialog.BeginInvoke((Action)(() => PressButton(dialog, "FoemClose"))) != null);
			Assert.Equal("標高は -10.0 ～ 9999.9m を入力してください。 ", refusal);
			Assert.Equal(3, previewed);
			Assert.Equal(6, Meshes.Count(m => m.IxravioMeshAttribute == IxravioMeshClass.RiverOrLake));
			Assert.All(Meshes.Where(m => m.MeshHorizontalIndex == east), m => Assert.Equal(IxravioMeshClass.RiverOrLake, m.IxravioMeshAttribute));
		}

		[Fact]
		public void TimeConditionsGiveTheEngineItsStartDateAndRangeAndTheResultsTheirEnd()
		{
			NewProjectWithMesh(false);
			var dm = _main.EditManager;
			dm.InputOrderCount.InputCount = 6;
			dm.InputOrderCount.TimeDistance = 10;
			ClickFlowItem("時間条件", Typed("計算開始日時", "2020/07/01 09:30"), Typed("計算開始データ順番号", "1"), Typed("計算終了データ順番号", "6"),
				Typed("計算時間間隔(秒)", "2.5"), Typed("出力間隔(分)", "30"));
			var time = dm.TimeDefinition;
			var file = Path.Combine(_dir, "TimeDefinition.dat");
			Assert.True(time.WriteDataFile(file).IsSuccess);
			Assert.Equal("    1    6     2.500   30 2020    7    1    9   30    0", File.ReadAllLines(file)[1]);
			Assert.Equal(new DateTime(2020, 7, 1, 9, 30, 0), dm.DateTimeArray[0]);
			Assert.Equal(new DateTime(2020, 7, 1, 10, 30, 0), time.DataEndTime);

			// X-Ixravio: the time-series tables are made from the start (an hour of 10-minute rain).
			NewProjectWithMesh(true);
			dm = _main.EditManager;
			ClickFlowItem("時系列", Typed("解析期間(時間)", "1"));
			ClickFlowItem("時間条件", Typed("計算開始日時", "2020/07/01 00:00"), Typed("計算時間間隔(秒)", "0.5"), Typed("出力間隔(分)", "10"));
			Assert.Equal(new DateTime(2020, 7, 1), dm.IxravioDataInterval.StartDateTime);
			Assert.Equal(10, dm.IxravioDataInterval.OutputTimeDistance);
			Assert.Equal(new DateTime(2020, 7, 1, 0, 50, 0), dm.IxravioRainFall.Values.Last().ObservationDateTime);
			Assert.Equal(6, dm.IxravioRainFall.Values.Count);
		}

		[Fact]
		public void SaveAsMakesTheSaveFoldersBesideTheProjectAndTheSaveFolderWindowSetsOthers()
		{
			NewProjectWithMesh(false);
			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "flood"));
			var stat = _main.EditManager.ProjectStat;
			Assert.Equal(Path.Combine(_dir, "ObnodorInData"), stat.InputSaveFolderPath);
			Assert.Equal(Path.Combine(_dir, "ObnodorOutData"), stat.OutputSaveFolderPath);
			Assert.True(Directory.Exists(stat.InputSaveFolderPath) && Directory.Exists(stat.OutputSaveFolderPath));

			// A folder that does not exist is refused; the window stays open with the data unchanged.
			var other = Directory.CreateDirectory(Path.Combine(_dir, "other")).FullName;
			string afterRefusal = null;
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
				afterRefusal = stat.InputSaveFolderPath;
				dialog.Controls.Find("txtOutputFolder", true)[0].Text = other;
				dialog.BeginInvoke((Action)(() => PressButton(dialog, "sbtnUpdate")));
				return true;
			});
			Assert.Equal(Path.Combine(_dir, "ObnodorInData"), afterRefusal);
			Assert.Equal(new[] { other, other }, new[] { stat.InputSaveFolderPath, stat.OutputSaveFolderPath });
		}
	}
}
