using System;
using System.ComponentModel;
using System.Windows.Forms;

// Stand-in for DevExpress.Utils.ToolTipController: shows the editors' ToolTip texts (title on the first line)
// through a Windows Forms ToolTip. Editors without a controller use a shared default one.
namespace DevExpress.Utils {
	public class ToolTipController : Component {
		internal static readonly ToolTipController Default = new ToolTipController();
		readonly ToolTip tip = new ToolTip();

		public ToolTipController() { }

		public ToolTipController(IContainer container) {
			container.Add(this);
		}

		public int AutoPopDelay {
			get { return tip.AutoPopDelay; }
			set { tip.AutoPopDelay = value; }
		}

		internal void SetToolTip(Control control, string title, string text) {
			tip.SetToolTip(control, string.IsNullOrEmpty(title) ? text : title + Environment.NewLine + text);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) tip.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>The tooltip of one editor (text, title, icon, controller), handed to its controller on each change.</summary>
	internal sealed class ToolTipInfo {
		readonly Control owner;
		string text, title;
		ToolTipController controller;

		internal ToolTipInfo(Control owner) {
			this.owner = owner;
		}

		internal string Text {
			get { return text; }
			set {
				text = value;
				Show();
			}
		}

		internal string Title {
			get { return title; }
			set {
				title = value;
				Show();
			}
		}

		internal ToolTipIconType IconType { get; set; }

		internal ToolTipController Controller {
			get { return controller; }
			set {
				Active.SetToolTip(owner, null, null);
				controller = value;
				Show();
			}
		}

		ToolTipController Active {
			get { return controller ?? ToolTipController.Default; }
		}

		void Show() {
			Active.SetToolTip(owner, title, text);
		}
	}
}
