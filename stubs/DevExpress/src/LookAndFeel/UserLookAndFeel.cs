// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel (a control's skin settings): the settings are kept and the
// controls keep the Windows Forms look.
namespace DevExpress.LookAndFeel {
	public enum LookAndFeelStyle { Skin, Style3D }

	public class UserLookAndFeel {
		public string SkinName { get; set; }
		public LookAndFeelStyle Style { get; set; }
		public bool UseDefaultLookAndFeel { get; set; } = true;
		public bool UseWindowsXPTheme { get; set; }
	}
}
