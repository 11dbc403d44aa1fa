// Stand-in for SourceGrid.Selection (outside library, not served here): the grid's selected
// ranges and its active (focused) cell.
using System.ComponentModel;
using System.Linq;

namespace SourceGrid.Selection
{
	public interface IGridSelection
	{
		/// <summary>The focused cell, Position.Empty when none.</summary>
		Position ActivePosition { get; }

		/// <summary>Lets the user add ranges with Ctrl+click.</summary>
		bool EnableMultiSelection { get; set; }

		/// <summary>Moves the focus to position (selecting it, and only it when resetSelection); false when it is outside the grid or the move is cancelled.</summary>
		bool Focus(Position position, bool resetSelection);

		RangeRegion GetSelectionRegion();

		void SelectRange(Range range, bool select);

		void SelectCell(Position position, bool select);
	}

	internal class GridSelection : IGridSelection
	{
		private readonly GridVirtual grid;
		private readonly RangeRegion region = new RangeRegion();

		internal GridSelection(GridVirtual grid)
		{
			this.grid = grid;
		}

		public Position ActivePosition { get; private set; } = Position.Empty;

		public bool EnableMultiSelection { get; set; } = true;

		/// <summary>The far corner of the selection from the active cell.</summary>
		internal Position End { get; private set; } = Position.Empty;

		public bool Focus(Position position, bool resetSelection)
		{
			if (!grid.Contains(position)) return false;
			bool moved = position != ActivePosition;
			if (moved)
			{
				if (!grid.EndEdit(false)) return false;
				var leaving = new CancelEventArgs();
				grid.Raise(ActivePosition, (c, ctx) => c.OnFocusLeaving(ctx, leaving));
				if (leaving.Cancel) return false;
				ActivePosition = position;
			}
			End = position;
			if (resetSelection) region.Clear();
			if (!region.Contains(position)) region.Add(RangeOf(position, position));
			if (!grid.ContainsFocus) grid.Focus();
			grid.ShowCell(position, true);
			grid.Invalidate();
			if (!moved) return true;
			grid.Raise(position, (c, ctx) => c.OnFocusEntered(ctx, System.EventArgs.Empty));
			var editor = grid[position.Row, position.Column]?.Editor;
			if (editor != null && (editor.EditableMode & EditableMode.Focus) != 0) grid.StartEdit(position);
			return true;
		}

		public RangeRegion GetSelectionRegion() => new RangeRegion(region);

		public void SelectRange(Range range, bool select)
		{
			// A range that is already selected is not counted again.
			if (select && !range.Positions().All(region.Contains)) region.Add(range);
			else if (!select) region.Remove(range);
			grid.Invalidate();
		}

		public void SelectCell(Position position, bool select) => SelectRange(new Range(position, position), select);

		internal bool IsSelected(Position position) => region.Contains(position);

		/// <summary>Selects from the active cell to position (Shift+click, Shift+arrow, mouse drag).</summary>
		internal void ExtendTo(Position position)
		{
			if (!grid.Contains(ActivePosition)) return;
			End = position;
			region.Clear();
			region.Add(RangeOf(ActivePosition, position));
			grid.ShowCell(position, true);
			grid.Invalidate();
		}

		/// <summary>The range from a to b; in row selection mode, whole rows.</summary>
		internal Range RangeOf(Position a, Position b)
		{
			if (grid.SelectionMode == GridSelectionMode.Row) return new Range(a.Row, 0, b.Row, grid.ColumnsCount - 1);
			return new Range(a, b);
		}

		/// <summary>Drops what lies outside the grid after rows or columns were removed.</summary>
		internal void Clip()
		{
			region.Clip(grid.RowsCount, grid.ColumnsCount);
			if (!grid.Contains(ActivePosition)) ActivePosition = End = Position.Empty;
		}
	}
}
