/*
 * The cursor stops at both ends: Prev starts at null, Next goes from "a" to "b" and stays there,
 * and Prev goes back to "a" and stays there.
 */
using System.Collections.Generic;
using RenvoZa.Collections;
using Xunit;

namespace ObdeLin.Tests.RenvoZa {
	public class CollectionWithCursorTests {
		[Fact]
		public void CursorMovesAndStopsAtBothEnds() {
			var list = new CollectionWithCursor<string>(new List<string> { "a", "b" });
			Assert.Null(list.Prev());
			Assert.Equal("a", list.Next());
			Assert.Equal("b", list.Next());
			Assert.Equal("b", list.Next());
			Assert.Equal("a", list.Prev());
			Assert.Equal("a", list.Prev());
			Assert.Equal(0, new CollectionWithCursor<string>(list).SelectedIndex);
		}
	}
}
