namespace RenvoZa.Cache {
	/// <summary>
	/// オブジェクト削除時にキャッシュシステム内のdictionaryから削除するobjectのkeyValueを作成する
	/// LRUやFIFO等で消されるオブジェクトを指定できます。
	/// </summary>
	public delegate object GetRemoveObjectKeyValueDelegate();
}
