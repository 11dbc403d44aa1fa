// Stand-in for SourceGrid (outside library, not served here): the rows and columns of a grid.
// Each row holds its cells, so inserting or removing rows shifts the cells below.
using System.Collections.Generic;
using System.Linq;
using SourceGrid.Cells;

namespace SourceGrid
{
	public class RowInfo
	{
		private readonly List<Cell> cells = new List<Cell>();
		private int height = 20;
		private bool visible = true;

		internal RowInfo(GridVirtual grid)
		{
			Grid = grid;
		}

		internal GridVirtual Grid { get; }

		public int Height
		{
			get { return height; }
			set { if (height != value) { height = value; Grid.LayoutChanged(); } }
		}

		internal bool Visible
		{
			get { return visible; }
			set { visible = value; Grid.LayoutChanged(); }
		}

		internal Cell GetCell(int column) => column < cells.Count ? cells[column] : null;

		/// <summary>Puts cell at column (null removes the cell there) and binds it to this row.</summary>
		internal void SetCell(int column, Cell cell)
		{
			var info = Grid.Columns[column];
			var old = GetCell(column);
			if (old != null) old.Detach();
			while (cells.Count <= column) cells.Add(null);
			cells[column] = cell;
			if (cell != null) cell.Attach(this, info);
		}

		/// <summary>Drops the cells from column on (the grid lost those columns).</summary>
		internal void Truncate(int column)
		{
			for (int c = column; c < cells.Count; c++) cells[c]?.Detach();
			if (column < cells.Count) cells.RemoveRange(column, cells.Count - column);
		}
	}

	public class ColumnInfo
	{
		private readonly GridVirtual grid;
		private int width = 60;
		private bool visible = true;

		internal ColumnInfo(GridVirtual grid)
		{
			this.grid = grid;
		}

		public int Width
		{
			get { return width; }
			set { if (width != value) { width = value; grid.LayoutChanged(); } }
		}

		/// <summary>The narrowest width AutoSizeCells gives the column.</summary>
		public int MinimalWidth { get; set; }

		public bool Visible
		{
			get { return visible; }
			set { visible = value; grid.LayoutChanged(); }
		}

		public AutoSizeMode AutoSizeMode { get; set; } = AutoSizeMode.Default;
	}

	public class RowsBase
	{
		private readonly GridVirtual grid;
		private readonly List<RowInfo> rows = new List<RowInfo>();

		internal RowsBase(GridVirtual grid)
		{
			this.grid = grid;
		}

		public RowInfo this[int index] => rows[index];

		public int Count => rows.Count;

		internal int IndexOf(RowInfo row) => rows.IndexOf(row);

		/// <summary>Inserts count empty rows at index; the rows from index on move down.</summary>
		public void InsertRange(int index, int count)
		{
			rows.InsertRange(index, Enumerable.Range(0, count).Select(i => new RowInfo(grid)));
			grid.StructureChanged();
		}

		/// <summary>Removes count rows from index with their cells; the rows below move up.</summary>
		public void RemoveRange(int index, int count)
		{
			for (int r = index; r < index + count; r++) rows[r].Truncate(0);
			rows.RemoveRange(index, count);
			grid.StructureChanged();
		}

		public void Clear() => RemoveRange(0, Count);

		public void HideRow(int index) => rows[index].Visible = false;

		public void ShowRow(int index) => rows[index].Visible = true;

		/// <summary>Bottom edge of the row, in pixels from the top of the grid's first row.</summary>
		public int GetAbsoluteBottom(int index) => rows.Take(index + 1).Where(r => r.Visible).Sum(r => r.Height);
	}

	public class ColumnsBase
	{
		private readonly GridVirtual grid;
		private readonly List<ColumnInfo> columns = new List<ColumnInfo>();

		internal ColumnsBase(GridVirtual grid)
		{
			this.grid = grid;
		}

		public ColumnInfo this[int index] => columns[index];

		public int Count => columns.Count;

		internal int IndexOf(ColumnInfo column) => columns.IndexOf(column);

		internal void SetCount(int count)
		{
			if (count == columns.Count) return;
			if (count < columns.Count)
			{
				for (int r = 0; r < grid.Rows.Count; r++) grid.Rows[r].Truncate(count);
				columns.RemoveRange(count, columns.Count - count);
			}
			while (columns.Count < count) columns.Add(new ColumnInfo(grid));
			grid.StructureChanged();
		}

		public void SetWidth(int index, int width) => columns[index].Width = width;

		/// <summary>Left edge of the column, in pixels from the left of the grid's first column.</summary>
		public int GetAbsoluteLeft(int index) => columns.Take(index).Where(c => c.Visible).Sum(c => c.Width);

		/// <summary>Widens the stretchable columns evenly so that they fill the grid's visible width.</summary>
		public void StretchToFit()
		{
			var stretch = columns.Where(c => c.Visible && (c.AutoSizeMode & AutoSizeMode.EnableStretch) != 0).ToList();
			int spare = grid.ViewWidth - GetAbsoluteLeft(Count);
			if (stretch.Count == 0 || spare <= 0) return;
			foreach (var c in stretch) c.Width += spare / stretch.Count;
		}
	}
}
