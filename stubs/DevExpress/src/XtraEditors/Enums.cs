// Stand-in for the enumerations of DevExpress.XtraEditors, DevExpress.XtraEditors.Controls and
// DevExpress.XtraEditors.Mask that the program sets: only the values it writes.
namespace DevExpress.XtraEditors {
	public enum HighlightStyle { Default, Skinned }

	public enum LabelAutoSizeMode { Default, None, Vertical }
}

namespace DevExpress.XtraEditors.Controls {
	public enum BorderStyles { Default, NoBorder, Simple, Style3D, Office2003 }

	public enum ButtonPredefines { Default, Combo }

	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

	public enum PictureSizeMode { Clip, Squeeze }

	public enum EditValueChangedFiringMode { Default }
}

namespace DevExpress.XtraEditors.Mask {
	public enum MaskType { None, Numeric }
}
