// Stand-in for the enumerations of DevExpress.Utils that the program sets (alignment, word wrap, format type,
// tooltip icon, three-state boolean): only the values it writes.
namespace DevExpress.Utils {
	public enum HorzAlignment { Default, Near, Center, Far }

	public enum VertAlignment { Default, Center }

	public enum WordWrap { Default, Wrap, NoWrap }

	public enum FormatType { None, Numeric }

	public enum ToolTipIconType { None, Hand, Information, Question }

	public enum DefaultBoolean { Default, True, False }
}
