using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

// Stand-in for DevExpress.XtraEditors.RadioGroup: a Panel holding one RadioButton per item of
// Properties.Items, showing its Description and Enabled state. SelectedIndex (-1: none) and the checked button
// follow each other; EditValue selects the item with that value. The buttons fill the panel in as many rows of a
// text line's height as fit.
namespace DevExpress.XtraEditors {
	public class RadioGroup : Panel {
		readonly ToolTipInfo tip;
		int selectedIndex = -1;
		StyleController styleController;

		public RadioGroup() {
			Properties = new RepositoryItemRadioGroup(this);
			tip = new ToolTipInfo(this);
		}

		public RepositoryItemRadioGroup Properties { get; }
		public bool AutoSizeInLayoutControl { get; set; }

		public event EventHandler SelectedIndexChanged;

		public int SelectedIndex {
			get { return selectedIndex; }
			set {
				if (selectedIndex == value) return;
				selectedIndex = value;
				for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public object EditValue {
			get { return selectedIndex < 0 ? null : Properties.Items[selectedIndex].Value; }
			set {
				int index = -1;
				for (int i = 0; i < Properties.Items.Count && index < 0; i++) {
					if (Equals(Properties.Items[i].Value, value)) index = i;
				}
				SelectedIndex = index;
			}
		}

		public string ToolTip { get { return tip.Text; } set { tip.Text = value; } }
		public string ToolTipTitle { get { return tip.Title; } set { tip.Title = value; } }
		public ToolTipIconType ToolTipIconType { get { return tip.IconType; } set { tip.IconType = value; } }
		public ToolTipController ToolTipController { get { return tip.Controller; } set { tip.Controller = value; } }
		public StyleController StyleController { get { return styleController; } set { styleController = value; value?.ApplyTo(this, Properties.Appearance); } }

		/// <summary>Makes the radio buttons match Properties.Items (count, Description, Enabled, the selected one).</summary>
		internal void SyncButtons() {
			while (Controls.Count < Properties.Items.Count) {
				RadioButton button = new RadioButton();
				button.CheckedChanged += ButtonCheckedChanged;
				Controls.Add(button);
			}
			for (int i = 0; i < Controls.Count; i++) {
				RadioButton button = (RadioButton)Controls[i];
				button.Text = Properties.Items[i].Description;
				button.Enabled = Properties.Items[i].Enabled;
				button.Checked = i == selectedIndex;
			}
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs e) {
			base.OnLayout(e);
			int count = Controls.Count;
			if (count == 0) return;
			Rectangle area = DisplayRectangle;
			int rows = Math.Max(1, Math.Min(count, area.Height / (Font.Height + 6)));
			int columns = (count + rows - 1) / rows;
			rows = (count + columns - 1) / columns;
			for (int i = 0; i < count; i++) {
				Controls[i].SetBounds(area.X + i % columns * area.Width / columns, area.Y + i / columns * area.Height / rows, area.Width / columns, area.Height / rows);
			}
		}

		void ButtonCheckedChanged(object sender, EventArgs e) {
			RadioButton button = (RadioButton)sender;
			if (button.Checked) SelectedIndex = Controls.IndexOf(button);
		}
	}
}
