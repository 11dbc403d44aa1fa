using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

// Stand-in for DevExpress.XtraEditors.SpinEdit: a NumericUpDown whose EditValue is Value (EditValueChanged
// follows ValueChanged); Properties holds the bounds, see RepositoryItemSpinEdit.
namespace DevExpress.XtraEditors {
	public class SpinEdit : NumericUpDown {
		readonly ToolTipInfo tip;

		public SpinEdit() {
			Properties = new RepositoryItemSpinEdit(this);
			tip = new ToolTipInfo(this);
		}

		public RepositoryItemSpinEdit Properties { get; }

		public object EditValue { get { return Value; } set { Value = Convert.ToDecimal(value); } }

		public event EventHandler EditValueChanged;

		public string ToolTip { get { return tip.Text; } set { tip.Text = value; } }

		protected override void OnValueChanged(EventArgs e) {
			base.OnValueChanged(e);
			EditValueChanged?.Invoke(this, e);
		}

		// Mono's NumericUpDown leaves ChangingText set when the value's text is the text already shown, and then
		// takes the next typed text for its own (not the user's): the box showed it but the value kept the old one.
		protected override void UpdateEditText() {
			base.UpdateEditText();
			ChangingText = false;
		}
	}
}
