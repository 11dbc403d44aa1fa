using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

// Stand-in for DevExpress.XtraTab.XtraTabControl, XtraTabPage and their collection and event: a TabControl whose
// TabPages list every page, shown or not. PageVisible = false takes a page off the TabControl and true puts it
// back in its place; SelectedTabPageIndex counts all pages. SelectedPageChanged follows the selected tab.
namespace DevExpress.XtraTab {
	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class TabPageChangedEventArgs : EventArgs {
		public TabPageChangedEventArgs(XtraTabPage page) {
			Page = page;
		}

		public XtraTabPage Page { get; }
	}

	public class XtraTabControl : TabControl, ISupportInitialize {
		public XtraTabControl() {
			TabPages = new XtraTabPageCollection(this);
		}

		public new XtraTabPageCollection TabPages { get; }

		public event TabPageChangedEventHandler SelectedPageChanged;

		public XtraTabPage SelectedTabPage {
			get { return SelectedTab as XtraTabPage; }
			set {
				int index = TabPages.IndexOf(value);
				if (index >= 0) SelectedTabPageIndex = index;
			}
		}

		public int SelectedTabPageIndex {
			get { return TabPages.IndexOf(SelectedTab as XtraTabPage); }
			set {
				if (TabPages[value].PageVisible) SelectedTab = TabPages[value];
			}
		}

		/// <summary>Shows or hides a page: hidden pages are not in the base TabControl's pages.</summary>
		internal void ShowPage(XtraTabPage page) {
			if (!page.PageVisible) {
				base.TabPages.Remove(page);
				return;
			}
			if (base.TabPages.Contains(page)) return;
			int position = 0;
			for (int i = 0; i < TabPages.IndexOf(page); i++) {
				if (TabPages[i].PageVisible) position++;
			}
			base.TabPages.Insert(position, page);
		}

		protected override void OnSelectedIndexChanged(EventArgs e) {
			base.OnSelectedIndexChanged(e);
			SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(SelectedTabPage));
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}

	public class XtraTabPage : TabPage {
		bool pageVisible = true;
		internal XtraTabControl Owner;

		public bool PageVisible {
			get { return pageVisible; }
			set {
				pageVisible = value;
				Owner?.ShowPage(this);
			}
		}
	}

	public class XtraTabPageCollection {
		readonly List<XtraTabPage> pages = new List<XtraTabPage>();
		readonly XtraTabControl owner;

		internal XtraTabPageCollection(XtraTabControl owner) {
			this.owner = owner;
		}

		public XtraTabPage this[int index] {
			get { return pages[index]; }
		}

		public int Count {
			get { return pages.Count; }
		}

		public void AddRange(XtraTabPage[] range) {
			foreach (XtraTabPage page in range) {
				pages.Add(page);
				page.Owner = owner;
				owner.ShowPage(page);
			}
		}

		internal int IndexOf(XtraTabPage page) {
			return pages.IndexOf(page);
		}
	}
}
