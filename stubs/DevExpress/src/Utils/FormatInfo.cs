// Stand-in for DevExpress.Utils.FormatInfo (an editor's DisplayFormat/EditFormat): the format is kept; the
// editors show the text as it is set and typed.
namespace DevExpress.Utils {
	public class FormatInfo {
		public string FormatString { get; set; }
		public FormatType FormatType { get; set; }
	}
}
