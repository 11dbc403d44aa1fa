using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

// Stand-in for DevExpress.XtraEditors.ComboBoxEdit: a ComboBox whose Properties hold its items, drop-down rows,
// text editor style and appearance.
namespace DevExpress.XtraEditors {
	public class ComboBoxEdit : ComboBox {
		public ComboBoxEdit() {
			Properties = new RepositoryItemComboBox(this);
		}

		public RepositoryItemComboBox Properties { get; }
	}
}
