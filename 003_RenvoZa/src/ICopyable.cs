namespace RenvoZa {
	/// <summary>
	/// オブジェクトのコピー
	/// </summary>
	public interface ICopyable {
		/// <summary>
		/// Implementations are expected to raise InvalidCopyException for a different type.
		/// </summary>
		void CopyFrom(object obj);
	}
}
