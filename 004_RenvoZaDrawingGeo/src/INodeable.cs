/*
 * Accepts a QuadNode whose item type T must itself be INodeable.
 */
namespace RenvoZa.Drawing.Geo
{
    public interface INodeable
    {
        void SetNode<T>( QuadNode<T> node) where T : INodeable;
    }
}
