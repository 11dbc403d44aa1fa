/*
 * Runs the A* navigator on three-column maps written as text rows of comma-separated four-digit
 * cells, with S and E marking the start and end. It checks the route found, a map with no link
 * between them, and input whose size does not fit.
 */
using System;
using System.Linq;
using Dorlevel.ShortestRouteNavi;
using Xunit;

namespace ObdeLin.Tests.ShortestRouteNavi {
	public class AStarNaviTests {
		static AStarNavi Run(params string[] rows) {
			var navi = new AStarNavi();
			// The width is fixed at 3 and the height is one row per string. The rows are joined
			// with newlines into the text InitMap parses.
			navi.Initialize(3, rows.Length);
			navi.InitMap(string.Join(Environment.NewLine, rows));
			navi.GetRoute();
			return navi;
		}

		[Fact]
		public void FindsTheShortestRouteAroundAWall() {
			var navi = Run("1111S,1111,1111", "0000,0000,1111", "1111E,1111,1111");
			Assert.True(navi.IsLinked);
			var cells = navi.SearchResult[0].RouteCell.Select(c => c.PosX + "," + c.PosY);
			// The middle row's first two cells are 0000, so the route detours through column 2.
			Assert.Equal("0,0 1,0 2,0 2,1 2,2 1,2 0,2", string.Join(" ", cells));
		}

		[Fact]
		public void CellsWithNoLinkAreReported() {
			var navi = Run("1111S,1111,1111", "0000,0000,0000", "1111E,1111,1111");
			// With the whole middle row at 0000, nothing joins S to E, so IsLinked is false and no
			// result is produced.
			Assert.False(navi.IsLinked);
			Assert.Empty(navi.SearchResult);
		}

		[Fact]
		public void MapDataThatDoesNotFitIsRefused() {
			Assert.Throws<ArgumentException>(() => Run(""));
			// An empty map, or a row of four cells when the width is 3, is refused with
			// ArgumentException.
			Assert.Throws<ArgumentException>(() => Run("1111S,1111,1111,1111E"));
		}
	}
}
