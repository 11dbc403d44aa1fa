using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

// Stand-in for DevExpress.XtraEditors.CheckEdit: a CheckBox whose EditValue is Checked and whose
// Properties.Caption is the text shown beside the box.
namespace DevExpress.XtraEditors {
	public class CheckEdit : CheckBox {
		public CheckEdit() {
			Properties = new RepositoryItemCheckEdit(this);
		}

		public RepositoryItemCheckEdit Properties { get; }

		public object EditValue {
			get { return Checked; }
			set { Checked = Convert.ToBoolean(value); }
		}
	}
}
