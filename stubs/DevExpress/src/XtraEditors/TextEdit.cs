using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

// Stand-in for DevExpress.XtraEditors.TextEdit: a TextBox whose EditValue is its Text (EditValueChanged follows
// TextChanged). Properties carries the appearance (font, colours, horizontal alignment), ReadOnly, MaxLength and
// the mask; a Numeric mask lets only the characters of a number be typed.
namespace DevExpress.XtraEditors {
	public class TextEdit : TextBox {
		readonly ToolTipInfo tip;
		StyleController styleController;

		public TextEdit() {
			Properties = new RepositoryItemTextEdit(this, Align);
			tip = new ToolTipInfo(this);
		}

		public RepositoryItemTextEdit Properties { get; }

		public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }

		public event EventHandler EditValueChanged;

		public string ToolTip { get { return tip.Text; } set { tip.Text = value; } }
		public ToolTipController ToolTipController { get { return tip.Controller; } set { tip.Controller = value; } }
		public StyleController StyleController { get { return styleController; } set { styleController = value; value?.ApplyTo(this, Properties.Appearance); } }

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			EditValueChanged?.Invoke(this, e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e) {
			char c = e.KeyChar;
			if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(c) && !char.IsDigit(c) && c != '-' && c != '.') e.Handled = true;
			base.OnKeyPress(e);
		}

		void Align(TextOptions options) {
			TextAlign = options.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : options.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
		}
	}
}
