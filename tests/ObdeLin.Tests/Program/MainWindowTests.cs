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
	public class MainWindowTests : IDisposable
	{
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "MainWindowTests" + Guid.NewGuid().ToString("N"));
		private readonly frmSplash _splash = new frmSplash();
		private readonly frmMain _main;

		public MainWindowTests()
		{
			Directory.CreateDirectory(_dir);
			_main = new frmMain(_splash);
			_main.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			// Closing runs the licence logout, which needs the licence library this machine lacks.
			_main.Dispose();
			_splash.Dispose();
			Directory.Delete(_dir, true);
		}

		private T Control<T>(string name)
		{
			return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_main);
		}

		private void Click(string menuName, params Func<Form, bool>[] dialogs)
		{
			using (var watcher = new DialogWatcher(dialogs))
			{
				Control<ToolStripItem>(menuName).PerformClick();
				Application.DoEvents();
				Assert.Empty(watcher.Unanswered);
				Assert.Empty(watcher.Unexpected);
			}
		}

		/// <summary>A press and release of the left button on the map, in image coordinates.</summary>
		private void Drag(System.Drawing.Point from, System.Drawing.Point to)
		{
			MouseOnMap("OnMouseDown", from);
			MouseOnMap("OnMouseUp", to);
		}

		private void MouseOnMap(string method, System.Drawing.Point at)
		{
			typeof(System.Windows.Forms.Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(_main.MapViewObj, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
			Application.DoEvents();
		}

		[Fact]
		public void MainWindowShowsMapFlowChartAndToolBars()
		{
			Assert.True(_splash.IsDisposed);
			Assert.True(_main.MapViewObj.Visible);
			Assert.NotNull(_main.MapViewObj.Map.GetLayerByName("Mesh"));
			var meshRange = _main.FlowChartInstance.BtnPahseItemArray.Single(b => b.Text == "格子範囲");
			Assert.True(meshRange.Visible);
			meshRange.PerformClick();
			Assert.Equal(frmMain.EditMode.MeshRectangularDragStart, _main.EditState);
			Assert.True(_main.ToolBarDict["tsToolMenuBar"].Visible);
			Assert.Equal("OBNODOR2", Control<ToolStripItem>("ToolBarEngineClassTitle").Text);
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

			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "flood"));
			var file = Path.Combine(_dir, "flood.cfp3");
			Assert.True(File.Exists(file));

			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			Assert.Empty(_main.EditManager.ManHoleData.ManHoleRecords);

			var history = Control<ToolStripMenuItem>("Menu_File_History");
			Assert.Equal(file, history.DropDownItems[0].Text);
			history.DropDownItems[0].PerformClick();
			Application.DoEvents();
			Assert.Equal(file, _main.EditManager.ProjectStat.ProjectFileName);
			Assert.Equal(div.DivisionCountX, _main.EditManager.MeshDivInfo.DivisionCountX);
			Assert.Equal(div.DivisionCountY, _main.EditManager.MeshMapData.MeshYCount);
			Assert.Single(_main.EditManager.ManHoleData.ManHoleRecords);
			Assert.StartsWith("flood - ", _main.Text);
		}

		[Fact]
		public void RainToolRefusesToStartWithoutTimeSeries()
		{
			Assert.Equal(0, _main.EditManager.RequestCount);
			Click("tsbToolItems_RainObservation", DialogWatcher.Answer("入力時系列データ個数が未入力です。", DialogResult.OK));
			Assert.Equal(frmMain.EditMode.Pointer, _main.EditState);
			Assert.Empty(Application.OpenForms.OfType<ObdeLin.SubForm.frmRainData>());
		}
	}

	/// <summary>
	/// Answers the modal dialogs a click opens, as a user would, through a timer that runs inside
	/// their message loop.
	/// </summary>
	internal sealed class DialogWatcher : IDisposable
	{
		private readonly Timer _timer = new Timer { Interval = 50 };
		private readonly Queue<Func<Form, bool>> _answers;

		public DialogWatcher(IEnumerable<Func<Form, bool>> answers)
		{
			_answers = new Queue<Func<Form, bool>>(answers);
			_timer.Tick += (sender, e) =>
			{
				var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (dialog == null)
				{
					return;
				}
				if (_answers.Count > 0 && _answers.Peek()(dialog))
				{
					_answers.Dequeue();
					return;
				}
				Unexpected.Add(dialog.Text);
				dialog.DialogResult = DialogResult.Cancel;
			};
			_timer.Start();
		}

		/// <summary>The titles of the dialogs that opened but were not expected (closed with Cancel).</summary>
		public List<string> Unexpected { get; } = new List<string>();

		public IEnumerable<Func<Form, bool>> Unanswered
		{
			get { return _answers; }
		}

		/// <summary>A message box with this text, closed with this button.</summary>
		public static Func<Form, bool> Answer(string text, DialogResult result)
		{
			return dialog =>
			{
				var field = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				if (field == null || (string)field.GetValue(dialog) != text)
				{
					return false;
				}
				dialog.DialogResult = result;
				return true;
			};
		}

		/// <summary>The save-as dialog, filled with a folder and a project name and confirmed.</summary>
		public static Func<Form, bool> SaveAs(string folder, string name)
		{
			return dialog =>
			{
				if (dialog.Name != "frmCreateProject")
				{
					return false;
				}
				dialog.Controls.Find("txeFolder", true)[0].Text = folder;
				dialog.Controls.Find("txeProjectName", true)[0].Text = name;
				((Button)dialog.Controls.Find("sbtnOk", true)[0]).PerformClick();
				return true;
			};
		}

		public void Dispose()
		{
			_timer.Dispose();
		}
	}
}
