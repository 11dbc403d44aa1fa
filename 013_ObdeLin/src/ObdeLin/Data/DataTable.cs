/*
 * Two serializable helper types implement IObjectReference, so when the deserializer reads one of
 * them it substitutes the Empty value of SideInFlowQuantity or UpperStreamSide in place of the
 * helper.
 */
using System;
using System.Windows.Forms;
using RenvoZa;
using SharpMap.Data.Providers;
using System.Reactive.Linq;
using FileHelpers;
namespace ObdeLin.Data {
  [Serializable]
  internal sealed class NullSideInFlowQuantitySerializationHelper : System.Runtime.Serialization.IObjectReference {
    public object GetRealObject(System.Runtime.Serialization.StreamingContext context) {
      return SideInFlowQuantity.Empty;
    }
  }

  [Serializable]
  internal sealed class NullUpperStreamSideSerializationHelper : System.Runtime.Serialization.IObjectReference {
    public object GetRealObject(System.Runtime.Serialization.StreamingContext context) {
      return UpperStreamSide.Empty;
    }

  }
}
