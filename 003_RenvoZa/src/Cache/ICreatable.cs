namespace RenvoZa.Cache {
	/// <summary>
	/// オブジェクト作成可能
	/// </summary>
	/// <typeparam name="T">作成物の型</typeparam>
	public interface ICreatable<T> {
		/// <summary>
		/// オブジェクト作成
		/// キャッシュ情報を基にオブジェクトを作成する。
		/// </summary>
		T CreateObject();
	}
}
