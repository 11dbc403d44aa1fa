/*
 * Checks that the tree view lists a folder's subfolders and only the files that match a
 * semicolon-separated filter, with case ignored, and that a root path that does not exist is
 * refused with a message.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Allavo.Controls;
using Xunit;

namespace ObdeLin.Tests.AllavoControls {
	[Collection("WinForms")]
	public class MultiSelectFileTreeViewTests {
		[Fact]
		public void PopulatesAFolderWithFilteredFiles() {
			var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
			try {
				dir.CreateSubdirectory("sub");
				File.WriteAllText(Path.Combine(dir.FullName, "a.txt"), "");
				File.WriteAllText(Path.Combine(dir.FullName, "b.CS"), "");
				var tree = new MultiSelectFileTreeView { Filter = "*.cs;*.rem" };
				Assert.True(tree.PopulateAtPath(dir.FullName));
				tree.Nodes[0].Expand();
				// The subfolder comes before the file, and a.txt is left out because neither
				// pattern matches it.
				Assert.Equal(new[] { "sub", "b.CS" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.False(tree.PopulateAtPath(Path.Combine(dir.FullName, "none")));
				Assert.StartsWith("Root Path", tree.Message);
			}
			finally {
				dir.Delete(true);
			}
		}
	}
}
