using System;
using System.Collections.Generic;

// Stand-in for DevExpress.XtraEditors.Controls.RadioGroupItem and RadioGroupItemCollection: one choice of a
// RadioGroup (value, shown Description, Enabled) and the list of them. A change of an item or of the list is
// passed to the RadioGroup, whose radio buttons follow it. ToString gives the Description, as the program also
// lists items in a ListBoxControl.
namespace DevExpress.XtraEditors.Controls {
	public class RadioGroupItem {
		string description;
		bool enabled;
		internal Action Changed;

		public RadioGroupItem(object value, string description) : this(value, description, true) { }

		public RadioGroupItem(object value, string description, bool enabled) {
			Value = value;
			this.description = description;
			this.enabled = enabled;
		}

		public object Value { get; }

		public string Description {
			get { return description; }
			set {
				description = value;
				Changed?.Invoke();
			}
		}

		public bool Enabled {
			get { return enabled; }
			set {
				enabled = value;
				Changed?.Invoke();
			}
		}

		public override string ToString() {
			return description;
		}
	}

	public class RadioGroupItemCollection {
		readonly List<RadioGroupItem> items = new List<RadioGroupItem>();
		readonly Action changed;

		internal RadioGroupItemCollection(Action changed) {
			this.changed = changed;
		}

		public RadioGroupItem this[int index] {
			get { return items[index]; }
		}

		public int Count {
			get { return items.Count; }
		}

		public void AddRange(RadioGroupItem[] range) {
			foreach (RadioGroupItem item in range) item.Changed = changed;
			items.AddRange(range);
			changed();
		}
	}
}
