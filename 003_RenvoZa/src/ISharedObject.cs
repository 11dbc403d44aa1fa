namespace RenvoZa {
	/// <summary>
	/// オブジェクトのインタフェース
	/// </summary>
	public interface ISharedObject<T> {
		/// <summary>
		/// オブジェクト
		/// </summary>
		T Value { get; set; }
		/// <summary>
		/// True means valid, not invalid.
		/// </summary>
		bool HasInvalid { get; }
		bool HasValue { get; }
	}
}
