using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

// Stand-in for DevExpress.XtraEditors.PanelControl: a Panel with a border unless BorderStyle says NoBorder,
// initialised through ISupportInitialize.
namespace DevExpress.XtraEditors {
	public class PanelControl : Panel, ISupportInitialize {
		BorderStyles borderStyle;

		public PanelControl() {
			BorderStyle = BorderStyles.Default;
		}

		public new BorderStyles BorderStyle {
			get { return borderStyle; }
			set {
				borderStyle = value;
				base.BorderStyle = value.ToWinForms();
			}
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}
}
