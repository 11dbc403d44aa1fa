namespace RenvoZa.Cache {
	/// <summary>
	/// 格納オブジェクトに関する情報
	/// </summary>
	/// <typeparam name="T">格納オブジェクト型</typeparam>
	public interface ICacheItem<T> : ICreatable<T> {
		/// <summary>
		/// キャッシングしたオブジェクト
		/// </summary>
		T CachedObject { get; set; }

		/// <summary>
		/// サイズ／重み
		/// </summary>
		int Size { get; set; }


		/// <summary>
		/// ObjectのDictionaryに格納する際のキー
		/// </summary>
		object KeyValue { get; }
	}
}
