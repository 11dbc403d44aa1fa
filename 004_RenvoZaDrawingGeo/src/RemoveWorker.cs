/*
 * Quad-tree worker that removes its entity from the node where a removal walk stops. It reports
 * success even when the entity was not in that node.
 */
namespace RenvoZa.Drawing.Geo
{
	/// <summary>移除工作器。</summary>
	public class RemoveWorker<T>:QuadTreeWorker<T>
		where T:INodeable
	{
		/// <summary>被移除的实体。</summary>
		protected T obj;
		/// <summary>构造 移除工作器 实例。</summary>
		public RemoveWorker(T obj)
		{
			this.obj=obj;
		}
		/// <summary>当满足条件时的回调。</summary>
		public override bool DoWhenFulfill(QuadNode<T> node)
		{
			// The result of the list removal is ignored.
			node.RemoveEntity(obj);
			return true;
		}
	}
}
