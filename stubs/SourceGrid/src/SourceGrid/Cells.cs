// Stand-in for SourceGrid.Cells (outside library, not served here): the cells a grid stores,
// each with its value, view (look), editor and controllers.
using System;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;

namespace SourceGrid.Cells
{
	public interface ICell
	{
		object Value { get; set; }
		Views.Cell View { get; set; }
		EditorBase Editor { get; set; }
		object Tag { get; set; }
		RowInfo Row { get; }
		ColumnInfo Column { get; }
		GridVirtual Grid { get; }
		int RowSpan { get; set; }
		int ColumnSpan { get; set; }
		ControllerContainer Controller { get; }
		void AddController(IController controller);
	}

	public class Cell : ICell
	{
		private object value;
		private Views.Cell view = new Views.Cell();
		private EditorBase editor;
		private int rowSpan = 1, columnSpan = 1;

		public Cell(object value)
		{
			this.value = value;
		}

		/// <summary>A cell edited with the standard editor of type.</summary>
		public Cell(object value, Type type) : this(value, EditorBase.Create(type))
		{
		}

		public Cell(object value, EditorBase editor)
		{
			this.value = value;
			this.editor = editor;
		}

		/// <summary>The stored value; a change made while the cell is in a grid raises the controllers' OnValueChanged.</summary>
		public object Value
		{
			get { return value; }
			set
			{
				if (Equals(this.value, value)) return;
				this.value = value;
				Grid?.CellValueChanged(this);
			}
		}

		public Views.Cell View
		{
			get { return view; }
			set { view = value; Grid?.Invalidate(); }
		}

		public EditorBase Editor
		{
			get { return editor; }
			set { editor = value; Grid?.Invalidate(); }
		}

		public object Tag { get; set; }

		public RowInfo Row { get; private set; }

		public ColumnInfo Column { get; private set; }

		public GridVirtual Grid => Row?.Grid;

		public int RowSpan
		{
			get { return rowSpan; }
			set { rowSpan = value; Grid?.Invalidate(); }
		}

		public int ColumnSpan
		{
			get { return columnSpan; }
			set { columnSpan = value; Grid?.Invalidate(); }
		}

		public ControllerContainer Controller { get; } = new ControllerContainer();

		public void AddController(IController controller) => Controller.AddController(controller);

		internal Position Position => new Position(Grid.Rows.IndexOf(Row), Grid.Columns.IndexOf(Column));

		internal virtual string DisplayText => editor != null ? editor.ValueToDisplayString(value) : Convert.ToString(value);

		internal void Attach(RowInfo row, ColumnInfo column)
		{
			Row = row;
			Column = column;
		}

		internal void Detach() => Attach(null, null);
	}

	/// <summary>A header cell: not editable nor selectable, drawn as a header.</summary>
	public class Header : Cell
	{
		public Header(object value) : base(value)
		{
			View = new Views.ColumnHeader();
		}

		/// <summary>Kept as set; columns are sized by code, not by dragging.</summary>
		public bool ResizeEnabled { get; set; } = true;
	}

	public class ColumnHeader : Header
	{
		public ColumnHeader(object value) : base(value)
		{
		}

		/// <summary>Kept as set; the grid does not sort on a header click.</summary>
		public bool AutomaticSortEnabled { get; set; } = true;
	}

	/// <summary>A cell drawn as a push button; a Controllers.Button added to it runs on click.</summary>
	public class Button : Cell
	{
		public Button(object value) : base(value)
		{
			View = new Views.ButtonView();
		}
	}

	/// <summary>A check box cell; its value is the checked state, toggled by a click unless its editor forbids editing.</summary>
	public class CheckBox : Cell
	{
		private readonly string caption;

		public CheckBox(string caption, bool? checkValue) : base(checkValue, new EditorBase(typeof(bool)))
		{
			this.caption = caption;
			View = new Views.CheckBox();
			AddController(Controllers.CheckBox.Default);
		}

		public bool? Checked
		{
			get { return Value as bool?; }
			set { Value = value; }
		}

		internal override string DisplayText => caption;
	}
}
