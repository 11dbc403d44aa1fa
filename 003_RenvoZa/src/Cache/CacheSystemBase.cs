/*
 * Keeps a size-bounded cache of items in a Hashtable keyed by each item's KeyValue. GetObject
 * returns the stored object on a hit; on a miss it evicts entries chosen by the
 * GetRemoveObjectKeyValue delegate until the new item's Size fits within LimitSize, then creates
 * the object, stores the item and adds its size to TotalSize. A LimitSize of -1 means no bound.
 * Subclasses can observe each lookup through OnGetObject or change storage through AddCacheItem.
 * Dispose disposes stored values that implement IDisposable and empties the table.
 */
using System;
using System.Collections;

namespace RenvoZa.Cache
{
    /// <summary>
    /// オブジェクトのキャッシュ機能の基底クラスです。
    /// </summary>
    /// <typeparam name="T">キャッシュに登録するオブジェクトの型</typeparam>
    public abstract class CacheSystemBase<T> : IDisposable {
        /// <summary>
        /// Leaves limitSize at -1, so GetObject never evicts.
        /// </summary>
        public CacheSystemBase () { }

		public CacheSystemBase (int limitSize) {
			this.limitSize = limitSize;
		}

		/// <summary>
		/// キャッシュゴミ拾いオブジェクトです。
		/// </summary>
		~CacheSystemBase () {
			Dispose (false);
		}

		public int LimitSize {
			get { return this.limitSize; }
			set { this.limitSize = value; }
		}

		public int TotalSize {
			get { return this.totalSize; }
		}

		public GetRemoveObjectKeyValueDelegate GetRemoveObjectKeyValue {
			get { return this.getRemoveObjectKeyValueDelegate; }
			set { this.getRemoveObjectKeyValueDelegate = value; }
		}

		/// <summary>
		/// キャッシュに保存されている内容を全て返します。
		/// </summary>
		public ICollection Items {
			get { return cache.Values; }
		}

		/// <summary>
		/// キャッシュ上に指定したオブジェクトの登録があるかをチェックします。
		/// </summary>
		/// <param name="cacheItem">現在キャッシュに保存されているオブジェクトのKeyValue等</param>
		public bool Contains (ICacheItem<T> cacheItem) {
			return cache.ContainsKey (cacheItem.KeyValue);
		}

		/// <summary>
		/// オブジェクトが取得される度に呼ばれる関数です。
		/// </summary>
		/// <param name="key">KeyValueメソッド</param>
		/// <param name="contains">キャッシュに登録されているか</param>
		protected virtual void OnGetObject (ICacheItem<T> key, bool contains) {
		}

		/// <summary>
		/// Adds the cache item. キャッシュに保存します。
		/// </summary>
		/// <param name="cacheItem">Cache item. キャッシュアイテム</param>
		protected virtual void AddCacheItem (ICacheItem<T> cacheItem) {
			cache.Add (cacheItem.KeyValue, cacheItem);
		}

		/// <summary>
		/// オブジェクトの取得メソッド
		/// </summary>
		/// <param name="cacheItem">キャッシュ登録済みのアイテム</param>
		/// <returns>オブジェクト</returns>
		public T GetObject (ICacheItem<T> cacheItem) {
			// On a hit the stored item is returned, not the argument, so only KeyValue of the
			// argument matters.
			if (cache.Contains (cacheItem.KeyValue)) {
				ICacheItem<T> result = (ICacheItem<T>)cache [cacheItem.KeyValue];
				OnGetObject (result, true);
				return result.CachedObject;
			} else {
				OnGetObject (cacheItem, false);

				//キャッシュのサイズが上限に達する場合は、要素削除を繰り返す
				if (limitSize != -1) {
					if (limitSize < cacheItem.Size) {
						throw new Exception ("追加しようとしているオブジェクト単体のサイズがキャッシュサイズ上限を超えています。");
					}
					// With limit 100, total 70 and a new size of 40, 110 exceeds 100, so one entry
					// is evicted; if it had size 20, the total drops to 50 and 90 fits. The
					// delegate must be set and must return a key that is currently stored.
					while (limitSize < (cacheItem.Size + totalSize)) {
						//オブジェクトサイズがlimitSizeより大きい時点で例外を投げるので、無限ループにはならない。

						object keyValue = getRemoveObjectKeyValueDelegate ();

						int objectSize = ((ICacheItem<T>)cache [keyValue]).Size;

						cache.Remove (keyValue);
						totalSize -= objectSize;
					}
				}

				// On a miss the argument item itself becomes the cache entry and receives the
				// created object.
				cacheItem.CachedObject = cacheItem.CreateObject ();

				AddCacheItem (cacheItem);


				totalSize += cacheItem.Size;

				return cacheItem.CachedObject;
			}
		}

		/// <summary>
		/// 被参照オブジェクトを開放する
		/// </summary>
		/// <param name="disposing">Disposeメソッドからの呼び出しかどうか</param>
		private void Dispose (bool disposing) {
			lock (this) {
				if (!this.disposed) {
					if (disposing) {
						// リソースを開放する
						foreach (DictionaryEntry entry in this.cache) {
							IDisposable disposable = entry.Value as IDisposable;
							if (disposable != null) {
								disposable.Dispose ();
							}
						}
						this.cache.Clear ();
					}
				}
				// 開放済み
				this.disposed = true;
			}
		}

		public void Dispose () {
			this.Dispose (true);

			//デストラクタを抑止する
			//デストラクタではDispose(false)を呼ぶ
			GC.SuppressFinalize (this);
		}


		#region Fields

		private Hashtable cache = new Hashtable ();
		/// <summary>
		/// Sum of Size over stored items, kept in step by GetObject.
		/// </summary>
		protected int totalSize;

		protected GetRemoveObjectKeyValueDelegate getRemoveObjectKeyValueDelegate;

		protected int limitSize = -1;

		bool disposed;

		#endregion
	}
}
