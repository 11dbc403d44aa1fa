/*
 * A base culler that culls no node; subclasses override CanCulling to skip nodes.
 */
namespace RenvoZa.Drawing.Geo
{
	/// <summary>四叉树剔除器：决定遍历时跳过哪些节点(连同子树)。默认不剔除。</summary>
	public class QuadTreeCuller
	{
		/// <summary>是否剔除该节点。</summary>
		public virtual bool CanCulling<T>(QuadNode<T> node)
			where T:INodeable
		{
			return false;
		}
	}
}
