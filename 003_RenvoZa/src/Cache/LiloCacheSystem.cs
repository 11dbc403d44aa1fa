/*
 * A cache that evicts the least recently requested item. Each added item is wrapped together with
 * its own linked-list node and pushed to the front, a repeat request moves it back to the front,
 * and eviction takes from the tail. The constructors install the tail-removal method as the base
 * class's eviction callback, and the two overrides hook into CacheSystemBase's request and add
 * steps.
 */
using System.Collections.Generic;

namespace RenvoZa.Cache {
	/// <summary>
	/// Lilo(Last in, Last out)型のキャッシュシステム
	/// </summary>
	/// <remarks>
	/// http://publib.boulder.ibm.com/infocenter/iseries/v5r3/topic/apis/ifsqgencac.htm
	/// </remarks>
	/// <typeparam name="T">格納オブジェクト型</typeparam>
	public class LiloCacheSystem<T> : CacheSystemBase<T> {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LiloCacheSystem() {
			// Points the base eviction callback at the tail-removal method below.
			getRemoveObjectKeyValueDelegate = GetRemoveObjectKeyValue_;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="limitSize">キャッシュシステムの総合サイズ</param>
		public LiloCacheSystem(int limitSize) : base(limitSize) {
			getRemoveObjectKeyValueDelegate = GetRemoveObjectKeyValue_;
		}

		/// <summary>
		/// リストインされたものを最初に削除する
		/// </summary>
		/// <returns>消されるオブジェクトのKeyValue</returns>
		private object GetRemoveObjectKeyValue_() {
			// Both the add and the hit paths insert at the head, so the tail is the entry
			// untouched longest; Last is null when the list is empty.
			ICacheItem<T> item = cacheList.Last.Value;
			cacheList.RemoveLast();
			return item.KeyValue;
		}

		/// <summary>
		/// オブジェクト要求時に呼ばれるイベントハンドラ
		/// </summary>
		/// <param name="cacheItem">要求されたオブジェクトのキャッシュ情報</param>
		/// <param name="contains">キャッシュが含まれているかどうか</param>
		protected override void OnGetObject(ICacheItem<T> cacheItem, bool contains) {
			if (contains) {
				LiloCacheItem<T> liloItem = (LiloCacheItem<T>)cacheItem;

				// The old node is unlinked before a fresh one goes to the head, so one request
				// leaves the item at position zero exactly once.
				cacheList.Remove(liloItem.Node);
				liloItem.Node = new System.Collections.Generic.LinkedListNode<LiloCacheItem<T>>(liloItem);
				cacheList.AddFirst(liloItem.Node);
			}
			base.OnGetObject(cacheItem, contains);
		}

		protected override void AddCacheItem(ICacheItem<T> cacheItem) {
			// The base stores this wrapper rather than the caller's item, so that the entry
			// carries its list node.
			LiloCacheItem<T> liloItem = new LiloCacheItem<T>(cacheItem);

			base.AddCacheItem(liloItem);
			// The node is linked at the head after the base add, making this the newest entry.
			liloItem.Node = new System.Collections.Generic.LinkedListNode<LiloCacheItem<T>>(liloItem);
			cacheList.AddFirst(liloItem.Node);
		}

		/// <summary>
		/// Forwards every ICacheItem member to the wrapped item and adds only the Node
		/// back-reference, which lets OnGetObject unlink an entry without searching the list.
		/// </summary>
		private class LiloCacheItem<TObject> : ICacheItem<TObject> {
			public LiloCacheItem(ICacheItem<TObject> cacheItem) {
				this.cacheItem = cacheItem;
			}

			public LinkedListNode<LiloCacheItem<TObject>> Node {
				get {
					return node;
				}
				set {
					node = value;
				}
			}

			public TObject CachedObject {
				get {
					return cacheItem.CachedObject;
				}
				set {
					cacheItem.CachedObject = value;
				}
			}

			public int Size {
				get {
					return cacheItem.Size;
				}
				set {
					cacheItem.Size = value;
				}
			}

			public object KeyValue {
				get {
					return cacheItem.KeyValue;
				}
			}

			public TObject CreateObject() {
				return cacheItem.CreateObject();
			}

			private LinkedListNode<LiloCacheItem<TObject>> node;
			private ICacheItem<TObject> cacheItem;
		}


		/// <summary>
		/// LiloCache管理のためのリスト
		/// </summary>
		private LinkedList<LiloCacheItem<T>> cacheList = new LinkedList<LiloCacheItem<T>>();
	}
}
