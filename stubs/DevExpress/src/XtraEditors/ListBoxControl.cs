using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

// Stand-in for DevExpress.XtraEditors.ListBoxControl: a ListBox (its SelectedIndexChanged is the public event the
// program looks up by name) with ItemCount, appearance and style controller, initialised through ISupportInitialize.
namespace DevExpress.XtraEditors {
	public class ListBoxControl : ListBox, ISupportInitialize {
		StyleController styleController;

		public ListBoxControl() {
			Appearance = new AppearanceObject(this);
		}

		public AppearanceObject Appearance { get; }
		public HighlightStyle HighlightedItemStyle { get; set; }

		public int ItemCount {
			get { return Items.Count; }
		}

		public StyleController StyleController { get { return styleController; } set { styleController = value; value?.ApplyTo(this, Appearance); } }

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}
}
