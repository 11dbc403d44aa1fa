using System.ComponentModel;
using System.Windows.Forms;

// Stand-in for DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider and DXValidationProvider: the error
// provider is a Windows Forms ErrorProvider (shows the error beside the control, ClearErrors clears them all);
// the validation provider has no rules set by the program, so it only keeps its mode.
namespace DevExpress.XtraEditors.DXErrorProvider {
	public enum ErrorType { Default, Warning }

	public enum ValidationMode { Manual, Auto }

	public class DXErrorProvider : ErrorProvider {
		public DXErrorProvider(IContainer container) : base(container) { }

		public void SetError(Control control, string errorText, ErrorType errorType) {
			SetError(control, errorText);
		}

		public void ClearErrors() {
			Clear();
		}
	}

	public class DXValidationProvider : Component, ISupportInitialize {
		public DXValidationProvider(IContainer container) {
			container.Add(this);
		}

		public ValidationMode ValidationMode { get; set; }

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}
}
