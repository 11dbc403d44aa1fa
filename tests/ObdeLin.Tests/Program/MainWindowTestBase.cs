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
			WithDialogs(() => Control<ToolStripItem>(menuName).PerformClick(), dialogs);
		}

		/// <summary>A user action, with the modal dialogs it opens answered in turn.</summary>
		protected static void WithDialogs(Action action, params Func<Form, bool>[] dialogs)
		{
			using (var watcher = new DialogWatcher(dialogs))
			{
				action();
				Application.DoEvents();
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

		protected void MouseOnMap(string method, System.Drawing.Point at, MouseButtons button = MouseButtons.Left)
		{
			typeof(System.Windows.Forms.Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(_main.MapViewObj, new object[] { new MouseEventArgs(button, 1, at.X, at.Y, 0) });
			Application.DoEvents();
		}

		/// <summary>A key pressed in the main window (which previews the keys of the map).</summary>
		protected void Key(Keys key, params Func<Form, bool>[] dialogs)
		{
			WithDialogs(() => typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(_main, new object[] { new KeyEventArgs(key) }), dialogs);
		}

		/// <summary>A click on the flow-chart item with this text.</summary>
		protected void ClickFlowItem(string text, params Func<Form, bool>[] dialogs)
		{
			WithDialogs(() => _main.FlowChartInstance.BtnPahseItemArray.Single(b => b.Text == text).PerformClick(), dialogs);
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

		/// <summary>The file dialog, given a file name and confirmed.</summary>
		public static Func<Form, bool> OpenFile(string path)
		{
			return dialog =>
			{
				if (dialog.GetType().Name != "DialogForm")
				{
					return false;
				}
				// The file chosen as its Open button would (which checks the start folder, absent here).
				var fileDialog = (FileDialog)dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
				fileDialog.FileName = path;
				typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fileDialog, true);
				dialog.DialogResult = DialogResult.OK;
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
