using RenvoZa;

namespace ObdeLin.Data
{
    /// <summary>
    /// IDを持っているオブジェクトが持つインターフェイスです。
    /// </summary>
    /// <typeparam name="T">型</typeparam>
    public interface IObjectId<T>
    {
        /// <summary>
        /// The ID is typed by the owning object, so IDs of different types cannot be mixed.
        /// </summary>
        ObjectId<T> ObjId { get; }
    }
}
