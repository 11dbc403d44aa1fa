/*
 * Starts the application by registering DevExpress skins and exiting at once if any command-line
 * argument contains SHOUTDOWN in upper case. It then creates a named mutex and shows the splash
 * form. The protection and key checks run against the splash window handle before the main form
 * runs. CheckProtect ends the whole process on any failed check, so the main form only starts once
 * they pass. On success it also launches an update checker in the background, passing it the key
 * serial code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using ObdeLin.Data;
using System.Text;


namespace ObdeLin
{
	public static class Program
	{
		[STAThread]
		private static void Main()
		{
            BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.Skins.SkinManager.EnableMdiFormSkins();
			String[] arg = Environment.GetCommandLineArgs();
			if(arg.Length > 1)
			{
				// Index 0 is the executable path, so the loop scans it as well; upper-casing makes
				// the match case-insensitive, e.g. an argument "/shoutdown" exits with code 0.
				for(int i = 0; i < arg.Length;i++)
				{
					String upp = arg[i].ToUpper();
					if(upp.IndexOf("SHOUTDOWN", 0, StringComparison.Ordinal) != -1) Environment.Exit(0);
				}
			}

			// The mutex is named after the product name and is held until the end of Main by
			// GC.KeepAlive below.
			var mutex = new System.Threading.Mutex(false,Application.ProductName);

            Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			using (var splash = new frmSplash())
			{
			    splash.Show();

                // This runs before Application.Run, so a failed check exits the process while only
                // the splash is visible.
                CheckProtect(splash.Handle);

                Application.Run(new frmMain(splash));
			}

			GC.KeepAlive(mutex);
			mutex.Close();
		}

		public static void CheckProtect(IntPtr hwnd)
		{
			// The DLL is looked up next to the executable; without it a message box is shown and
			// the process exits.
			String dllFile = Application.StartupPath + "\\G_ProchB.dll";
            if (!File.Exists(dllFile))
            {
                const string errMsg = "G_ProchB.dll が見つからなかったため、このアプリケーションを開始できませんでした。アプリケーションをインストールし直すとこの問題は解決される場合があります。";
                MessageBox.Show(errMsg, Application.ProductName);
                Environment.Exit(0);
            }
			//プロテクトかけます
			var pt = new Dorlevel.Protect.Protect();
			var m = new frmMain.Milin();

			// The order is fixed: ProtectCheck first, then Milin1 is called before Milin2 is
			// tested; any false result exits with code 0.
			if(pt.ProtectCheck(hwnd) == false)
			{
				Environment.Exit(0);
			}
			m.Milin1();

			if(m.Milin2() == false)
			{
				Environment.Exit(0);
				return;
			}

            var protect = new Dorlevel.Protect.Protect();
            StringBuilder keyCode = protect.GetKeySerialCode();

            // An empty serial code counts as a failed check; otherwise the code becomes the
            // updater's argument.
            if (keyCode.Length == 0)
            {
                Environment.Exit(0);
                return;
            }
		    Assembly asm = Assembly.GetEntryAssembly();
            if (asm == null)
            {
                return ;
            }
            // check for the new version
		    Task.Factory.StartNew(() =>
		        {
		            var p = new Process();
		            var psi = new ProcessStartInfo();
		            string dir = Path.GetDirectoryName(asm.Location);
		            if (dir == null)
		            {
		                return;
		            }
		            psi.FileName = @"UpdateChecker.exe ";
                    // The arguments are the word FloodAnalyze followed by the key serial code,
                    // e.g. " FloodAnalyze ABC123".
                    psi.Arguments = @" FloodAnalyze " + keyCode;
		            psi.UseShellExecute = false;
		            psi.CreateNoWindow = false;
		            psi.WorkingDirectory = dir;
		            p.StartInfo = psi;
		            p.Start();
		            p.WaitForExit();
		        });
		}

        /// <summary>
        /// Builds a message from the exception's message and stack trace, shows it in an error box,
        /// then ends the application.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            //致命的な例外が発生した時の処理
            string s;
            s = "致命的な例外が発生しました。\\n終了します。\\n"
                + e.Exception.Message + "\n"
                + e.Exception.StackTrace + "\n";
            MessageBox.Show(s, "回復不能なエラー",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Application.Exit();
        }
    }
}
