using System.Windows.Forms;

// Part of the DevExpress stand-in: maps the editors' BorderStyles onto the Windows Forms border of the base control.
namespace DevExpress.XtraEditors.Controls {
	internal static class BorderStylesExtensions {
		internal static BorderStyle ToWinForms(this BorderStyles style) {
			switch (style) {
				case BorderStyles.NoBorder: return BorderStyle.None;
				case BorderStyles.Style3D: return BorderStyle.Fixed3D;
				default: return BorderStyle.FixedSingle;
			}
		}
	}
}
