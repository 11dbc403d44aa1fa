namespace RenvoZa.Drawing {
	/// <summary>
	/// 倍精度の座標
	/// </summary>
	public interface IPointD {
		double X { get; }
		double Y { get; }
	}
}
