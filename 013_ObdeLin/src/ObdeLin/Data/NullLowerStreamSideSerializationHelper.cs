/*
 * Lets a deserialized object resolve to the shared LowerStreamSide.Empty, so reference comparisons
 * against Empty keep working afterwards.
 */
using System;
using System.Runtime.Serialization;

namespace ObdeLin.Data
{
    #region ヌルオブジェクトのシリアライズ・オブジェクトグラフ
    [Serializable]
    internal sealed class NullLowerStreamSideSerializationHelper : IObjectReference
    {
        public object GetRealObject(StreamingContext context)
        {
            return LowerStreamSide.Empty;
        }
    }
    #endregion
}
