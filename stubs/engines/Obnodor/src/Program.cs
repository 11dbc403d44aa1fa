using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Engines.EngineFiles;

// Stand-in for the OBNODOR 2.0 analysis engine, an outside program that is not rebuilt. It reads the input files
// the program writes (*Table.WriteDataFile) and writes result files in the layouts the program reads back, with a
// plain computation of its own (SurfaceFlow; the sewer as steady flow at each output time), not the engine's.
//
// Contract:
//   Started as   Obnodor2.exe <request file>   (App.config OBNODORAppName, beside ObdeLin.exe; Process.Start with
//                its full path, under Mono too).
//   Request file cp932 text, one "key=value" a line; a relative path is taken from the request file's folder, other
//                keys are ignored:
//                  FName_Mesh, FName_Rain, FName_TimeDefinition  files written by MeshDataTable, RainDataTable,
//                                                                 TimeDefinitionTable.WriteDataFile (needed)
//                  FName_ManHole, FName_DuctLine                   ManHoleDataTable, DuctLineTable files (with both,
//                                                                 the sewer results are written)
//                  InputTimeDistance                               minutes between two rain values
//                                                                 (InputOrderCount.TimeDistance)
//                  OutputFolder                                    ProjectStat.OutputSaveFolderPath (made if missing)
//   Computes     from data number "start" to "end" of the time definition: rain of each calculation mesh's station
//                (mm/h, value n from DataStartTime + (n−1) × InputTimeDistance) on the mesh, flowing to lower
//                connected calculation meshes; each manhole takes the rain on its catchment × impervious rate, passed
//                down the pipes.
//   Writes       in OutputFolder: Flood_depth_pon.dat (DepthPondingMaker.DecodeObnodorData: wet meshes at each output
//                time, seconds from DataStartTime, then each mesh's maximum), and with the sewer files qh_man.dat
//                (DecodeMhOutputFile) and qh_kan.dat (DecodeDuctOutputFile). Rain-spill flows are not modelled (0).
//   Prints       one line per output time and a last line "done"; exit code 0, or 1 with the reason on stderr.
namespace Engines.Obnodor {
	class Mesh {
		public int Number, Type, North, East, Station, I, J;
		public double Ground, Rough;
	}

	class Manhole {
		public int Ward, Number, Station, Outgoing;
		public double Ground, Area, Impervious, Local, Flow = double.NaN, Overflow, Level = double.MinValue;
		public bool Visiting;
	}

	class Duct {
		public int Ward, Number, Type;
		public Manhole Up, Down;
		public double Length, Width, Height, Rough, UpBottom, DownBottom;
		public double Flow, UpDepth, DownDepth, Ponding, Overflow;
	}

	static class Program {
		static Dictionary<string, string> request;
		static string folder;
		static List<double[]> rain;
		static double dataStep;
		static int first, last;

		static int Main(string[] args) => Execute("Obnodor2", () => {
			if (args.Length != 1) {
				throw new ArgumentException("usage: Obnodor2.exe <request file>");
			}
			folder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
			request = File.ReadAllLines(args[0], Sjis).Where(l => l.Contains("="))
				.ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim(), StringComparer.OrdinalIgnoreCase);
			Run();
			Console.WriteLine("done");
		});

		static string Request(string key, bool needed = true) {
			if (request.TryGetValue(key, out string value) && value != "") {
				return value;
			}
			return needed ? throw new InvalidDataException("the request file names no " + key) : null;
		}

		static void Run() {
			string[] time = File.ReadAllLines(LocalPath(folder, Request("FName_TimeDefinition")), Sjis);
			string t = time[1];
			first = Integer(t.Substring(0, 5)) - 1;
			last = Integer(t.Substring(5, 5)) - 1;
			double calcStep = Number(t.Substring(10, 10));
			int outputMinutes = Integer(t.Substring(20, 5));
			dataStep = Number(Request("InputTimeDistance")) * 60;
			rain = ReadRain(LocalPath(folder, Request("FName_Rain")));
			string output = LocalPath(folder, Request("OutputFolder"));
			Directory.CreateDirectory(output);

			string[] meshLines = File.ReadAllLines(LocalPath(folder, Request("FName_Mesh")), Sjis);
			double width = Number(meshLines[0].Substring(10, 10)), height = Number(meshLines[0].Substring(20, 10));
			List<Mesh> meshes = meshLines.Skip(1).Where(l => l.Length >= 115).Select(l => new Mesh {
				Number = Integer(l.Substring(0, 5)), Type = Integer(l.Substring(5, 5)), North = Integer(l.Substring(10, 10)),
				East = Integer(l.Substring(20, 10)), Ground = Number(l.Substring(50, 10)), Rough = Number(l.Substring(60, 10)),
				Station = Integer(l.Substring(90, 5)), I = Integer(l.Substring(105, 5)), J = Integer(l.Substring(110, 5))
			}).ToList();
			// Only calculation meshes (type 1) hold water; the others are walls.
			List<Mesh> cells = meshes.Where(m => m.Type == 1).ToList();
			var index = new Dictionary<int, int>();
			for (int i = 0; i < cells.Count; i++) {
				index[cells[i].Number] = i;
			}
			var flow = new SurfaceFlow(cells.Count, width, height);
			for (int i = 0; i < cells.Count; i++) {
				flow.Ground[i] = cells[i].Ground;
				if (cells[i].Rough > 0) {
					flow.Rough[i] = cells[i].Rough;
				}
				flow.Next[i, SurfaceFlow.East] = index.TryGetValue(cells[i].East, out int e) ? e : -1;
				flow.Next[i, SurfaceFlow.North] = index.TryGetValue(cells[i].North, out int n) ? n : -1;
			}

			List<Manhole> manholes = null;
			List<Duct> ducts = null;
			string manholeFile = Request("FName_ManHole", false), ductFile = Request("FName_DuctLine", false);
			if (manholeFile != null && ductFile != null) {
				ReadSewer(LocalPath(folder, manholeFile), LocalPath(folder, ductFile), out manholes, out ducts);
			}

			int outputSeconds = outputMinutes * 60;
			using (StreamWriter depth = Create(Path.Combine(output, "Flood_depth_pon.dat")))
			using (StreamWriter man = manholes == null ? null : Create(Path.Combine(output, "qh_man.dat")))
			using (StreamWriter kan = manholes == null ? null : Create(Path.Combine(output, "qh_kan.dat"))) {
				depth.WriteLine("OBNODOR2 stand-in: depth of ponding");
				depth.WriteLine($"{meshes.Max(m => m.I) - meshes.Min(m => m.I) + 1,5}{meshes.Max(m => m.J) - meshes.Min(m => m.J) + 1,5}" +
					$"{width,10:F3}{height,10:F3}{meshes.Min(m => m.I),5}{meshes.Min(m => m.J),5}{(int)calcStep,5}" +
					string.Concat(Enumerable.Range(0, 6).Select(k => $"{Integer(t.Substring(25 + 5 * k, 5)),5}")));
				man?.WriteLine("OBNODOR2 stand-in: manholes");
				kan?.WriteLine("OBNODOR2 stand-in: pipes");
				flow.Run((last + 1) * dataStep, outputSeconds, calcStep, (i, s) => RainAt(cells[i].Station, s), k => {
					int seconds = k * outputSeconds;
					for (int i = 0; i < cells.Count; i++) {
						if (flow.Depth[i] >= 0.0005) {
							depth.WriteLine(DepthRecord(1, seconds, cells[i], flow.Depth[i]));
						}
					}
					if (manholes != null) {
						WriteSewer(man, kan, seconds, outputSeconds, manholes, ducts);
					}
					Console.WriteLine($"t = {seconds} s: {flow.Depth.Count(d => d >= 0.0005)} wet meshes, deepest {flow.Depth.DefaultIfEmpty().Max():F3} m");
				});
				for (int i = 0; i < cells.Count; i++) {
					if (flow.MaxDepth[i] >= 0.0005) {
						depth.WriteLine(DepthRecord(2, (int)flow.MaxDepthTime[i], cells[i], flow.MaxDepth[i]));
					}
				}
			}
		}

		/// <summary>The station blocks of the rain file: a line "number (5) name (55 bytes) X (10) Y (10)", then its values, 10 columns each.</summary>
		static List<double[]> ReadRain(string path) {
			string[] lines = File.ReadAllLines(path, Sjis);
			int count = Integer(lines[0]);
			var stations = new List<List<double>>();
			foreach (string line in lines.Skip(1)) {
				if (stations.Count < count && line.Length >= 5 && int.TryParse(line.Substring(0, 5), out int number) && number == stations.Count + 1) {
					stations.Add(new List<double>());
				}
				else if (stations.Count > 0) {
					for (int p = 0; p + 10 <= line.Length; p += 10) {
						stations[stations.Count - 1].Add(Number(line.Substring(p, 10)));
					}
				}
			}
			return stations.Select(s => s.ToArray()).ToList();
		}

		/// <summary>Rain (mm/h) at station <paramref name="station"/> (1, 2 …) at <paramref name="seconds"/> from DataStartTime; none outside the calculated data.</summary>
		static double RainAt(int station, double seconds) {
			int n = (int)Math.Floor(seconds / dataStep);
			return station >= 1 && station <= rain.Count && n >= first && n <= last && n < rain[station - 1].Length ? rain[station - 1][n] : 0;
		}

		static string DepthRecord(int flag, int seconds, Mesh m, double depth) =>
			$"{flag,5}{0,5}{0,5}{0,5}{0,5}{seconds,10}{m.I,5}{m.J,5}{m.Ground + depth,10:F3}{depth,10:F3}" +
			string.Concat(Enumerable.Repeat($"{0,10:F3}", 5)) + $"{m.Ground,10:F3}{0,10:F3}{0,10:F3}{m.Rough,10:F4}{m.Number,10}";

		static void ReadSewer(string manholeFile, string ductFile, out List<Manhole> manholes, out List<Duct> ducts) {
			manholes = File.ReadAllLines(manholeFile, Sjis).Where(l => l.Trim() != "").Select(l => l.Split(',')).Select(f => new Manhole {
				Number = Integer(f[0]), Ground = Number(f[2]), Ward = Integer(f[5]), Area = Number(f[6]),
				Impervious = Number(f[7]), Station = Integer(f[10])
			}).ToList();
			var byKey = manholes.GroupBy(m => (m.Ward, m.Number)).ToDictionary(g => g.Key, g => g.First());
			Manhole Find(int ward, int number) {
				if (!byKey.TryGetValue((ward, number), out Manhole m)) {
					byKey[(ward, number)] = m = new Manhole { Ward = ward, Number = number };
				}
				return m;
			}
			ducts = File.ReadAllLines(ductFile, Sjis).Where(l => l.Trim() != "").Select(l => l.Split(',')).Select(f => new Duct {
				Number = Integer(f[0]), Ward = Integer(f[4]), Up = Find(Integer(f[4]), Integer(f[1])), Down = Find(Integer(f[4]), Integer(f[2])),
				Type = Integer(f[3]), Length = Number(f[5]), Width = Number(f[6]), Height = Number(f[7]), Rough = Number(f[8]),
				UpBottom = Number(f[9]), DownBottom = Number(f[10])
			}).ToList();
			foreach (Duct d in ducts) {
				d.Up.Outgoing++;
			}
		}

		/// <summary>
		/// Steady flow at one output time: each manhole passes the rain on its catchment and all that reaches it from
		/// upstream on to its pipes, in equal shares. A pipe carries up to its full-bore Manning flow at the normal
		/// depth; more raises the water at its upper manhole by the extra friction loss, and what rises above the
		/// ground spills there.
		/// </summary>
		static void WriteSewer(StreamWriter man, StreamWriter kan, int seconds, int outputSeconds, List<Manhole> manholes, List<Duct> ducts) {
			foreach (Manhole m in ducts.SelectMany(d => new[] { d.Up, d.Down }).Concat(manholes)) {
				m.Local = RainAt(m.Station, seconds - 1) / 3600000.0 * m.Area * m.Impervious / 100;
				m.Flow = double.NaN;
				m.Overflow = 0;
				m.Level = double.MinValue;
			}
			double Total(Manhole m) {
				if (m.Visiting) {
					return 0;
				}
				if (double.IsNaN(m.Flow)) {
					m.Visiting = true;
					m.Flow = m.Local + ducts.Where(d => d.Down == m).Sum(d => Total(d.Up) / d.Up.Outgoing);
					m.Visiting = false;
				}
				return m.Flow;
			}
			foreach (Duct d in ducts) {
				d.Flow = Total(d.Up) / d.Up.Outgoing;
				double n = d.Rough > 0 ? d.Rough : 0.013, slope = Math.Max(d.Length > 0 ? (d.UpBottom - d.DownBottom) / d.Length : 0, 0.001);
				double full = Manning(d.Width, d.Height, n, slope), low = 0, high = d.Height;
				for (int k = 0; k < 40 && d.Flow < full; k++) {
					double mid = (low + high) / 2;
					if (Manning(d.Width, mid, n, slope) < d.Flow) {
						low = mid;
					}
					else {
						high = mid;
					}
				}
				d.DownDepth = d.Flow < full ? high : d.Height;
				double upLevel = d.UpBottom + d.DownDepth + (d.Flow > full && full > 0 ? slope * d.Length * (Math.Pow(d.Flow / full, 2) - 1) : 0);
				d.Ponding = Math.Max(0, upLevel - d.Up.Ground);
				d.Overflow = d.Ponding > 0 ? d.Flow - full : 0;
				d.UpDepth = Math.Min(upLevel, d.Up.Ground) - d.UpBottom;
				d.Up.Overflow += d.Overflow;
				d.Up.Level = Math.Max(d.Up.Level, d.UpBottom + d.UpDepth);
				d.Down.Level = Math.Max(d.Down.Level, d.DownBottom + d.DownDepth);
				kan.WriteLine($"{seconds,8}{d.Ward,8}{d.Number,8}{d.Up.Number,8}{d.Down.Number,8}" +
					string.Concat(new[] { d.Up.Ground, d.Down.Ground, d.UpBottom, d.DownBottom, d.UpBottom + d.Height, d.DownBottom + d.Height,
						d.Flow, d.Flow, d.UpDepth, d.DownDepth, d.Ponding, 0, d.Overflow, 0 }.Select(v => $"{v,12:F4}")) +
					$"{d.Ward,4}{d.Length,12:F3}{d.Type,2}{"",5}{"",12}");
			}
			foreach (Manhole m in manholes) {
				double level = m.Level == double.MinValue ? m.Ground : m.Level;
				man.WriteLine($"{seconds,8}{m.Ward,8}{m.Number,8}" +
					string.Concat(new[] { m.Ground, level, Total(m), m.Overflow, 0, 0 }.Select(v => $"{v,12:F4}")));
			}
		}

		static double Manning(double width, double depth, double n, double slope) {
			double area = width * depth;
			return area <= 0 ? 0 : area * Math.Pow(area / (width + 2 * depth), 2.0 / 3) * Math.Sqrt(slope) / n;
		}
	}
}
