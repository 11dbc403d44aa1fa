using System;

namespace RenvoZa.MathLib {
	/// <summary>
	/// 数値の道具
	/// </summary>
	public static class MathTools {
		/// <summary>
		/// 度をラジアンへ
		/// </summary>
		public static double ToRad(double degree) {
			return degree * Math.PI / 180.0;
		}

		/// <summary>
		/// 指定の小数桁で四捨五入する
		/// </summary>
		public static double RoundOff(double value, int digits) {
			return Math.Round(value, digits, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// 指定の小数桁で切り捨てる（0 の方へ）
		/// </summary>
		public static double RoundDown(decimal value, int digits) {
			decimal scale = (decimal)Math.Pow(10, digits);
			return (double)(Math.Truncate(value * scale) / scale);
		}
	}
}
