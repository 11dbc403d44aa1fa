/*
 * Quad-tree worker that only reports success at each node, so a traversal runs with no side
 * effects.
 */
namespace RenvoZa.Drawing.Geo
{
	/// <summary>虚工作器。</summary>
	public class NonWorker<T>:QuadTreeWorker<T>
		where T:INodeable
	{
		/// <summary>构造 虚工作器 实例。</summary>
		public NonWorker(){}
		/// <summary>当满足条件时的回调。</summary>
		public override bool DoWhenFulfill(QuadNode<T> node)
		{
			return true;
		}
	}
}
