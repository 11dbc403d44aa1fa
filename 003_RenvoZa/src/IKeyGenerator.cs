namespace RenvoZa {
	/// <summary>
	/// Keyの生成を行う
	/// </summary>
	public interface IKeyGenerator {
		/// <summary>
		/// The returned value serves as the dictionary key, so it must stay stable while cached.
		/// </summary>
		object GetKeyValue();
	}
}
