namespace RenvoZa.Cache {
	/// <summary>
	/// キャッシュアイテム
	/// </summary>
	/// <typeparam name="T">格納オブジェクト型</typeparam>
	public abstract class CacheItem<T> : ICacheItem<T> {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CacheItem() { }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="cachedObject">キャッシュしたオブジェクト</param>
		/// <param name="size">サイズ／重み</param>
		public CacheItem(T cachedObject, int size) {
			this.cachedObject = cachedObject;
			// Size is the weight counted toward the cache limit; the parameterless constructor
			// leaves it at 1.
			this.size = size;
		}

		#region ICacheItem<T> メンバ

		/// <summary>
		/// キャッシングしたオブジェクト
		/// </summary>
		public T CachedObject {
			// The setter replaces the stored object without updating any cache list that already
			// holds this item.
			get {
				return this.cachedObject;
			}
			set {
				this.cachedObject = value;
			}
		}

		/// <summary>
		/// ObjectのDictionaryに格納する際のキー
		/// </summary>
		public abstract object KeyValue { get; }

		/// <summary>
		/// サイズ／重み
		/// </summary>
		public int Size {
			get {
				return this.size;
			}
			set {
				this.size = value;
			}
		}

		#endregion

		#region ICreatable<T> メンバ

		/// <summary>
		/// オブジェクト作成
		/// キャッシュ情報を基にオブジェクトを作成する。
		/// </summary>
		public abstract T CreateObject();

		#endregion

		/// <summary>
		/// キャッシングしたオブジェクト
		/// </summary>
		protected T cachedObject = default(T);
		/// <summary>
		/// サイズ／重み
		/// </summary>
		protected int size = 1;
	}
}
