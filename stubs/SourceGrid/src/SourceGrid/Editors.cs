// Stand-in for SourceGrid.Cells.Editors and DevAge.Windows.Forms (outside library, not served
// here): the editors that show a cell's value in a Windows Forms control over the cell and turn
// the edited text back into a value of their type.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using DevAge.ComponentModel.Converter;
using DevAge.ComponentModel.Validator;
using WF = System.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
	/// <summary>An editor without a control (a cell that is only shown), and the base of the others.</summary>
	public class EditorBase : ValidatorTypeConverter
	{
		private WF.Control control;

		public EditorBase(Type type) : base(type)
		{
		}

		/// <summary>False makes the cells read-only.</summary>
		public bool EnableEdit { get; set; } = true;

		public EditableMode EditableMode { get; set; } = EditableMode.Default;

		/// <summary>Puts a typed character into the open editor, as the first character of the new text.</summary>
		public virtual void SendCharToEditor(char key)
		{
		}

		/// <summary>The control shown over the cell while it is edited; null when the editor has none.</summary>
		internal WF.Control EditControl => control ?? (control = CreateEditControl());

		internal virtual WF.Control CreateEditControl() => null;

		internal virtual void SetEditValue(object value) => EditControl.Text = ValueToDisplayString(value);

		internal virtual object GetEditValue() => EditControl.Text;

		internal virtual bool TryGetValue(out object value) => TryObjectToValue(GetEditValue(), out value);

		/// <summary>The editor the grid gives a cell of the type.</summary>
		internal static EditorBase Create(Type type)
		{
			if (type == typeof(DateTime)) return new DateTimePicker();
			if (type == typeof(bool)) return new EditorBase(type);
			if (type.IsPrimitive || type == typeof(decimal)) return new TextBoxNumeric(type);
			return new TextBox(type);
		}
	}

	public class TextBox : EditorBase
	{
		public TextBox(Type type) : base(type)
		{
		}

		internal override WF.Control CreateEditControl()
		{
			var box = new WF.TextBox { BorderStyle = WF.BorderStyle.None, AutoSize = false };
			box.KeyPress += (s, e) => e.Handled = !char.IsControl(e.KeyChar) && !IsValidChar(e.KeyChar);
			return box;
		}

		internal override void SetEditValue(object value)
		{
			base.SetEditValue(value);
			((WF.TextBox)EditControl).SelectAll();
		}

		public override void SendCharToEditor(char key)
		{
			var box = (WF.TextBox)EditControl;
			if (!IsValidChar(key)) return;
			box.Text = key.ToString();
			box.SelectionStart = box.TextLength;
		}

		internal virtual bool IsValidChar(char key) => true;
	}

	/// <summary>A text box that takes only the characters of a number of its type.</summary>
	public class TextBoxNumeric : TextBox
	{
		public TextBoxNumeric(Type type) : base(type)
		{
		}

		internal override bool IsValidChar(char key)
		{
			if (char.IsDigit(key) || key == '-' || key == '+') return true;
			bool real = ValueType == typeof(double) || ValueType == typeof(float) || ValueType == typeof(decimal);
			var number = CultureInfo.CurrentCulture.NumberFormat;
			return real && (key.ToString() == number.NumberDecimalSeparator || key == 'e' || key == 'E');
		}
	}

	/// <summary>A text box for a value typed as text in its TypeConverter's format (dates here).</summary>
	public class TextBoxUITypeEditor : TextBox
	{
		public TextBoxUITypeEditor(Type type) : base(type)
		{
		}
	}

	/// <summary>A drop-down list of standard values; exclusive takes no other value.</summary>
	public class ComboBox : EditorBase
	{
		private readonly ICollection standardValues;
		private readonly bool exclusive;

		public ComboBox(Type type, ICollection standardValues, bool exclusive) : base(type)
		{
			this.standardValues = standardValues;
			this.exclusive = exclusive;
			Control = new DevAge.Windows.Forms.DevAgeComboBox();
			foreach (var item in standardValues) Control.Items.Add(item);
		}

		public DevAge.Windows.Forms.DevAgeComboBox Control { get; }

		internal override WF.Control CreateEditControl() => Control;

		internal override void SetEditValue(object value)
		{
			int index = Control.Items.IndexOf(value);
			if (index >= 0 || Control.DropDownStyle == WF.ComboBoxStyle.DropDownList) Control.SelectedIndex = index;
			else Control.Text = ValueToDisplayString(value);
		}

		internal override object GetEditValue() => Control.SelectedItem ?? Control.Text;

		internal override bool TryGetValue(out object value) =>
			base.TryGetValue(out value) && (!exclusive || standardValues.Cast<object>().Contains(value));

		public override void SendCharToEditor(char key)
		{
			var item = standardValues.Cast<object>().FirstOrDefault(v => ValueToDisplayString(v).StartsWith(key.ToString()));
			if (item != null) Control.SelectedItem = item;
			else if (Control.DropDownStyle != WF.ComboBoxStyle.DropDownList) Control.Text = key.ToString();
		}
	}

	/// <summary>A date and time picker in the format of its DateTimeTypeConverter.</summary>
	public class DateTimePicker : EditorBase
	{
		public DateTimePicker() : base(typeof(DateTime))
		{
		}

		internal override WF.Control CreateEditControl() => new WF.DateTimePicker { Format = WF.DateTimePickerFormat.Custom };

		internal override void SetEditValue(object value)
		{
			var picker = (WF.DateTimePicker)EditControl;
			picker.CustomFormat = (TypeConverter as DateTimeTypeConverter)?.Format ?? "yyyy/MM/dd HH:mm:ss";
			object date;
			picker.Value = value is DateTime ? (DateTime)value : TryObjectToValue(value, out date) ? (DateTime)date : DateTime.Today;
		}

		internal override object GetEditValue() => ((WF.DateTimePicker)EditControl).Value;
	}
}

namespace DevAge.Windows.Forms
{
	/// <summary>The Windows Forms combo box behind the grid's ComboBox editor.</summary>
	public class DevAgeComboBox : System.Windows.Forms.ComboBox
	{
	}
}
