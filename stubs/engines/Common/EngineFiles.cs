using System;
using System.Globalization;
using System.IO;
using System.Text;

// Shared by the engine stand-ins (stubs/engines/Obnodor, stubs/engines/Ixravio): reading the text files the program
// writes for the engines (code page 932, fixed-width and CSV fields, Windows paths) and writing result files.
namespace Engines {
	static class EngineFiles {
		public static readonly Encoding Sjis = Encoding.GetEncoding(932);

		/// <summary>A number of an engine file: blanks around it are dropped, and a Fortran "d0" exponent is read as none.</summary>
		public static double Number(string text) {
			text = text.Trim();
			int d = text.IndexOf("d", StringComparison.OrdinalIgnoreCase);
			return double.Parse(d < 0 ? text : text.Substring(0, d), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		public static int Integer(string text) => (int)Math.Round(Number(text));

		/// <summary>A path the program wrote (with '\' between folders), as this machine reads it, taken from <paramref name="folder"/> when relative.</summary>
		public static string LocalPath(string folder, string path) =>
			Path.Combine(folder, path.Trim().Replace('\\', Path.DirectorySeparatorChar));

		public static StreamWriter Create(string path) => new StreamWriter(path, false, Sjis) { NewLine = "\r\n" };

		/// <summary>Runs the stand-in: exit code 0 when it has written its results, 1 with the reason on stderr when it fails (an input missing or unreadable).</summary>
		public static int Execute(string name, Action run) {
			System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			try {
				run();
				return 0;
			}
			catch (Exception e) {
				Console.Error.WriteLine(name + ": " + e.Message);
				return 1;
			}
		}
	}
}
