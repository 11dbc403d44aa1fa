using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit, RepositoryItemRadioGroup and
// RepositoryItemPictureEdit (the Properties of CheckEdit, RadioGroup and PictureEdit): the check box caption,
// the radio group's items and border, the picture's size mode and border.
namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemCheckEdit : RepositoryItem {
		internal RepositoryItemCheckEdit(CheckBox owner) : base(owner) { }

		public string Caption {
			get { return owner.Text; }
			set { owner.Text = value; }
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem {
		BorderStyles borderStyle;

		internal RepositoryItemRadioGroup(RadioGroup owner) : base(owner) {
			Items = new RadioGroupItemCollection(owner.SyncButtons);
			BorderStyle = BorderStyles.Default;
		}

		public RadioGroupItemCollection Items { get; }
		public bool EnableFocusRect { get; set; }
		public HorzAlignment GlyphAlignment { get; set; }

		public BorderStyles BorderStyle {
			get { return borderStyle; }
			set {
				borderStyle = value;
				((Panel)owner).BorderStyle = value.ToWinForms();
			}
		}
	}

	public class RepositoryItemPictureEdit : RepositoryItem {
		PictureSizeMode sizeMode;
		BorderStyles borderStyle;

		internal RepositoryItemPictureEdit(PictureBox owner) : base(owner) {
			BorderStyle = BorderStyles.Default;
		}

		public bool ShowMenu { get; set; } = true;

		/// <summary>
		/// Squeeze is shown as Zoom, which also enlarges a small picture to fill the box, whereas
		/// the DevExpress Squeeze mode only shrinks a picture larger than the editor.
		/// </summary>
		public PictureSizeMode SizeMode {
			get { return sizeMode; }
			set {
				sizeMode = value;
				((PictureBox)owner).SizeMode = value == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
			}
		}

		public BorderStyles BorderStyle {
			get { return borderStyle; }
			set {
				borderStyle = value;
				((PictureBox)owner).BorderStyle = value.ToWinForms();
			}
		}
	}
}
