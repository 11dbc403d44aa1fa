// Stand-in for DevExpress.XtraEditors.Mask.MaskProperties (an editor's input mask). A Numeric mask lets a
// TextEdit take only the characters of a number; the format string itself is kept, and the program checks the
// values it reads (Leave/Validating handlers).
namespace DevExpress.XtraEditors.Mask {
	public class MaskProperties {
		public string EditMask { get; set; }
		public MaskType MaskType { get; set; }
		public bool UseMaskAsDisplayFormat { get; set; }
		public bool BeepOnError { get; set; }
	}
}
