using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

// Stand-in for DevExpress.XtraEditors.SimpleButton: a Button with the appearance, tooltip and look-and-feel
// settings the designers set.
namespace DevExpress.XtraEditors {
	public class SimpleButton : Button {
		readonly ToolTipInfo tip;

		public SimpleButton() {
			Appearance = new AppearanceObject(this);
			tip = new ToolTipInfo(this);
		}

		public AppearanceObject Appearance { get; }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

		public string ToolTip { get { return tip.Text; } set { tip.Text = value; } }
		public string ToolTipTitle { get { return tip.Title; } set { tip.Title = value; } }
		public ToolTipIconType ToolTipIconType { get { return tip.IconType; } set { tip.IconType = value; } }
	}
}
