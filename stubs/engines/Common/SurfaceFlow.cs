using System;

// Shared by the engine stand-ins (stubs/engines/Obnodor, stubs/engines/Ixravio); it is not either engine's own
// method. A plain surface-water model on a grid of equal cells: each step adds the rain to every cell, then moves
// water across each face between two neighbours by Manning's formula on the water-surface slope, limited so that
// no cell gives more than it holds or more than levels the two surfaces. Sink cells (the sea) drain what reaches
// them. The unit discharges across a cell's faces give its velocity.
namespace Engines {
	class SurfaceFlow {
		public const int East = 0, North = 1;
		public readonly int Count;
		public readonly double[] Ground, Rough, Depth, Speed, Direction, MaxDepth, MaxDepthTime, MaxSpeed, DirectionAtMax;
		public readonly bool[] Sink;
		/// <summary>Neighbour to the east [i, East] and to the north [i, North]; −1 where there is none.</summary>
		public readonly int[,] Next;
		readonly double dx, dy, area;
		readonly double[] change, qx, qy;

		/// <param name="dx">cell width (east–west), m</param>
		/// <param name="dy">cell height (north–south), m</param>
		public SurfaceFlow(int count, double dx, double dy) {
			Count = count;
			this.dx = dx;
			this.dy = dy;
			area = dx * dy;
			Ground = new double[count];
			Rough = new double[count];
			Depth = new double[count];
			Speed = new double[count];
			Direction = new double[count];
			MaxDepth = new double[count];
			MaxDepthTime = new double[count];
			MaxSpeed = new double[count];
			DirectionAtMax = new double[count];
			Sink = new bool[count];
			Next = new int[count, 2];
			change = new double[count];
			qx = new double[count];
			qy = new double[count];
			for (int i = 0; i < count; i++) {
				Rough[i] = 0.04;
				Next[i, East] = Next[i, North] = -1;
			}
		}

		/// <summary>
		/// Runs from 0 to <paramref name="endSeconds"/>, calling <paramref name="output"/> with each output time
		/// (0, outputSeconds, 2 × outputSeconds …). Each output interval is split into steps of about
		/// <paramref name="stepSeconds"/> (10 s at least). <paramref name="rain"/> gives the rain of a cell in mm/h
		/// at a time in seconds.
		/// </summary>
		public void Run(double endSeconds, double outputSeconds, double stepSeconds, Func<int, double, double> rain, Action<int> output) {
			int steps = Math.Max(1, (int)Math.Ceiling(outputSeconds / Math.Max(stepSeconds, 10)));
			double dt = outputSeconds / steps;
			output(0);
			for (int k = 1; k * outputSeconds <= endSeconds + 1e-6; k++) {
				for (int s = 0; s < steps; s++) {
					double t = (k - 1) * outputSeconds + s * dt;
					for (int i = 0; i < Count; i++) {
						Depth[i] += rain(i, t) / 3600000.0 * dt;
					}
					Step(dt, t + dt);
				}
				output(k);
			}
		}

		void Step(double dt, double time) {
			Array.Clear(change, 0, Count);
			Array.Clear(qx, 0, Count);
			Array.Clear(qy, 0, Count);
			for (int i = 0; i < Count; i++) {
				for (int d = East; d <= North; d++) {
					int j = Next[i, d];
					if (j < 0) {
						continue;
					}
					double length = d == East ? dx : dy, width = d == East ? dy : dx;
					double volume = Face(i, j, length, width, dt);
					change[i] -= volume;
					change[j] += volume;
					// Half of the face's unit discharge goes to each of its two cells.
					double unit = volume / (width * dt) / 2;
					double[] q = d == East ? qx : qy;
					q[i] += unit;
					q[j] += unit;
				}
			}
			for (int i = 0; i < Count; i++) {
				Depth[i] = Sink[i] ? 0 : Math.Max(0, Depth[i] + change[i] / area);
				Speed[i] = Depth[i] > 0.001 ? Math.Sqrt(qx[i] * qx[i] + qy[i] * qy[i]) / Depth[i] : 0;
				Direction[i] = Math.Atan2(qy[i], qx[i]);
				if (Depth[i] > MaxDepth[i]) {
					MaxDepth[i] = Depth[i];
					MaxDepthTime[i] = time;
				}
				if (Speed[i] > MaxSpeed[i]) {
					MaxSpeed[i] = Speed[i];
					DirectionAtMax[i] = Direction[i];
				}
			}
		}

		/// <summary>Volume (m³) that flows from a to b during dt; negative when it flows from b to a.</summary>
		double Face(int a, int b, double length, double width, double dt) {
			double levelA = Ground[a] + Depth[a], levelB = Ground[b] + Depth[b];
			if (levelA < levelB) {
				return -Face(b, a, length, width, dt);
			}
			double head = levelA - Math.Max(Ground[a], Ground[b]);
			if (head <= 0 || Depth[a] <= 0) {
				return 0;
			}
			double volume = Math.Pow(head, 5.0 / 3) * Math.Sqrt((levelA - levelB) / length) / Rough[a] * width * dt;
			// A cell has at most four faces, so each may take a quarter of what the cell holds.
			return Math.Min(volume, 0.25 * Math.Min(Depth[a], (levelA - levelB) / 2) * area);
		}
	}
}
