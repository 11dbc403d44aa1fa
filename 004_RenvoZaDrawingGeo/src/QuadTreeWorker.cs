/*
 * Base traversal hooks that have no effect. DoWhenFulfill reports false, the other callbacks do
 * nothing, and SupportAbsenceChild yields null, so no missing child is created.
 */
namespace RenvoZa.Drawing.Geo
{
	/// <summary>四叉树工作器：遍历时在节点上做的事情。</summary>
	public abstract class QuadTreeWorker<T>
		where T:INodeable
	{
		/// <summary>当满足条件时的回调。返回是否成功。</summary>
		public virtual bool DoWhenFulfill(QuadNode<T> node)
		{
			return false;
		}
		/// <summary>当不满足条件时的回调。</summary>
		public virtual void DoWhenNotFulfill(QuadNode<T> node)
		{
		}
		/// <summary>当孩子目标节点为空时的处理。默认不创建节点。</summary>
		public virtual void SupportAbsenceChild(out QuadNode<T> node, int depth, PointD center, double halfWidth)
		{
			node=null;
		}
		/// <summary>经过节点时的回调。</summary>
		public virtual void Trace(QuadNode<T> node)
		{
		}
	}
}
