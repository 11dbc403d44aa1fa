// Stand-in for DevExpress.Skins.SkinManager and DevExpress.UserSkins.BonusSkins, called at the start of
// Program.Main: there are no skins here, so enabling and registering them does nothing.
namespace DevExpress.Skins {
	public static class SkinManager {
		public static void EnableFormSkins() { }

		public static void EnableMdiFormSkins() { }
	}
}

namespace DevExpress.UserSkins {
	public static class BonusSkins {
		public static void Register() { }
	}
}
