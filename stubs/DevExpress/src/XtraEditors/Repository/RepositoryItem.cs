using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem, the base of an editor's Properties object:
// its appearances (Appearance is put on the editor itself) and ISupportInitialize, which the designers call
// through a cast.
namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItem : ISupportInitialize {
		protected readonly Control owner;

		internal RepositoryItem(Control owner, Action<TextOptions> align = null) {
			this.owner = owner;
			Appearance = new AppearanceObject(owner, align);
		}

		public AppearanceObject Appearance { get; }
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
		public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
		public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();

		public virtual void BeginInit() { }

		public virtual void EndInit() { }
	}
}
