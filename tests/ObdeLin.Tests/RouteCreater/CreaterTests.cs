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
		}

		[Fact]
		public void ObnodorRefusesAndOnePointGivesNoRoute() {
			Assert.Throws<NotSupportedException>(() => Make(EngineAttr.Obnodor).GetRoute(Path));
			Assert.Throws<NotSupportedException>(() => Make(EngineAttr.Obnodor).GetRouteAlongEdges(Path));
			var c = Make(EngineAttr.Ixravio);
			c.GetRoute(Path.Take(1).ToList());
			Assert.Empty(c.Route);
		}
	}
}
