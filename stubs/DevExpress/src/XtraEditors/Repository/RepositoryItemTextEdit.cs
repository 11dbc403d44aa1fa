using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit and RepositoryItemButtonEdit, the
// Properties of the text editors: formats and mask, ReadOnly and MaxLength (put on a text box base), and the
// editor buttons.
namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemTextEdit : RepositoryItem {
		bool readOnly;
		int maxLength;

		internal RepositoryItemTextEdit(Control owner, Action<TextOptions> align = null) : base(owner, align) { }

		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public MaskProperties Mask { get; } = new MaskProperties();
		public bool ValidateOnEnterKey { get; set; }

		public bool ReadOnly {
			get { return readOnly; }
			set {
				readOnly = value;
				if (owner is TextBoxBase box) box.ReadOnly = value;
			}
		}

		public int MaxLength {
			get { return maxLength; }
			set {
				maxLength = value;
				if (owner is TextBoxBase box) box.MaxLength = value;
			}
		}
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
		internal RepositoryItemButtonEdit(Control owner, Action<TextOptions> align = null) : base(owner, align) { }

		public List<EditorButton> Buttons { get; } = new List<EditorButton>();
	}
}
