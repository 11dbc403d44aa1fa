namespace RenvoZa {
	/// <summary>
	/// オブジェクトのインタフェース
	/// </summary>
	public interface ISharedObjectView<T> {
		/// <summary>
		/// オブジェクト
		/// </summary>
		T Value { get; }
		/// <summary>
		/// True means valid, matching SharedObject.
		/// </summary>
		bool HasInvalid { get; }
		bool HasValue { get; }
	}
}
