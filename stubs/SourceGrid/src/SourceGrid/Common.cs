// Stand-in for SourceGrid (outside library, not served here): positions, ranges and regions of
// cells, the context handed to the cell controllers, and the grid's option enums.
using System;
using System.Collections.Generic;
using System.Linq;
using SourceGrid.Cells;

namespace SourceGrid
{
	public struct Position
	{
		internal static readonly Position Empty = new Position(-1, -1);

		public Position(int row, int column)
		{
			Row = row;
			Column = column;
		}

		public int Row { get; }
		public int Column { get; }

		public static bool operator ==(Position a, Position b) => a.Row == b.Row && a.Column == b.Column;
		public static bool operator !=(Position a, Position b) => !(a == b);
		public override bool Equals(object obj) => obj is Position && (Position)obj == this;
		public override int GetHashCode() => (Row * 397) ^ Column;
	}

	/// <summary>A rectangle of cells; Start is the top-left and End the bottom-right corner (both included).</summary>
	public struct Range
	{
		public Range(int startRow, int startCol, int endRow, int endCol)
		{
			Start = new Position(Math.Min(startRow, endRow), Math.Min(startCol, endCol));
			End = new Position(Math.Max(startRow, endRow), Math.Max(startCol, endCol));
		}

		internal Range(Position a, Position b) : this(a.Row, a.Column, b.Row, b.Column)
		{
		}

		public Position Start { get; }
		public Position End { get; }

		internal bool Contains(Position p) =>
			p.Row >= Start.Row && p.Row <= End.Row && p.Column >= Start.Column && p.Column <= End.Column;

		internal bool Intersects(Range r) =>
			r.Start.Row <= End.Row && r.End.Row >= Start.Row && r.Start.Column <= End.Column && r.End.Column >= Start.Column;

		internal IEnumerable<Position> Positions()
		{
			for (int r = Start.Row; r <= End.Row; r++)
				for (int c = Start.Column; c <= End.Column; c++)
					yield return new Position(r, c);
		}
	}

	public class PositionCollection : List<Position>
	{
	}

	/// <summary>A set of ranges, such as the grid's selection.</summary>
	public class RangeRegion
	{
		private readonly List<Range> ranges = new List<Range>();

		internal RangeRegion()
		{
		}

		public RangeRegion(RangeRegion region)
		{
			ranges.AddRange(region.ranges);
		}

		public int Count => ranges.Count;

		public Range this[int index] => ranges[index];

		/// <summary>The indexes of the rows that the region touches, in ascending order.</summary>
		public int[] GetRowsIndex() =>
			ranges.SelectMany(r => Enumerable.Range(r.Start.Row, r.End.Row - r.Start.Row + 1)).Distinct().OrderBy(i => i).ToArray();

		public PositionCollection GetCellsPositions()
		{
			var list = new PositionCollection();
			list.AddRange(ranges.SelectMany(r => r.Positions()).Distinct());
			return list;
		}

		internal bool Contains(Position p) => ranges.Any(r => r.Contains(p));

		internal void Add(Range range) => ranges.Add(range);

		internal void Clear() => ranges.Clear();

		/// <summary>Takes the cells of cut out of the region, splitting ranges where needed.</summary>
		internal void Remove(Range cut)
		{
			var kept = new List<Range>();
			foreach (var r in ranges)
			{
				if (!r.Intersects(cut))
				{
					kept.Add(r);
					continue;
				}
				int top = Math.Max(r.Start.Row, cut.Start.Row), bottom = Math.Min(r.End.Row, cut.End.Row);
				if (r.Start.Row < cut.Start.Row) kept.Add(new Range(r.Start.Row, r.Start.Column, cut.Start.Row - 1, r.End.Column));
				if (r.End.Row > cut.End.Row) kept.Add(new Range(cut.End.Row + 1, r.Start.Column, r.End.Row, r.End.Column));
				if (r.Start.Column < cut.Start.Column) kept.Add(new Range(top, r.Start.Column, bottom, cut.Start.Column - 1));
				if (r.End.Column > cut.End.Column) kept.Add(new Range(top, cut.End.Column + 1, bottom, r.End.Column));
			}
			ranges.Clear();
			ranges.AddRange(kept);
		}

		/// <summary>Cuts every range down to a grid of the given size, dropping ranges left outside.</summary>
		internal void Clip(int rows, int columns)
		{
			var kept = ranges.Where(r => r.Start.Row < rows && r.Start.Column < columns)
				.Select(r => new Range(r.Start.Row, r.Start.Column, Math.Min(r.End.Row, rows - 1), Math.Min(r.End.Column, columns - 1))).ToList();
			ranges.Clear();
			ranges.AddRange(kept);
		}
	}

	/// <summary>The cell an event is about: its grid, position and cell. Controllers receive it as sender.</summary>
	public struct CellContext
	{
		internal CellContext(GridVirtual grid, Position position, ICell cell)
		{
			Grid = grid;
			Position = position;
			Cell = cell;
		}

		public GridVirtual Grid { get; }
		public Position Position { get; }
		public ICell Cell { get; }

		public object Value
		{
			get { return Cell?.Value; }
			set { Cell.Value = value; }
		}

		/// <summary>Opens the cell's editor; false when the cell cannot be edited.</summary>
		public bool StartEdit() => Grid.StartEdit(Position);

		public bool IsEditing() => Grid.IsEditing(Position);
	}

	[Flags]
	public enum ClipboardMode
	{
		Copy = 1,
		Cut = 2,
		Paste = 4,
		Delete = 8,
		All = Copy | Cut | Paste | Delete
	}

	public enum GridSelectionMode { Cell, Row }

	/// <summary>Kept as set; the grid stores cells the same way for both.</summary>
	public enum CellOptimizeMode { ForRows, ForColumns }

	[Flags]
	public enum AutoSizeMode
	{
		EnableAutoSize = 1,
		EnableStretch = 2,
		Default = EnableAutoSize | EnableStretch
	}

	public enum TrimmingMode { Char, None }

	/// <summary>What starts the editor of a cell.</summary>
	[Flags]
	public enum EditableMode
	{
		Focus = 1,
		AnyKey = 2,
		DoubleClick = 4,
		F2Key = 8,
		Default = AnyKey | DoubleClick | F2Key
	}
}
