using System;

namespace RenvoZa.Drawing {
	/// <summary>
	/// 図形の輪郭の点列を作る
	/// </summary>
	public static class GraphicsPathTools {
		/// <summary>
		/// start から end へ向かう矢印の輪郭（先端は end）。最後の点は最初の点と同じで輪を閉じる。
		/// </summary>
		/// <param name="start">始点</param>
		/// <param name="end">終点（矢印の先端）</param>
		/// <param name="arrowHeight">矢印の頭の長さ</param>
		/// <param name="width">軸の幅</param>
		/// <param name="arrowWidth">矢印の頭の幅</param>
		/// <returns>8点の点列</returns>
		public static PointD[] GetArrowGraphicsPath(PointD start, PointD end, double arrowHeight, double width, double arrowWidth) {
			PointD d = end - start;
			double length = d.Magnitude;
			// 方向の単位ベクトルとその左の法線
			double ux = length == 0 ? 0 : d.X / length;
			double uy = length == 0 ? 0 : d.Y / length;
			PointD baseOfHead = new PointD(end.X - ux * arrowHeight, end.Y - uy * arrowHeight);
			Func<PointD, double, PointD> side = (p, w) => new PointD(p.X - uy * w / 2, p.Y + ux * w / 2);
			PointD first = side(start, width);
			return new PointD[] {
				first,
				side(baseOfHead, width),
				side(baseOfHead, arrowWidth),
				end,
				side(baseOfHead, -arrowWidth),
				side(baseOfHead, -width),
				side(start, -width),
				first
			};
		}
	}
}
