using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObdeLin.Data;
using ObdeLin.SubForm;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// The main window, started behind the licence check as the program's Main does after it, with
	/// the user's clicks, drags and dialog answers the job tests share.
	/// </summary>
	public abstract class MainWindowTestBase : IDisposable
	{
		protected readonly string _dir = Path.Combine(Path.GetTempPath(), "ObdeLinTest" + Guid.NewGuid().ToString("N"));
		protected readonly frmSplash _splash = new frmSplash();
		protected readonly frmMain _main;

		protected MainWindowTestBase()
		{
			Directory.CreateDirectory(_dir);
			_main = new frmMain(_splash);
			_main.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			// Closing runs the licence logout, which needs the licence library this machine lacks.
			// Mono leaves the windows the main window owns open when it is disposed.
			foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != _main).ToList())
			{
				form.Dispose();
			}
			_main.Dispose();
			_splash.Dispose();
			Directory.Delete(_dir, true);
		}

		protected T Control<T>(string name)
		{
			return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_main);
		}

		protected void Click(string menuName, params Func<Form, bool>[] dialogs)
		{
			Answering(() => Control<ToolStripItem>(menuName).PerformClick(), dialogs);
		}

		/// <summary>A click on the flow-chart item with this text.</summary>
		protected void ClickFlowItem(string text, params Func<Form, bool>[] dialogs)
		{
			Answering(() => _main.FlowChartInstance.BtnPahseItemArray.Single(b => b.Text == text).PerformClick(), dialogs);
		}

		/// <summary>A key pressed in the main window, which sees the keys first (KeyPreview).</summary>
		protected void Press(Keys key, params Func<Form, bool>[] dialogs)
		{
			Answering(() => typeof(Form).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(_main, new object[] { new KeyEventArgs(key) }), dialogs);
		}

		/// <summary>
		/// A user action with the modal dialogs it opens answered; unexpected or unopened ones fail. The
		/// answers still due after it are waited for (up to a minute), for a job that ends in the background.
		/// </summary>
		protected static void Answering(Action action, params Func<Form, bool>[] dialogs)
		{
			using (var watcher = new DialogWatcher(dialogs))
			{
				action();
				Application.DoEvents();
				for (var until = DateTime.Now.AddMinutes(1); watcher.Unanswered.Any() && DateTime.Now < until; System.Threading.Thread.Sleep(20))
				{
					Application.DoEvents();
				}
				Assert.Empty(watcher.Unanswered);
				Assert.Empty(watcher.Unexpected);
			}
		}

		/// <summary>A press and release of the left button on the map, in image coordinates.</summary>
		protected void Drag(System.Drawing.Point from, System.Drawing.Point to)
		{
			MouseOnMap("OnMouseDown", from);
			MouseOnMap("OnMouseUp", to);
		}

		/// <summary>A button of a sub-window pressed, with the dialogs it opens answered.</summary>
		protected static void Press(Form form, string buttonName, params Func<Form, bool>[] dialogs)
		{
			Answering(((Button)form.Controls.Find(buttonName, true)[0]).PerformClick, dialogs);
		}

		/// <summary>A mouse click on a button of the form (the program's buttons take no focus, so PerformClick passes them by).</summary>
		protected static void PressButton(System.Windows.Forms.Control form, string button)
		{
			typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(form.Controls.Find(button, true)[0], new object[] { EventArgs.Empty });
		}

		/// <summary>A right click on the map, in image coordinates.</summary>
		protected void RightClickOnMap(System.Drawing.Point at)
		{
			typeof(System.Windows.Forms.Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(_main.MapViewObj, new object[] { new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0) });
			Application.DoEvents();
		}

		/// <summary>The pointer resting over the map (the window reads the place after 100 ms of quiet).</summary>
		protected void HoverOnMap(System.Drawing.Point at)
		{
			MouseOnMap("OnMouseMove", at);
			var until = DateTime.Now.AddMilliseconds(500);
			while (DateTime.Now < until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>A click on a grid cell (a button cell runs its action), with the dialogs it opens answered.</summary>
		protected static void ClickCell(SourceGrid.Grid grid, int row, int column, params Func<Form, bool>[] dialogs)
		{
			var position = new SourceGrid.Position(row, column);
			grid.ShowCell(position, true);
			var bounds = (System.Drawing.Rectangle)typeof(SourceGrid.GridVirtual).GetMethod("CellRectangle", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(grid, new object[] { position, grid[row, column] });
			var at = new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 2, bounds.Y + 2, 0);
			Answering(() =>
			{
				foreach (var step in new[] { "OnMouseDown", "OnMouseUp", "OnClick" })
				{
					typeof(System.Windows.Forms.Control).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(grid, new object[] { step == "OnClick" ? EventArgs.Empty : at });
				}
			}, dialogs);
		}

		protected void MouseOnMap(string method, System.Drawing.Point at, MouseButtons button = MouseButtons.Left, int clicks = 1)
		{
			typeof(System.Windows.Forms.Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(_main.MapViewObj, new object[] { new MouseEventArgs(button, clicks, at.X, at.Y, 0) });
			Application.DoEvents();
		}

		/// <summary>A key pressed with the focus on the map (Del), which the map view previews.</summary>
		protected void PressOnMap(Keys key, params Func<Form, bool>[] dialogs)
		{
			Answering(() => typeof(System.Windows.Forms.Control).GetMethod("OnPreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(_main.MapViewObj, new object[] { new PreviewKeyDownEventArgs(key) }), dialogs);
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
			// A dialog already open (the one whose answer runs this action) is not this watcher's.
			var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			_timer.Tick += (sender, e) =>
			{
				var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !before.Contains(f));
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

		/// <summary>The engine choice (flow-chart item 解析種別の選択) answered with X-Ixravio.</summary>
		public static bool ChooseIxravio(Form dialog)
		{
			var engine = dialog as SelectEngineForm;
			if (engine != null)
			{
				engine.IsIxravio = true;
				engine.DialogResult = DialogResult.OK;
			}
			return engine != null;
		}

		/// <summary>
		/// The dialog of this name, filled in and closed by the action, which runs after the answer so
		/// that the dialogs it opens in turn are answered by the next ones.
		/// </summary>
		public static Func<Form, bool> Fill(string name, Action<Form> action)
		{
			return dialog =>
			{
				if (dialog.Name != name)
				{
					return false;
				}
				dialog.BeginInvoke(action, dialog);
				return true;
			};
		}

		/// <summary>The input box of this title, given a value and confirmed.</summary>
		public static Func<Form, bool> Input(string title, string value)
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

		/// <summary>
		/// The open-file (or save-file) dialog, given a file (and its type, from 1) and confirmed. Mono's dialog checks
		/// the folder it shows (the desktop), so the file is handed over as its open button does.
		/// </summary>
		public static Func<Form, bool> OpenFile(string file, int filterIndex = 0)
		{
			return dialog =>
			{
				var owner = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
				var fileDialog = owner == null ? null : owner.GetValue(dialog) as FileDialog;
				if (fileDialog == null)
				{
					return false;
				}
				if (filterIndex > 0)
				{
					fileDialog.FilterIndex = filterIndex;
				}
				fileDialog.FileName = file;
				typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fileDialog, true);
				dialog.DialogResult = DialogResult.OK;
				return true;
			};
		}

		public static Func<Form, bool> SaveFile(string file, int filterIndex = 0)
		{
			return OpenFile(file, filterIndex);
		}

		public void Dispose()
		{
			_timer.Dispose();
		}
	}
}
