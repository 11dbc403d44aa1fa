// Stand-in for DevExpress.XtraEditors.Controls.EditorButton: a button the designers add to an editor. The
// Windows Forms bases (ComboBox, NumericUpDown, DateTimePicker) draw their own drop-down and spin buttons, so
// it only keeps its kind.
namespace DevExpress.XtraEditors.Controls {
	public class EditorButton {
		public EditorButton() { }

		public EditorButton(ButtonPredefines kind) {
			Kind = kind;
		}

		public ButtonPredefines Kind { get; }
	}
}
