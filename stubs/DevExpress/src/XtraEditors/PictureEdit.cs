using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

// Stand-in for DevExpress.XtraEditors.PictureEdit: a PictureBox whose EditValue is its Image. Like the editor it
// stands for, it can take the focus.
namespace DevExpress.XtraEditors {
	public class PictureEdit : PictureBox {
		public PictureEdit() {
			Properties = new RepositoryItemPictureEdit(this);
			SetStyle(ControlStyles.Selectable, true);
		}

		public RepositoryItemPictureEdit Properties { get; }

		public object EditValue {
			get { return Image; }
			set { Image = value as Image; }
		}
	}
}
