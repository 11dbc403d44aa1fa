using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

// Stand-in for DevExpress.XtraEditors.GroupControl: a GroupBox whose caption is its Text unless ShowCaption is
// false, with the appearance and look-and-feel the designers set, initialised through ISupportInitialize.
namespace DevExpress.XtraEditors {
	public class GroupControl : GroupBox, ISupportInitialize {
		string caption = "";
		bool showCaption = true;

		public GroupControl() {
			Appearance = new AppearanceObject(this);
		}

		public AppearanceObject Appearance { get; }
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

		public bool ShowCaption {
			get { return showCaption; }
			set {
				showCaption = value;
				base.Text = value ? caption : "";
			}
		}

		public override string Text {
			get { return caption; }
			set {
				caption = value;
				base.Text = showCaption ? value : "";
			}
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}
}
