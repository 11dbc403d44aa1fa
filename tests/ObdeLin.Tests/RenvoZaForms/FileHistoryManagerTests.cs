/*
 * Checks that a history sized for two keeps only the newest two of four added paths, newest first,
 * in both Files and the menu.
 */
using System.Windows.Forms;
using RenvoZa.Forms;
using Xunit;

namespace ObdeLin.Tests.RenvoZaForms {
	[Collection("WinForms")]
	public class FileHistoryManagerTests {
		[Fact]
		public void FillsTheMenuNewestFirstAndAClickGivesThePath() {
			var history = new FileHistoryManager(2);
			history.Add("/p/a.cfp3");
			history.Add("/p/b.cfp3");
			history.Add("/p/A.cfp3");
			history.Add("/p/c.cfp3");
			var menu = new ToolStripMenuItem();
			history.SetTo(menu);
			Assert.Equal(new[] { "/p/c.cfp3", "/p/A.cfp3" }, history.Files);
			Assert.Equal(2, menu.DropDownItems.Count);
			string clicked = null;
			history.MenuItemClick += (s, e) => clicked = e.FileName;
			// Item 1 is the second-newest entry, so clicking it reports /p/A.cfp3.
			menu.DropDownItems[1].PerformClick();
			Assert.Equal("/p/A.cfp3", clicked);
		}
	}
}
