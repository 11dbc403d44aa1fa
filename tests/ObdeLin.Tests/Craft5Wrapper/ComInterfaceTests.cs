/*
 * Checks that the wrapper passes paper size and direction to a control object as short codes, with
 * the sheet size in millimetres for A3 portrait. The nested Control class records the arguments
 * its SetPaperInfo receives, and enum values outside the known ones must throw
 * ArgumentOutOfRangeException.
 */
using System;
using Dorlevel.Craft5.Wrapper;
using Dorlevel.Craft5.Wrapper.Config;
using Xunit;

namespace ObdeLin.Tests.Craft5Wrapper {
	public class ComInterfaceTests {
		public class Control {
			public object[] Paper;
			public void SetPaperInfo(short type, short autoSize, double edge, double x, double y) {
				Paper = new object[] { type, autoSize, edge, x, y };
			}
		}

		[Fact]
		public void PaperSizeAndDirectionMapToTheControlsCodes() {
			var control = new Control();
			var co = new ComInterface(control);
			co.SetPaperInfo(Craft5PaperSize.A3, Craft5PaperDirection.Vertical, 10);
			// A3 vertical gives size code 3, direction 0 and a 297 × 420 mm sheet. A4 horizontal
			// gives code 4, direction 1 and zero sizes.
			Assert.Equal(new object[] { (short)3, (short)0, 10.0, 297.0, 420.0 }, control.Paper);
			co.SetPaperInfo(Craft5PaperSize.A4, Craft5PaperDirection.Horizontal, 5);
			Assert.Equal(new object[] { (short)4, (short)1, 5.0, 0.0, 0.0 }, control.Paper);
			Assert.Throws<ArgumentOutOfRangeException>(() => co.SetPaperInfo(Craft5PaperSize.A3, (Craft5PaperDirection)9, 10));
			Assert.Throws<ArgumentOutOfRangeException>(() => ((Craft5PaperSize)99).ToShortValue());
		}
	}
}
