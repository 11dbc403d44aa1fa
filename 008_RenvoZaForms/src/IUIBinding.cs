/*
 * Contract for a binding model that reports per-property errors through IDataErrorInfo and exposes
 * two BindingSources.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace RenvoZa.Forms {
    public interface IUIBinding : IDataErrorInfo {
        void ResetErrors();

        bool HasErrors { get; }

        BindingSource DataSource { get; set; }

        BindingSource BindingSource { get; }
    }
}
