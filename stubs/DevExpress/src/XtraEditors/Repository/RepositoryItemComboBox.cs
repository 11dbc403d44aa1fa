using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemComboBox (ComboBoxEdit.Properties): the items
// are the ComboBox's own; a text editor that is disabled or hidden makes it a drop-down list.
namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemComboBox : RepositoryItemButtonEdit {
		TextEditStyles textEditStyle;

		internal RepositoryItemComboBox(ComboBox owner) : base(owner) { }

		public ComboBox.ObjectCollection Items {
			get { return ((ComboBox)owner).Items; }
		}

		public TextEditStyles TextEditStyle {
			get { return textEditStyle; }
			set {
				textEditStyle = value;
				((ComboBox)owner).DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			}
		}

		public int DropDownRows {
			get { return ((ComboBox)owner).MaxDropDownItems; }
			set { ((ComboBox)owner).MaxDropDownItems = value; }
		}

		public DefaultBoolean AllowNullInput { get; set; }
		public HighlightStyle HighlightedItemStyle { get; set; }
		public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
	}
}
