/*
 * A view on the shared object sees its new value, while a view made from a view keeps "a". After
 * Invalidate, reading Value throws, just as it does for an unset SharedObject.
 */
using System;
using RenvoZa;
using Xunit;

namespace ObdeLin.Tests.RenvoZa {
	public class SharedObjectTests {
		[Fact]
		public void ViewFollowsSharedObjectUntilInvalidated() {
			var shared = new SharedObject<string>("a");
			var view = new SharedObjectView<string>(shared);
			var copy = new SharedObjectView<string>(view);
			shared.Value = "b";
			Assert.Equal("b", view.Value);
			Assert.Equal("a", copy.Value);
			shared.Invalidate();
			Assert.False(view.HasInvalid);
			Assert.Throws<ApplicationException>(() => view.Value);
			Assert.Throws<ApplicationException>(() => new SharedObject<string>().Value);
		}
	}
}
