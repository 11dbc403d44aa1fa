/*
 * Checks how a Creater turns a polyline into the mesh cells it crosses, along with each entry's
 * relay point and directions. GetRoute lists each cell once. GetRouteAlongEdges also lists the
 * cell at each inner vertex a second time, which is why 3,0 appears twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.RouteCreater;
using Dorlevel.RouteCreater.Attr;
using RenvoZa.Drawing;
using Xunit;

namespace ObdeLin.Tests.RouteCreater {
	public class CreaterTests {
		static readonly List<PointD> Path = new List<PointD> { new PointD(5, 95), new PointD(35, 95), new PointD(35, 65) };

		static Creater Make(EngineAttr engine) {
			// Row 0 runs from y 100 down to 90, so (35, 65) falls in column 35 / 10 = 3 and row
			// (100 − 65) / 10 = 3.5, which floors to row 3.
			return new Creater(engine, new RectangleD(0, 100, 100, 100), new SizeD(10, 10));
		}

		static string Cells(Creater c) {
			return string.Join(" ", c.Route.Select(r => r.MeshPosition.X + "," + r.MeshPosition.Y));
		}

		[Fact]
		public void IxravioRouteFollowsThePolylineCellByCell() {
			var c = Make(EngineAttr.Ixravio);
			c.GetRoute(Path);
			Assert.Equal("0,0 1,0 2,0 3,0 3,1 3,2 3,3", Cells(c));
			Assert.Equal(new PointD(5, 95), c.Route[0].RelayPoint);
			Assert.Equal(MoveDirectionAttr.LeftToRight, c.Route[1].HorizontalDirection);
			Assert.Equal(MoveDirectionAttr.TopToBottom, c.Route[6].VerticalDirection);
			c.GetRouteAlongEdges(Path);
			Assert.Equal("0,0 1,0 2,0 3,0 3,0 3,1 3,2 3,3", Cells(c));

			// A segment staying inside the last cell adds no cell and keeps that cell's direction
			var inCell = new List<PointD> { new PointD(5, 95), new PointD(35, 95), new PointD(36, 96) };
			c.GetRoute(inCell);
			Assert.Equal("0,0 1,0 2,0 3,0", Cells(c));
			Assert.Equal(MoveDirectionAttr.LeftToRight, c.Route[3].HorizontalDirection);
			c.GetRouteAlongEdges(inCell);
			Assert.Equal("0,0 1,0 2,0 3,0 3,0", Cells(c));

			// With a non-integer cell size a line along row 2 stays in row 2
			c = new Creater(EngineAttr.Ixravio, new RectangleD(-12345.678, 35012.31, 1230, 1230), new SizeD(12.3, 12.3));
			// The row is (35012.31 − 34981.5) / 12.3 ≈ 2.505, so row 2. The columns run from 6.178
			// / 12.3 ≈ 0.50 to 43.078 / 12.3 ≈ 3.50, so columns 0 through 3.
			c.GetRoute(new List<PointD> { new PointD(-12339.5, 34981.5), new PointD(-12302.6, 34981.5) });
			Assert.Equal("0,2 1,2 2,2 3,2", Cells(c));
			// The line is horizontal, so its first cell has no vertical direction.
			Assert.Equal(MoveDirectionAttr.None, c.Route[0].VerticalDirection);
		}

		[Fact]
		public void ObnodorRefusesAndOnePointGivesNoRoute() {
			// The Obnodor engine throws NotSupportedException for both route methods.
			Assert.Throws<NotSupportedException>(() => Make(EngineAttr.Obnodor).GetRoute(Path));
			Assert.Throws<NotSupportedException>(() => Make(EngineAttr.Obnodor).GetRouteAlongEdges(Path));
			var c = Make(EngineAttr.Ixravio);
			// A single point makes no segment, so the route stays empty.
			c.GetRoute(Path.Take(1).ToList());
			Assert.Empty(c.Route);
		}
	}
}
