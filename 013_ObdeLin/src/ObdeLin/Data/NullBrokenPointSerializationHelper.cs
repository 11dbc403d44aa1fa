/*
 * Lets a deserialized object resolve to the shared BrokenPoint.Empty, so reference checks against
 * Empty still hold afterwards.
 */
using System;
using System.Runtime.Serialization;

namespace ObdeLin.Data
{
    #region ヌルオブジェクトのシリアライズ・オブジェクトグラフ
    [Serializable]
    internal sealed class NullBrokenPointSerializationHelper : IObjectReference
    {
        public object GetRealObject(StreamingContext context)
        {
            return BrokenPoint.Empty;
        }
    }
    #endregion
}
