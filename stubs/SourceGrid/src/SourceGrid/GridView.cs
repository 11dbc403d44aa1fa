// Stand-in for SourceGrid's grid control (outside library, not served here): plain drawing of
// the cells with fixed header rows and columns and scroll bars, selection by mouse and keys, the
// cell controllers' events, and in-place editing through the cells' editors.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SourceGrid.Cells;

namespace SourceGrid
{
	public partial class GridVirtual
	{
		private static readonly Brush SelectedBrush = new SolidBrush(Color.FromArgb(70, SystemColors.Highlight));
		private readonly VScrollBar vScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false, SmallChange = 20 };
		private readonly HScrollBar hScroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false, SmallChange = 20 };
		private int[] rowTops = { 0 }, columnLefts = { 0 };
		private bool layoutDirty = true;
		private Position mouseDown = Position.Empty;
		private bool dragging;
		private Position editPosition = Position.Empty;
		private Cell editCell;
		private Control editControl;

		private void InitView()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			vScroll.ValueChanged += (s, e) => Scrolled();
			hScroll.ValueChanged += (s, e) => Scrolled();
			Controls.Add(vScroll);
			Controls.Add(hScroll);
		}

		internal int ViewWidth => ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0);

		private int ViewHeight => ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0);

		private int FixedWidth => ColumnLeft(Math.Min(FixedColumns, ColumnsCount));

		private int FixedHeight => RowTop(Math.Min(FixedRows, RowsCount));

		/// <summary>Top edge of the row from the top of the first row, scrolling aside.</summary>
		private int RowTop(int row)
		{
			EnsureLayout();
			return rowTops[row];
		}

		private int ColumnLeft(int column)
		{
			EnsureLayout();
			return columnLefts[column];
		}

		internal void LayoutChanged()
		{
			layoutDirty = true;
			UpdateScrollBars();
			Invalidate();
		}

		private void EnsureLayout()
		{
			if (!layoutDirty) return;
			layoutDirty = false;
			rowTops = new int[RowsCount + 1];
			for (int r = 0; r < RowsCount; r++) rowTops[r + 1] = rowTops[r] + (Rows[r].Visible ? Rows[r].Height : 0);
			columnLefts = new int[ColumnsCount + 1];
			for (int c = 0; c < ColumnsCount; c++) columnLefts[c + 1] = columnLefts[c] + (Columns[c].Visible ? Columns[c].Width : 0);
		}

		private void UpdateScrollBars()
		{
			int height = RowTop(RowsCount), width = ColumnLeft(ColumnsCount);
			bool needV = height > ClientSize.Height;
			bool needH = width > ClientSize.Width - (needV ? vScroll.Width : 0);
			needV = height > ClientSize.Height - (needH ? hScroll.Height : 0);
			vScroll.Visible = needV;
			hScroll.Visible = needH;
			SetRange(vScroll, height - FixedHeight, ViewHeight - FixedHeight);
			SetRange(hScroll, width - FixedWidth, ViewWidth - FixedWidth);
		}

		private static void SetRange(ScrollBar bar, int content, int view)
		{
			if (!bar.Visible) bar.Value = 0;
			bar.Maximum = Math.Max(0, content - 1);
			bar.LargeChange = Math.Max(1, view);
			bar.Value = Math.Max(0, Math.Min(bar.Value, content - bar.LargeChange));
		}

		private void Scrolled()
		{
			if (!EndEdit(false)) EndEdit(true);
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBars();
		}

		/// <summary>The cell's rectangle on screen, over the rows and columns it spans.</summary>
		private Rectangle CellRectangle(Position p, Cell cell)
		{
			int lastRow = Math.Min(p.Row + (cell?.RowSpan ?? 1), RowsCount), lastColumn = Math.Min(p.Column + (cell?.ColumnSpan ?? 1), ColumnsCount);
			int x = ColumnLeft(p.Column) - (p.Column < FixedColumns ? 0 : hScroll.Value);
			int y = RowTop(p.Row) - (p.Row < FixedRows ? 0 : vScroll.Value);
			return new Rectangle(x, y, ColumnLeft(lastColumn) - ColumnLeft(p.Column), RowTop(lastRow) - RowTop(p.Row));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int fixedRows = Math.Min(FixedRows, RowsCount), fixedColumns = Math.Min(FixedColumns, ColumnsCount);
			int fw = FixedWidth, fh = FixedHeight;
			PaintCells(e.Graphics, fixedRows, RowsCount, fixedColumns, ColumnsCount, Rectangle.FromLTRB(fw, fh, ViewWidth, ViewHeight));
			PaintCells(e.Graphics, 0, fixedRows, fixedColumns, ColumnsCount, Rectangle.FromLTRB(fw, 0, ViewWidth, fh));
			PaintCells(e.Graphics, fixedRows, RowsCount, 0, fixedColumns, Rectangle.FromLTRB(0, fh, fw, ViewHeight));
			PaintCells(e.Graphics, 0, fixedRows, 0, fixedColumns, new Rectangle(0, 0, fw, fh));
		}

		private void PaintCells(Graphics g, int row0, int row1, int column0, int column1, Rectangle area)
		{
			if (area.Width <= 0 || area.Height <= 0) return;
			g.SetClip(area);
			for (int r = row0; r < row1; r++)
			{
				if (!Rows[r].Visible) continue;
				for (int c = column0; c < column1; c++)
				{
					var cell = Rows[r].GetCell(c);
					if (cell == null || !Columns[c].Visible) continue;
					var p = new Position(r, c);
					var bounds = CellRectangle(p, cell);
					if (!bounds.IntersectsWith(area)) continue;
					cell.View.Draw(g, bounds, cell, FontOf(cell));
					if (!Selectable(p, cell)) continue;
					if (selection.IsSelected(p)) g.FillRectangle(SelectedBrush, bounds);
					if (p == selection.ActivePosition && Focused) ControlPaint.DrawFocusRectangle(g, bounds);
					else if (p == selection.ActivePosition) g.DrawRectangle(SystemPens.Highlight, bounds.X, bounds.Y, bounds.Width - 2, bounds.Height - 2);
				}
			}
			g.ResetClip();
		}

		private Font FontOf(Cell cell) => cell.View.Font ?? Font;

		/// <summary>Header cells and fixed rows and columns take no focus.</summary>
		private bool Selectable(Position p, Cell cell) => p.Row >= FixedRows && p.Column >= FixedColumns && !(cell is Header);

		/// <summary>The position under a point, or of the spanning cell that covers it; Empty outside the cells.</summary>
		private Position HitTest(Point point)
		{
			if (point.X >= ViewWidth || point.Y >= ViewHeight) return Position.Empty;
			int row = Find(point.Y, FixedHeight, FixedRows, RowsCount, vScroll.Value, RowTop);
			int column = Find(point.X, FixedWidth, FixedColumns, ColumnsCount, hScroll.Value, ColumnLeft);
			if (row < 0 || column < 0) return Position.Empty;
			// Only a spanning cell that starts within the nine rows and nine columns before the
			// hit is found here, unlike the library's grid, which finds the covering cell however
			// far back it starts. For example, a cell at row 5 with RowSpan 20 covers row 20, but
			// a hit there searches only rows 20 down to 11, misses it and gives (20, column).
			for (int r = row; r >= 0 && r > row - 10; r--)
				for (int c = column; c >= 0 && c > column - 10; c--)
				{
					var cell = Rows[r].GetCell(c);
					if (cell != null && r + cell.RowSpan > row && c + cell.ColumnSpan > column) return new Position(r, c);
				}
			return new Position(row, column);
		}

		private static int Find(int at, int fixedSize, int fixedCount, int count, int scroll, Func<int, int> start)
		{
			int from = at < fixedSize ? 0 : fixedCount, to = at < fixedSize ? Math.Min(fixedCount, count) : count;
			if (at >= fixedSize) at += scroll;
			for (int i = from; i < to; i++)
				if (at >= start(i) && at < start(i + 1)) return i;
			return -1;
		}

		/// <summary>Scrolls so that the cell is in view.</summary>
		public void ShowCell(Position position, bool ignorePartial)
		{
			if (!Contains(position)) return;
			if (position.Row >= FixedRows)
				vScroll.Value = ScrollTo(vScroll, RowTop(position.Row) - FixedHeight, RowTop(position.Row + 1) - FixedHeight, ViewHeight - FixedHeight);
			if (position.Column >= FixedColumns)
				hScroll.Value = ScrollTo(hScroll, ColumnLeft(position.Column) - FixedWidth, ColumnLeft(position.Column + 1) - FixedWidth, ViewWidth - FixedWidth);
		}

		private static int ScrollTo(ScrollBar bar, int start, int end, int view)
		{
			if (!bar.Visible) return 0;
			int value = start < bar.Value ? start : end > bar.Value + view ? end - view : bar.Value;
			return Math.Max(0, Math.Min(value, bar.Maximum - bar.LargeChange + 1));
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (vScroll.Visible)
				vScroll.Value = Math.Max(0, Math.Min(vScroll.Value - e.Delta / 120 * 3 * vScroll.SmallChange, vScroll.Maximum - vScroll.LargeChange + 1));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!ContainsFocus) Focus();
			mouseDown = HitTest(e.Location);
			if (mouseDown == Position.Empty || !EndEdit(false)) return;
			Raise(mouseDown, (c, ctx) => c.OnMouseDown(ctx, e));
			var cell = Rows[mouseDown.Row].GetCell(mouseDown.Column);
			if (e.Button != MouseButtons.Left || !Selectable(mouseDown, cell)) return;
			if ((ModifierKeys & Keys.Shift) != 0 && Contains(selection.ActivePosition)) selection.ExtendTo(mouseDown);
			else selection.Focus(mouseDown, (ModifierKeys & Keys.Control) == 0 || !selection.EnableMultiSelection);
			dragging = true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var p = HitTest(e.Location);
			if (dragging && e.Button == MouseButtons.Left && p != Position.Empty && Selectable(p, Rows[p.Row].GetCell(p.Column)))
				selection.ExtendTo(p);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragging = false;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Raise(mouseDown, (c, ctx) => c.OnClick(ctx, e));
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			Raise(mouseDown, (c, ctx) => c.OnDoubleClick(ctx, e));
			if (StartsEdit(mouseDown, EditableMode.DoubleClick)) StartEdit(mouseDown);
		}

		private bool StartsEdit(Position p, EditableMode mode)
		{
			var editor = Contains(p) ? Rows[p.Row].GetCell(p.Column)?.Editor : null;
			return editor != null && (editor.EditableMode & mode) != 0;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			var active = selection.ActivePosition;
			Raise(active, (c, ctx) => c.OnKeyDown(ctx, e));
			if (e.Handled) return;
			e.Handled = true;
			switch (e.KeyCode)
			{
				case Keys.Up: Move(-1, 0, e.Shift); break;
				case Keys.Down: Move(1, 0, e.Shift); break;
				case Keys.Left: Move(0, -1, e.Shift); break;
				case Keys.Right: Move(0, 1, e.Shift); break;
				case Keys.F2:
					if (StartsEdit(active, EditableMode.F2Key)) StartEdit(active);
					break;
				case Keys.C when e.Control && (ClipboardMode & ClipboardMode.Copy) != 0: PerformCopy(false); break;
				case Keys.X when e.Control && (ClipboardMode & ClipboardMode.Cut) != 0: PerformCopy(true); break;
				case Keys.V when e.Control && (ClipboardMode & ClipboardMode.Paste) != 0:
				case Keys.Insert when e.Shift && (ClipboardMode & ClipboardMode.Paste) != 0:
					PerformPaste(selection.GetSelectionRegion());
					break;
				case Keys.Delete when (ClipboardMode & ClipboardMode.Delete) != 0: ClearCells(selection.GetSelectionRegion()); break;
				default: e.Handled = false; break;
			}
		}

		/// <summary>Moves the focus by a step to the next visible cell that takes focus; with Shift, extends the selection.</summary>
		private void Move(int rowStep, int columnStep, bool extend)
		{
			var p = extend ? selection.End : selection.ActivePosition;
			if (!Contains(p)) return;
			do
			{
				p = new Position(p.Row + rowStep, p.Column + columnStep);
				if (!Contains(p)) return;
			} while (!Rows[p.Row].Visible || !Columns[p.Column].Visible || !Selectable(p, Rows[p.Row].GetCell(p.Column)));
			if (extend) selection.ExtendTo(p);
			else selection.Focus(p, true);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			var active = selection.ActivePosition;
			Raise(active, (c, ctx) => c.OnKeyPress(ctx, e));
			if (e.Handled || char.IsControl(e.KeyChar) || !StartsEdit(active, EditableMode.AnyKey) || !StartEdit(active)) return;
			e.Handled = true;
			editCell.Editor.SendCharToEditor(e.KeyChar);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			Raise(selection.ActivePosition, (c, ctx) => c.OnKeyUp(ctx, e));
		}

		internal bool IsEditing(Position p) => editCell != null && editPosition == p;

		/// <summary>Opens the cell's editor control over the cell; false when the cell has no enabled editor with a control.</summary>
		internal bool StartEdit(Position p)
		{
			if (IsEditing(p)) return true;
			var cell = Contains(p) ? Rows[p.Row].GetCell(p.Column) : null;
			var editor = cell?.Editor;
			if (editor == null || !editor.EnableEdit || editor.EditControl == null || !EndEdit(false)) return false;
			if (selection.ActivePosition != p && !selection.Focus(p, true)) return false;
			if (IsEditing(p)) return true;
			ShowCell(p, true);
			editPosition = p;
			editCell = cell;
			editControl = editor.EditControl;
			editControl.Font = FontOf(cell);
			editControl.Bounds = Rectangle.Intersect(CellRectangle(p, cell), new Rectangle(0, 0, ViewWidth, ViewHeight));
			Controls.Add(editControl);
			editControl.BringToFront();
			editor.SetEditValue(cell.Value);
			editControl.Visible = true;
			editControl.Focus();
			editControl.Leave += EditControlLeave;
			return true;
		}

		private void EditControlLeave(object sender, EventArgs e)
		{
			if (!EndEdit(false)) EndEdit(true);
		}

		/// <summary>Closes the editor; unless cancelled, stores its converted value in the cell and raises OnEditEnded. False when the edited text is not a valid value.</summary>
		internal bool EndEdit(bool cancel)
		{
			if (editCell == null) return true;
			object value = null;
			if (!cancel && !editCell.Editor.TryGetValue(out value)) return false;
			var cell = editCell;
			var p = editPosition;
			bool hadFocus = editControl.ContainsFocus;
			editControl.Leave -= EditControlLeave;
			editCell = null;
			editPosition = Position.Empty;
			Controls.Remove(editControl);
			if (hadFocus) Focus();
			if (!cancel)
			{
				cell.Value = value;
				Raise(p, cell, (c, ctx) => c.OnEditEnded(ctx, EventArgs.Empty));
			}
			Invalidate();
			return true;
		}

		/// <summary>While a cell is edited: Enter stores a valid value (an invalid one keeps the editor open), Escape drops it, Tab stores it and leaves the grid.</summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (editCell != null)
			{
				switch (keyData)
				{
					case Keys.Enter:
						EndEdit(false);
						return true;
					case Keys.Escape:
						EndEdit(true);
						return true;
					case Keys.Tab:
						if (!EndEdit(false)) EndEdit(true);
						break;
				}
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
