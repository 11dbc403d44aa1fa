using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

// Stand-in for DevExpress.XtraEditors.LabelControl: a Label that sizes itself to its text unless AutoSizeMode
// says otherwise, with the appearance (font, colours, alignment), border and style controller the designers set.
namespace DevExpress.XtraEditors {
	public class LabelControl : Label {
		LabelAutoSizeMode autoSizeMode;
		BorderStyles borderStyle;
		StyleController styleController;

		public LabelControl() {
			Appearance = new AppearanceObject(this, Align);
			AutoSize = true;
		}

		public AppearanceObject Appearance { get; }

		public LabelAutoSizeMode AutoSizeMode {
			get { return autoSizeMode; }
			set {
				autoSizeMode = value;
				AutoSize = value == LabelAutoSizeMode.Default;
			}
		}

		public new BorderStyles BorderStyle {
			get { return borderStyle; }
			set {
				borderStyle = value;
				base.BorderStyle = value.ToWinForms();
			}
		}

		public StyleController StyleController { get { return styleController; } set { styleController = value; value?.ApplyTo(this, Appearance); } }

		void Align(TextOptions options) {
			int column = options.HAlignment == HorzAlignment.Center ? 1 : options.HAlignment == HorzAlignment.Far ? 2 : 0;
			int row = options.VAlignment == VertAlignment.Center ? 1 : 0;
			TextAlign = (ContentAlignment)((1 << column) << (4 * row));
		}
	}
}
