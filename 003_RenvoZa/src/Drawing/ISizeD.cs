namespace RenvoZa.Drawing {
	/// <summary>
	/// 倍精度のサイズ
	/// </summary>
	public interface ISizeD {
		double Width { get; }
		double Height { get; }
	}
}
