/*
 * The edges count as inside: (2, -1) and a box at 4.0 sit on the edge and pass, while 2.1 and 4.1,
 * just past it, fail. The box (1.0, 0.0, 1.0, 1.0) passes Contains but not IsInBound.
 */
using RenvoZa.Drawing;
using RenvoZa.Drawing.Geo;
using Xunit;

namespace ObdeLin.Tests.RenvoZaDrawingGeo {
	public class AABBTests {
		[Fact]
		public void HitTestCountsTheBoundaryAsInside() {
			var box = new AABB(0.0, 0.0, 2.0, 1.0);
			Assert.True(AABBMaster.IsInPoint(box, new PointD(2, -1)));
			Assert.False(AABBMaster.IsInPoint(box, new PointD(2.1, 0)));
			Assert.True(AABBMaster.IsInPoint(new PointD(10, 10), new SizeD(10.0, 10.0), 0f, 20f));
			Assert.True(AABBMaster.IsOverlap(box, new AABB(4.0, 0.0, 2.0, 1.0)));
			Assert.False(AABBMaster.IsOverlap(box, new AABB(4.1, 0.0, 2.0, 1.0)));
			Assert.True(new AABBMaster(box).Contains(new AABB(1.0, 0.0, 1.0, 1.0)));
			Assert.False(new AABBMaster(box).IsInBound(new AABB(1.0, 0.0, 1.0, 1.0)));
		}
	}
}
