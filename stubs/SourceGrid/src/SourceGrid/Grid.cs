// Stand-in for SourceGrid's Grid (outside library, not served here): a control that stores cells
// by (row, column), with the rows, columns, selection, controllers, sizing and clipboard the
// program uses. Drawing, mouse, keys and in-place editing are in GridView.cs.
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Selection;

namespace SourceGrid
{
	/// <summary>The grid the forms create; its work is done by GridVirtual, the name the controllers see it under.</summary>
	public class Grid : GridVirtual
	{
	}

	public partial class GridVirtual : UserControl
	{
		private readonly GridSelection selection;
		private int fixedRows, fixedColumns;

		public GridVirtual()
		{
			Rows = new RowsBase(this);
			Columns = new ColumnsBase(this);
			selection = new GridSelection(this);
			InitView();
		}

		/// <summary>The cell at (row, column); null when there is none, also outside the grid's rows and columns. Setting null removes the cell.</summary>
		public ICell this[int row, int column]
		{
			get { return Contains(new Position(row, column)) ? Rows[row].GetCell(column) : null; }
			set { Rows[row].SetCell(column, (Cell)value); Invalidate(); }
		}

		public RowsBase Rows { get; }

		public ColumnsBase Columns { get; }

		public int RowsCount => Rows.Count;

		public int ColumnsCount
		{
			get { return Columns.Count; }
			set { Columns.SetCount(value); }
		}

		/// <summary>The header rows at the top, which do not scroll.</summary>
		public int FixedRows
		{
			get { return fixedRows; }
			set { fixedRows = value; LayoutChanged(); }
		}

		/// <summary>The columns at the left, which do not scroll.</summary>
		public int FixedColumns
		{
			get { return fixedColumns; }
			set { fixedColumns = value; LayoutChanged(); }
		}

		public IGridSelection Selection => selection;

		/// <summary>The controllers that receive the events of every cell of the grid.</summary>
		public ControllerContainer Controller { get; } = new ControllerContainer();

		/// <summary>What Ctrl+C, Ctrl+X, Ctrl+V (Shift+Insert) and Delete do.</summary>
		public ClipboardMode ClipboardMode { get; set; }

		public GridSelectionMode SelectionMode { get; set; }

		/// <summary>Kept as set.</summary>
		public CellOptimizeMode OptimizeMode { get; set; }

		/// <summary>Kept as set; rows are sorted only by SortRangeRows.</summary>
		public bool EnableSort { get; set; }

		/// <summary>Kept as set; cells with RowSpan or ColumnSpan are always drawn over their neighbours.</summary>
		public bool AllowOverlappingCells { get; set; }

		/// <summary>Kept as set.</summary>
		public string ToolTipText { get; set; }

		/// <summary>The narrowest width AutoSizeCells gives a column.</summary>
		public int MinimumWidth { get; set; }

		public void Redim(int rows, int columns)
		{
			ColumnsCount = columns;
			if (rows < RowsCount) Rows.RemoveRange(rows, RowsCount - rows);
			else Rows.InsertRange(RowsCount, rows - RowsCount);
		}

		/// <summary>Sizes the columns to their widest text and the rows to their tallest (spanning cells aside).</summary>
		public void AutoSizeCells()
		{
			for (int c = 0; c < ColumnsCount; c++)
			{
				if ((Columns[c].AutoSizeMode & SourceGrid.AutoSizeMode.EnableAutoSize) == 0) continue;
				int width = Math.Max(MinimumWidth, Columns[c].MinimalWidth);
				for (int r = 0; r < RowsCount; r++)
				{
					var cell = Rows[r].GetCell(c);
					if (cell != null && cell.ColumnSpan == 1 && !cell.View.WordWrap)
						width = Math.Max(width, cell.View.Measure(cell.DisplayText, FontOf(cell), 0).Width);
				}
				Columns[c].Width = width;
			}
			for (int r = 0; r < RowsCount; r++)
			{
				int height = Font.Height + 4;
				for (int c = 0; c < ColumnsCount; c++)
				{
					var cell = Rows[r].GetCell(c);
					if (cell != null && cell.RowSpan == 1)
						height = Math.Max(height, cell.View.Measure(cell.DisplayText, FontOf(cell), Columns[c].Width).Height);
				}
				Rows[r].Height = height;
			}
		}

		/// <summary>Sorts the rows of range by the values of keyColumn (with comparer, or the default order); only the range's cells move.</summary>
		public void SortRangeRows(Range range, int keyColumn, bool ascending, IComparer comparer)
		{
			var order = comparer ?? Comparer.Default;
			int width = range.End.Column - range.Start.Column + 1;
			var rows = Enumerable.Range(range.Start.Row, range.End.Row - range.Start.Row + 1)
				.Select(r => Enumerable.Range(range.Start.Column, width).Select(c => Rows[r].GetCell(c)).ToArray()).ToList();
			var key = System.Collections.Generic.Comparer<Cell[]>.Create((a, b) =>
				order.Compare(a[keyColumn - range.Start.Column]?.Value, b[keyColumn - range.Start.Column]?.Value));
			var sorted = ascending ? rows.OrderBy(r => r, key).ToList() : rows.OrderByDescending(r => r, key).ToList();
			foreach (var p in range.Positions()) Rows[p.Row].SetCell(p.Column, null);
			foreach (var p in range.Positions())
				Rows[p.Row].SetCell(p.Column, sorted[p.Row - range.Start.Row][p.Column - range.Start.Column]);
			Invalidate();
		}

		/// <summary>Writes the clipboard's text (tab-separated columns, one line a row) into the editable cells from the region's top-left cell, converting it with each cell's editor.</summary>
		public void PerformPaste(RangeRegion region)
		{
			var text = Clipboard.GetText();
			if (string.IsNullOrEmpty(text)) return;
			var start = region.Count > 0 ? region[0].Start : selection.ActivePosition;
			if (SelectionMode == GridSelectionMode.Row && Contains(selection.ActivePosition))
				start = new Position(start.Row, selection.ActivePosition.Column);
			var lines = text.TrimEnd('\r', '\n').Split('\n');
			for (int i = 0; i < lines.Length && start.Row + i < RowsCount; i++)
			{
				var values = lines[i].TrimEnd('\r').Split('\t');
				for (int j = 0; j < values.Length && start.Column + j < ColumnsCount; j++)
				{
					var cell = Rows[start.Row + i].GetCell(start.Column + j);
					object value;
					if (cell?.Editor != null && cell.Editor.EnableEdit && cell.Editor.TryObjectToValue(values[j], out value))
						cell.Value = value;
				}
			}
		}

		/// <summary>Puts the text of the selected cells on the clipboard; cut also clears them.</summary>
		private void PerformCopy(bool cut)
		{
			var region = selection.GetSelectionRegion();
			if (region.Count == 0) return;
			var cells = region.GetCellsPositions();
			var text = new StringBuilder();
			foreach (var row in cells.GroupBy(p => p.Row).OrderBy(g => g.Key))
				text.Append(string.Join("\t", row.OrderBy(p => p.Column).Select(p => Rows[p.Row].GetCell(p.Column)?.DisplayText))).Append("\r\n");
			Clipboard.SetText(text.ToString());
			if (cut) ClearCells(region);
		}

		/// <summary>Sets the editable cells of region to the empty value of their editor's type.</summary>
		private void ClearCells(RangeRegion region)
		{
			foreach (var p in region.GetCellsPositions())
			{
				var cell = Rows[p.Row].GetCell(p.Column);
				var type = cell?.Editor?.ValueType;
				if (type != null && cell.Editor.EnableEdit) cell.Value = type.IsValueType ? Activator.CreateInstance(type) : "";
			}
		}

		internal bool Contains(Position p) => p.Row >= 0 && p.Row < RowsCount && p.Column >= 0 && p.Column < ColumnsCount;

		/// <summary>Rows or columns were added or removed.</summary>
		internal void StructureChanged()
		{
			EndEdit(true);
			selection.Clip();
			LayoutChanged();
		}

		internal void CellValueChanged(Cell cell)
		{
			Raise(cell.Position, cell, (c, ctx) => c.OnValueChanged(ctx, EventArgs.Empty));
			Invalidate();
		}

		/// <summary>Calls action on the cell's own controllers, then on the grid's, with the cell's context.</summary>
		internal void Raise(Position p, Cell cell, Action<IController, CellContext> action)
		{
			if (cell == null) return;
			var context = new CellContext(this, p, cell);
			foreach (var controller in cell.Controller.Items.Concat(Controller.Items).ToArray()) action(controller, context);
		}

		internal void Raise(Position p, Action<IController, CellContext> action)
		{
			if (Contains(p)) Raise(p, Rows[p.Row].GetCell(p.Column), action);
		}
	}
}
