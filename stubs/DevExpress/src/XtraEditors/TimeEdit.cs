using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

// Stand-in for DevExpress.XtraEditors.TimeEdit: a DateTimePicker showing the time with up-down buttons; Time and
// EditValue are its Value. Only the time of day counts, so a date before the picker's MinDate (the designer sets
// new DateTime(0)) keeps its time on MinDate.
namespace DevExpress.XtraEditors {
	public class TimeEdit : DateTimePicker {
		public TimeEdit() {
			Properties = new RepositoryItemButtonEdit(this);
			Format = DateTimePickerFormat.Time;
			ShowUpDown = true;
		}

		public RepositoryItemButtonEdit Properties { get; }

		public DateTime Time {
			get { return Value; }
			set { Value = value < MinDate ? MinDate.Date + value.TimeOfDay : value; }
		}

		public object EditValue {
			get { return Time; }
			set { Time = (DateTime)value; }
		}
	}
}
