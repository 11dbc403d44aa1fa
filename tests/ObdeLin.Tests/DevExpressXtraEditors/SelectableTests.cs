/*
 * Checks that the extended button and picture edit are skipped by tab navigation until their
 * Selectable property is set, after which they take focus in tab-index order.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace ObdeLin.Tests.DevExpressXtraEditors {
	public class SelectableTests {
		[Fact]
		public void TabSkipsExControlsUntilSelectableIsSet() {
			using (var form = new Form()) {
				var first = new TextBox { TabIndex = 0 };
				var button = new ExSimpleButton { TabIndex = 1 };
				var picture = new ExPictureEdit { TabIndex = 2 };
				var last = new TextBox { TabIndex = 3 };
				form.Controls.AddRange(new Control[] { first, button, picture, last });
				form.Show();

				// Moving forward from the first text box, with both extended controls not
				// selectable, has to land on the last text box.
				form.SelectNextControl(first, true, true, false, false);
				Assert.Same(last, form.ActiveControl);

				button.Selectable = true;
				picture.Selectable = true;
				form.SelectNextControl(first, true, true, false, false);
				Assert.Same(button, form.ActiveControl);
				form.SelectNextControl(button, true, true, false, false);
				Assert.Same(picture, form.ActiveControl);
			}
		}
	}
}
