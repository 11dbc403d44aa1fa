using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit (SpinEdit.Properties): MinValue and
// MaxValue bound the NumericUpDown (both 0: no bounds; a MaxValue below MinValue, as while MinValue is set before
// MaxValue, leaves the top open). BeginInit/EndInit are passed on to the NumericUpDown, so a value that the
// designer sets before the bounds is checked only at EndInit.
namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit {
		decimal minValue, maxValue;

		internal RepositoryItemSpinEdit(NumericUpDown owner) : base(owner) {
			ApplyRange();
		}

		public decimal MinValue {
			get { return minValue; }
			set {
				minValue = value;
				ApplyRange();
			}
		}

		public decimal MaxValue {
			get { return maxValue; }
			set {
				maxValue = value;
				ApplyRange();
			}
		}

		public bool IsFloatValue { get; set; } = true;
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

		public override void BeginInit() {
			((ISupportInitialize)owner).BeginInit();
		}

		public override void EndInit() {
			((ISupportInitialize)owner).EndInit();
		}

		void ApplyRange() {
			NumericUpDown spin = (NumericUpDown)owner;
			bool unbounded = minValue == 0 && maxValue == 0;
			spin.Minimum = unbounded ? decimal.MinValue : minValue;
			spin.Maximum = unbounded || maxValue < minValue ? decimal.MaxValue : maxValue;
		}
	}
}
