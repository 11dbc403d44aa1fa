using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Engines.EngineFiles;

// Stand-in for the X-Ixravio analysis engine, an outside program that is not rebuilt. It reads the input files
// the program writes (IxravioWriter.ExportIxravioData) and writes result files in the layouts the program reads
// back, with a plain computation of its own (SurfaceFlow), not the engine's.
//
// Contract:
//   Started as   XIxravio.exe [engine folder]   from the engine folder (ObdeLin.exe's folder\XIxravio\, the enginePath
//                given to ExportIxravioData); Process.Start with its full path, under Mono too. Without the argument
//                the engine folder is the one XIxravio.exe is in.
//   Reads        the first line of address_in.txt and address_out.txt in the engine folder: the input and the output
//                folder ('\' read as the folder separator). From the input folder: mesh.csv (grid size), flood.csv
//                (blocks idfd: I = computed, S = sea, M = outside; zbfd: ground height), interval.csv (calculation
//                step s, analysis hours, output interval min, rain interval min), rain.csv (mm/h, one value a rain
//                interval from the start).
//   Computes     the rain on every cell, flowing to lower neighbours; the sea drains what reaches it.
//   Writes       in the output folder (made if missing), for each output time from 0 to the analysis hours:
//                fno_hsfd<HH-MM>.txt (depth grid) and fno_uvc<HH-MM>.txt (direction in radians from east, speed m/s
//                of each computed cell); and, when any cell got wet, hsmax.txt, uvmax.txt, dirmax.txt (maximum depth,
//                maximum speed, direction at that speed). HH-MM is the time from the start; grids have two heading
//                lines, then one line a row from the top (row number in 7 columns, then 8 columns a cell, west to east).
//                These are read by DepthPondingMaker.DecodeIxravioData and CurrentVelocityMaker.DecodeOutputFiles.
//   Prints       one line per output time and a last line "done"; exit code 0, or 1 with the reason on stderr.
namespace Engines.Ixravio {
	static class Program {
		static int Main(string[] args) => Execute("XIxravio", () => {
			string engine = args.Length > 0 ? args[0] : AppDomain.CurrentDomain.BaseDirectory;
			string input = Address(engine, "address_in.txt"), output = Address(engine, "address_out.txt");
			Directory.CreateDirectory(output);
			Run(input, output);
			Console.WriteLine("done");
		});

		static string Address(string engine, string name) =>
			LocalPath(engine, File.ReadAllLines(Path.Combine(engine, name), Sjis)[0]);

		static string[] Lines(string folder, string name) => File.ReadAllLines(Path.Combine(folder, name), Sjis);

		static void Run(string input, string output) {
			string[] mesh = Lines(input, "mesh.csv");
			int columns = Integer(mesh[0].Split(',')[0]), rows = Integer(mesh[0].Split(',')[1]);
			string[] interval = Lines(input, "interval.csv");
			double calcStep = Number(interval[0]), hours = Number(interval[1]);
			int outputMinutes = Integer(interval[2]);
			double rainStep = Number(interval[3]) * 60;
			string[] rainLines = Lines(input, "rain.csv");
			double[] rain = rainLines.Skip(1).Take(Integer(rainLines[0].Split(',')[0])).Select(l => Number(l.Split(',')[1])).ToArray();
			Dictionary<string, Dictionary<int, string[]>> flood = ReadBlocks(Lines(input, "flood.csv"));

			// Cell (row, column) is number (rows − row) × columns + column − 1, rows counted from the bottom.
			var flow = new SurfaceFlow(columns * rows, Number(mesh[1].Split(',')[0]), Number(mesh[1].Split(',')[1]));
			var kind = new string[flow.Count];
			for (int row = 1; row <= rows; row++) {
				for (int column = 1; column <= columns; column++) {
					int i = (rows - row) * columns + column - 1;
					kind[i] = flood["idfd"][row][column].Trim();
					flow.Ground[i] = Number(flood["zbfd"][row][column]);
					flow.Sink[i] = kind[i] != "I";
				}
			}
			for (int i = 0; i < flow.Count; i++) {
				int east = i + 1, north = i - columns;
				flow.Next[i, SurfaceFlow.East] = (i + 1) % columns != 0 && Linked(kind, i, east) ? east : -1;
				flow.Next[i, SurfaceFlow.North] = north >= 0 && Linked(kind, i, north) ? north : -1;
			}

			flow.Run(hours * 3600, outputMinutes * 60, calcStep, (i, t) => {
				int n = (int)Math.Floor(t / rainStep);
				return n < rain.Length ? rain[n] : 0;
			}, k => {
				int minutes = k * outputMinutes;
				string time = $"{minutes / 60:00}-{minutes % 60:00}";
				WriteGrid(Path.Combine(output, "fno_hsfd" + time + ".txt"), "depth (m) at " + time, rows, columns, flow.Depth);
				using (StreamWriter w = Create(Path.Combine(output, "fno_uvc" + time + ".txt"))) {
					w.WriteLine("velocity at " + time + ": column, row, direction (rad), speed (m/s)");
					for (int i = 0; i < flow.Count; i++) {
						if (kind[i] == "I") {
							w.WriteLine($"{i % columns + 1,7}{rows - i / columns,8}{flow.Direction[i],11:F4}{flow.Speed[i],11:F4}");
						}
					}
				}
				Console.WriteLine($"{time}: {flow.Depth.Count(d => d >= 0.0005)} wet cells, deepest {flow.Depth.Max():F3} m");
			});
			if (flow.MaxDepth.Any(d => d >= 0.0005)) {
				WriteGrid(Path.Combine(output, "hsmax.txt"), "maximum depth (m)", rows, columns, flow.MaxDepth);
				WriteGrid(Path.Combine(output, "uvmax.txt"), "maximum speed (m/s)", rows, columns, flow.MaxSpeed);
				WriteGrid(Path.Combine(output, "dirmax.txt"), "direction at the maximum speed (rad)", rows, columns, flow.DirectionAtMax);
			}
		}

		/// <summary>Water passes between two cells that are computed or sea, not between two sea cells.</summary>
		static bool Linked(string[] kind, int a, int b) => kind[a] != "M" && kind[b] != "M" && (kind[a] == "I" || kind[b] == "I");

		/// <summary>The blocks of flood.csv by label: each grid line (row number, then a value a column) by row number.</summary>
		static Dictionary<string, Dictionary<int, string[]>> ReadBlocks(string[] lines) {
			var blocks = new Dictionary<string, Dictionary<int, string[]>>();
			Dictionary<int, string[]> block = null;
			foreach (string[] fields in lines.Select(l => l.Split(','))) {
				if (!int.TryParse(fields[0], out int row)) {
					blocks[fields[0].Trim()] = block = new Dictionary<int, string[]>();
				}
				else if (row > 0 && block != null) {
					block[row] = fields;
				}
			}
			return blocks;
		}

		static void WriteGrid(string path, string title, int rows, int columns, double[] values) {
			using (StreamWriter w = Create(path)) {
				w.WriteLine(title);
				w.WriteLine(new string(' ', 7) + string.Concat(Enumerable.Range(1, columns).Select(c => $"{c,8}")));
				for (int row = rows; row >= 1; row--) {
					w.WriteLine($"{row,7}" + string.Concat(Enumerable.Range((rows - row) * columns, columns).Select(i => $"{values[i],8:F3}")));
				}
			}
		}
	}
}
