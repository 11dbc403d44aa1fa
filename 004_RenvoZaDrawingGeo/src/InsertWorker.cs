/*
 * Quad-tree worker that inserts one entity. It creates any missing child while descending, then
 * adds the entity at the chosen node and gives the entity a link to that node.
 */
namespace RenvoZa.Drawing.Geo
{
	/// <summary>插入工作器。</summary>
	public class InsertWorker<T>:QuadTreeWorker<T>
		where T:INodeable
	{
		/// <summary>被插入的实体。</summary>
		protected T obj;
		/// <summary>构造 插入工作器 实例。</summary>
		public InsertWorker(T obj)
		{
			this.obj=obj;
		}
		/// <summary>当孩子目标节点为空时的处理。</summary>
		public override void SupportAbsenceChild(out QuadNode<T> node, int depth, PointD center, double halfWidth)
		{
			// Always creates a child, so an insertion walk never stops for lack of a node.
			node=new QuadNode<T>(depth,center,halfWidth);
		}
		/// <summary>当满足条件时的回调。</summary>
		public override bool DoWhenFulfill(QuadNode<T> node)
		{
			node.AddEntity(obj);
			obj.SetNode(node);
			return true;
		}
	}
}
