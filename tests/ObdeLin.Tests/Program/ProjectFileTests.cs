/*
 * Drives the main window through its File, Help and Option menus and checks the project state,
 * files, map pixels and messages that result. Each test uses the shared base's helpers. Click
 * presses a named menu item or button, with handlers for the windows it opens, and _dir is the
 * folder the tests save into. Projects are opened through OpenProject, which aims the open-file
 * dialog at _dir and puts the file-name answer ahead of any further message answers. Several tests
 * reach non-public members of frmMain, PrintDocument and Control by reflection, so renaming those
 * members breaks the tests when they run rather than when they compile.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObdeLin.Class;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// Project files, recent files, demo data, exit, print, help, version, test screens, sub-window positions.
	/// </summary>
	public class ProjectFileTests : MainWindowTestBase
	{
		/// <summary>The open-file dialog, given a file name and confirmed.</summary>
		private static Func<Form, bool> OpenDialog(string file)
		{
			// Returns false, without touching the form, when the form has no editable drop-down
			// combo box. Otherwise it types the path into that box and presses the form's accept
			// button.
			return dialog =>
			{
				// The file-name field is taken to be the first ComboBox whose style is DropDown,
				// which is the editable kind.
				var name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
				if (name == null)
				{
					return false;
				}
				name.Text = file;
				((Button)dialog.AcceptButton).PerformClick();
				return true;
			};
		}

		/// <summary>The open-file dialog starts in the test folder (Mono's dialog otherwise starts in the last folder any program used).</summary>
		private void OpenProject(string file, params Func<Form, bool>[] messages)
		{
			Control<OpenFileDialog>("ofdTempFileLoad").InitialDirectory = _dir;
			// The file-dialog handler comes first in the array because the file must be chosen
			// before the program can show any message about it.
			Click("Menu_File_Open", new[] { OpenDialog(file) }.Concat(messages).ToArray());
		}

		[Fact]
		public void OverwriteSaveAndOpenResetTheInOutFoldersAndRenameOldFormats()
		{
			// Saving under a new name creates river.cfp3 in _dir. That file is copied to a .cfpd
			// name to give the open path a file with the other extension.
			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "river"));
			var old = Path.Combine(_dir, "old.cfpd");
			File.Copy(Path.Combine(_dir, "river.cfp3"), old);
			Directory.CreateDirectory(Path.Combine(_dir, "ObnodorInData"));
			// A wrong input folder is set before opening, so the next assert can only pass if
			// opening replaces it with ObnodorInData beside the project.
			_main.EditManager.ProjectStat.InputSaveFolderPath = "elsewhere";

			OpenProject(old);
			Assert.Equal(old, _main.EditManager.ProjectStat.ProjectFileName);
			Assert.Equal(Path.Combine(_dir, "ObnodorInData"), _main.EditManager.ProjectStat.InputSaveFolderPath);

			// An overwrite-save of the .cfpd project writes old.cfp3 next to it and switches the
			// project name to that file.
			Click("Menu_File_OverWrite");
			Assert.True(File.Exists(Path.Combine(_dir, "old.cfp3")));
			Assert.EndsWith("old.cfp3", _main.EditManager.ProjectStat.ProjectFileName);
		}

		[Fact]
		public void OpenDrawsTheProjectAtOnceAsItWasSaved()
		{
			// A fixed centre and zoom make the mesh drag below land on the same world cells
			// whenever the test runs.
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(1000, 1000);
			_main.MapViewObj.Map.Zoom = 1000;
			Click("tsbToolItems_MapDrawMesh");
			Drag(new Point(100, 100), new Point(300, 250));
			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "drawn"));
			// The map is captured after the save. The centre is then moved, so equal pixels after
			// reopening show that the saved view was restored and drawn.
			var saved = MapPixels();
			Click("Menu_File_NewFile", DialogWatcher.Answer("プロジェクトを初期化しますか？", DialogResult.Yes));
			_main.MapViewObj.Map.Center = new SharpMap.Geometries.Point(5000, 5000);

			OpenProject(Path.Combine(_dir, "drawn.cfp3"));
			Assert.Equal(saved, MapPixels());
		}

		[Fact]
		public void SaveSaysSoInAPopupThatCanBeRead()
		{
			// Text drawn as the program's Main sets it before its first window (the tests' other windows keep Mono's default).
			Application.SetCompatibleTextRenderingDefault(false);
			try
			{
				Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "told"));
			}
			finally
			{
				// This is restored in finally, so later tests keep Mono's default even if the save
				// throws.
				Application.SetCompatibleTextRenderingDefault(true);
			}
			// The save message is the single open form whose type is exactly Form, not a subclass,
			// and it holds exactly one Label. Single throws on none or several.
			var label = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == typeof(Form)).Controls.OfType<Label>().Single();
			Assert.Equal("プロジェクトファイルに保存しました。", label.Text);
			using (var image = new Bitmap(label.Width, label.Height))
			{
				label.DrawToBitmap(image, new Rectangle(Point.Empty, label.Size));
				// Passes if at least one pixel of the rendered label has brightness below 0.5,
				// which shows the text was actually drawn.
				Assert.Contains(Enumerable.Range(0, label.Width * label.Height), i => image.GetPixel(i % label.Width, i / label.Width).GetBrightness() < 0.5);
			}
		}

		private int[] MapPixels()
		{
			var image = (Bitmap)_main.MapViewObj.Image;
			// Samples every seventh pixel in row-major order: index i maps to x = 7i mod width and
			// y = 7i div width. For a 700-wide image, i = 150 gives 1050, which is x 350, y 1.
			return Enumerable.Range(0, image.Width * image.Height / 7).Select(i => image.GetPixel(i * 7 % image.Width, i * 7 / image.Width).ToArgb()).ToArray();
		}

		[Fact]
		public void OpenRefusesXIxravioProjectsAndUnreadableFiles()
		{
			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "okabe"));
			var junk = Path.Combine(_dir, "junk.cfp3");
			File.WriteAllText(junk, "not a project");
			var other = Path.Combine(_dir, "other.cfp3");
			// other.cfp3 holds a properly serialized object that is not a project. The junk file
			// is not serialized data at all, so the two cases reach the refusal differently.
			using (var file = File.Create(other))
			{
				new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(file, new System.Data.DataTable("other"));
			}
			// The project is overwritten while the engine is XIxravio, so the file carries that
			// engine. The engine is set back before opening so the final assert can see that the
			// refused open left it alone.
			_main.EditManager.EngineClass = AnalyzeEngine.XIxravio;
			Click("Menu_File_OverWrite");
			_main.EditManager.EngineClass = AnalyzeEngine.Obnodor2;
			var project = _main.EditManager;

			OpenProject(Path.Combine(_dir, "okabe.cfp3"), DialogWatcher.Answer("Ver3.x では X-Ixravio Ver2 形式のファイルは読み込むことが出来ません。 " + Environment.NewLine + "氾濫解析 Ver2.x でファイルを読み込んでください。", DialogResult.OK));
			OpenProject(junk, DialogWatcher.Answer("無効なデータ形式です、ファイルをSerial処理できません。", DialogResult.OK));
			OpenProject(other, DialogWatcher.Answer("無効なデータ形式です、ファイルをSerial処理できません。", DialogResult.OK));
			// The same reference shows that each refused open kept the existing EditManager rather
			// than replacing it.
			Assert.Same(project, _main.EditManager);
			Assert.Equal(AnalyzeEngine.Obnodor2, _main.EditManager.EngineClass);
		}

		[Fact]
		public void ExitSavesTheHistoryBeforeTheLicenceLogoutAndARestartListsIt()
		{
			Click("Menu_File_ReNameWrite", DialogWatcher.SaveAs(_dir, "kept"));
			var file = Path.Combine(_dir, "kept.cfp3");
			// The exit item is expected to throw DllNotFoundException. The next assert shows the
			// history had already been written before that point.
			Assert.Throws<DllNotFoundException>(() => Click("Menu_File_AppEnd"));

			Assert.Equal(file, HistoryAfterRestart().First());

			// After the history is cleared, both the live menu and a newly built window must be
			// empty, so the clear is persisted and not only held in memory.
			Click("Menu_Option_IniFileHistory");
			Assert.Empty(Control<ToolStripMenuItem>("Menu_File_History").DropDownItems);
			Assert.Empty(HistoryAfterRestart());
		}

		private static string[] HistoryAfterRestart()
		{
			// A fresh splash and main window are built and disposed here. Their history menu, a
			// non-public field read by reflection, shows only what was persisted.
			using (var splash = new frmSplash())
			using (var restarted = new frmMain(splash))
			{
				var history = (ToolStripMenuItem)typeof(frmMain).GetField("Menu_File_History", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(restarted);
				return history.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
			}
		}

		[Fact]
		public void DemoDataItemSaysWhenItsProjectIsMissing()
		{
			typeof(frmMain).GetMethod("SetDemoOperation", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_main, null);
			var project = _main.EditManager;
			// The expected message names this path under the program folder, which the demo item
			// tries to open.
			var missing = Path.Combine(Application.StartupPath, "Demo", "XIxravioOutFlood.cfp3");
			Click("OpenDemoFileOfIxravioOutFlow", DialogWatcher.Answer("デモデータがありません。" + Environment.NewLine + missing, DialogResult.OK));
			Assert.Same(project, _main.EditManager);
		}

		[Fact]
		public void PrintPageDrawsTheMapScaledIntoTheMargins()
		{
			var document = Control<PrintDocument>("pdPrintDocument");
			using (var page = new Bitmap(850, 1100))
			using (var graphics = Graphics.FromImage(page))
			{
				graphics.Clear(Color.White);
				// The margin rectangle (100,100)–(750,1000) lies inside an 850×1100 page. The page
				// settings argument is null.
				var args = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
				// OnPrintPage is protected, so it is invoked by reflection. It raises PrintPage,
				// whose handler draws the map.
				typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(document, new object[] { args });
				var drawn = Enumerable.Range(0, 850 * 1100).Where(i => page.GetPixel(i % 850, i / 850).ToArgb() != Color.White.ToArgb()).Select(i => new Point(i % 850, i / 850)).ToList();
				Assert.NotEmpty(drawn);
				// Every non-white pixel must lie inside the margins. At least one pixel beyond x
				// 700 shows the map was scaled to fill them rather than drawn at its own size.
				Assert.All(drawn, p => Assert.True(p.X >= 100 && p.X < 750 && p.Y >= 100 && p.Y < 1000));
				Assert.Contains(drawn, p => p.X > 700);
				Assert.False(args.HasMorePages);
			}
		}

		[Fact]
		public void HelpItemsSayWhenTheirTargetCannotBeOpened()
		{
			Click("Menu_Help_Manual", DialogWatcher.Answer("開くことができません。" + Environment.NewLine + Path.Combine(Application.StartupPath, "Manual.pdf"), DialogResult.OK));
			foreach (var item in new[] { "Menu_Help_Portal", "Menu_Help_Support", "Menu_Help_Tech" })
			{
				// For the three web items the expected text stops right after the line break, so
				// nothing is named after it.
				Click(item, DialogWatcher.Answer("開くことができません。" + Environment.NewLine, DialogResult.OK));
			}
			Click("CheckNewUpdateExists", DialogWatcher.Answer("アップデートを確認できません。", DialogResult.OK));
		}

		[Fact]
		public void VersionDialogAndHiddenTestScreens()
		{
			string version = null;
			Click("Menu_Help_VerInfo", dialog =>
			{
				version = dialog.Controls.Find("lblVersion", true)[0].Text;
				dialog.Close();
				return dialog.Name == "frmVerInfo";
			});
			// The expected text is built from the assembly's own version rather than a fixed
			// number.
			Assert.Equal("Version " + typeof(frmMain).Assembly.GetName().Version, version);

			// Button.PerformClick does nothing unless the button can be selected, which needs it
			// visible, so the hidden test controls are shown first.
			Control<ToolStripItem>("Menu_Help_Splash").Visible = true;
			Click("Menu_Help_Splash", dialog =>
			{
				dialog.Close();
				return dialog is frmSplash;
			});
			var grid = _main.GridVisible;
			var button = Control<Button>("button3");
			button.Visible = true;
			button.PerformClick();
			Assert.NotEqual(grid, _main.GridVisible);
			button = Control<Button>("button11");
			button.Visible = true;
			button.PerformClick();
			// button11 is expected to open exactly one event-log window. It is disposed so it does
			// not stay open after the test.
			var log = Application.OpenForms.OfType<ObdeLin.SubForm.frmEventLog>().Single();
			log.Dispose();
		}

		[Fact]
		public void SubWindowPositionsAreResetOnlyWhenConfirmed()
		{
			var settings = (System.Configuration.ApplicationSettingsBase)typeof(frmMain).Assembly.GetType("ObdeLin.Properties.Settings").GetProperty("Default").GetValue(null);
			settings["FRainPos"] = new Point(3, 4);
			// Answering No must leave a changed sub-window position untouched.
			Click("Menu_Option_InitFormPos", DialogWatcher.Answer("表示位置を初期状態に戻しますか？", DialogResult.No));
			Assert.Equal(new Point(3, 4), settings["FRainPos"]);

			// FMainPos is read before the reset and must be unchanged after it: only sub-window
			// positions return to GetDefaultSubFormLocation.
			var main = settings["FMainPos"];
			Click("Menu_Option_InitFormPos", DialogWatcher.Answer("表示位置を初期状態に戻しますか？", DialogResult.Yes), DialogWatcher.Answer("表示位置を初期化しました。", DialogResult.OK));
			Assert.Equal(_main.GetDefaultSubFormLocation(), settings["FRainPos"]);
			Assert.Equal(_main.GetDefaultSubFormLocation(), settings["FSeaTidePos"]);
			Assert.Equal(main, settings["FMainPos"]);
		}
	}
}
