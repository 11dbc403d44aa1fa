// Stand-in for the SharpMap extensions library: where FWTools (GDAL) is installed.
using System;
using System.Configuration;
using System.IO;

namespace SharpMap.Extensions.Data
{
	/// <summary>
	/// The FWTools bin folder, kept in the application setting <c>FWToolsBinPath</c>.
	/// </summary>
	public static class FwToolsHelper
	{
		/// <summary>
		/// The FWTools bin folder; null when none is set.
		/// </summary>
		/// <exception cref="FwToolsPathException">The folder set does not exist.</exception>
		public static string CurrentFWToolsPath
		{
			get
			{
				string path = ConfigurationManager.AppSettings["FWToolsBinPath"];
				if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
					throw new FwToolsPathException("FWTools folder not found: " + path);
				return path;
			}
		}

		public class FwToolsPathException : Exception
		{
			public FwToolsPathException(string message) : base(message)
			{
			}
		}
	}
}
