/*
 * (1, 1) is scaled to (2, 3), turned 90° to (-3, 2), then offset to (7, 22). A distance gets no
 * offset: (1, 0) becomes (0, 2). Reversing X yields (3, 2) + offset = (13, 22), and a clone gives
 * the same. A zero scale cannot be inverted.
 */
using RenvoZa.Drawing;
using RenvoZa.Drawing.Geo;
using Xunit;

namespace ObdeLin.Tests.RenvoZaDrawingGeo {
	public class FixedMatrix2DTests {
		static void Near(double x, double y, IPointD p) {
			Assert.Equal(x, p.X, 9);
			Assert.Equal(y, p.Y, 9);
		}

		[Fact]
		public void ScalesRotatesThenOffsetsAndInvertsBack() {
			var m = new FixedMatrix2D { Offset = new PointD(10, 20), Angle = 90, Scale = new PointD(2, 3) };
			var p = m.TransformPoint<PointD>(1, 1);
			Near(7, 22, p);
			Near(1, 1, m.InvertPoint<PointD>(p));
			Near(0, 2, m.TransformDistance<PointD>(1, 0));
			m.IsReverseAxisX = true;
			Near(13, 22, m.TransformPoint<PointD>(1, 1));
			Near(13, 22, ((FixedMatrix2D)m.Clone()).TransformPoint<Vector>(1, 1));
		}

		[Fact]
		public void ZeroScaleIsNotInvertible() {
			var m = new FixedMatrix2D { Scale = new PointD(0, 1) };
			Assert.False(m.GetMatrix2D().IsInvertible);
			Assert.Throws<System.InvalidOperationException>(() => m.CreateMatrix2D().Invert());
		}
	}
}
