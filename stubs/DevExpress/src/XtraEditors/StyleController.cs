using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

// Stand-in for DevExpress.XtraEditors.StyleController: shared appearance for the editors that name it. Its font
// goes to an editor whose own appearance sets none; the other settings are kept.
namespace DevExpress.XtraEditors {
	public class StyleController : Component, ISupportInitialize {
		public StyleController() { }

		public StyleController(IContainer container) {
			container.Add(this);
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public BorderStyles ButtonsStyle { get; set; }

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		internal void ApplyTo(Control control, AppearanceObject own) {
			if (Appearance.Font != null && own.Font == null) control.Font = Appearance.Font;
		}
	}
}
