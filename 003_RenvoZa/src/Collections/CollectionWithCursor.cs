/*
 * A Collection with a cursor index. -1 means nothing is selected, Next and Prev move the cursor
 * while clamping it to the ends, and the removal and clear overrides keep the index within range.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RenvoZa.Collections {
	/// <summary>
	/// カーソルを持つリスト構造
	/// </summary>
	[Serializable]
	public class CollectionWithCursor<T> : Collection<T> {
		public CollectionWithCursor() {
			this.SelectedIndex = -1;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public CollectionWithCursor(IList<T> list)
			: base(list) {
			this.SelectedIndex = -1;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public CollectionWithCursor(CollectionWithCursor<T> list)
			: base(list) {
			this.SelectedIndex = list.SelectedIndex;
		}


		/// <summary>
		/// 選択されたSelectedIndex
		/// </summary>
		public int SelectedIndex {
			get;
			set;
		}

		/// <summary>
		/// 選択されたSelectedItem
		/// </summary>
		public T SelectedItem {
			get {
				// With no selection, SelectedItem yields default(T) instead of indexing.
				if (SelectedIndex != -1)
					return this[SelectedIndex];
				return default(T);
			}
		}

		/// <summary>
		/// 次のカレントオブジェクトを返す
		/// </summary>
		/// <returns></returns>
		public T Next() {
			// The cursor stops at the last element, so repeated calls at the end keep returning
			// the same item; on an empty list it stays at -1.
			if (this.SelectedIndex < this.Count - 1)
				this.SelectedIndex++;
			return this.SelectedItem;
		}

		/// <summary>
		/// 前のカレントオブジェクトを返す
		/// </summary>
		/// <returns></returns>
		public T Prev() {
			if (0 < this.SelectedIndex)
				this.SelectedIndex--;
			return this.SelectedItem;
		}

		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			// For example, with Count 3 and SelectedIndex 2, removing index 0 leaves Count 2, so
			// the cursor moves to 1.
			if (this.SelectedIndex >= this.Count)
				this.SelectedIndex = this.Count - 1;
		}

		protected override void ClearItems() {
			base.ClearItems();
			this.SelectedIndex = -1;
		}
	}

}
