/*
 * One square cell of a quad tree, holding a depth, a centre, a half-width, the entities assigned
 * to it and four child slots. QuadTree creates, links and unlinks children through the indexers,
 * and the workers add and remove entities through AddEntity and RemoveEntity.
 */
using System.Collections.Generic;
namespace RenvoZa.Drawing.Geo
{
	/// <summary>四叉树节点。</summary>
	public class QuadNode<T>
		where T:INodeable
	{
		//#Region ---Constructors---
		/// <summary>构造 四叉树节点 实例。</summary>
		public QuadNode(int depth, PointD center, double halfWidth)
		{
			this.depth=depth;
			this.center=center;
			this.halfWidth=halfWidth;
			// Each node made this way gets its own empty entity list.
			this.objects=new List<T>();
		}
		/// <summary>构造 四叉树节点 实例。</summary>
		public QuadNode(int depth, PointD center, double halfWidth,List<T> list)
		{
			this.depth=depth;
			this.center=center;
			this.halfWidth=halfWidth;
			// The given list is stored as is and shared with the caller.
			this.objects=list;
		}
		//#End------------------

		//#Region ---Protected Fields---
		/// <summary>层级。</summary>
		protected int depth;
		/// <summary>中心。</summary>
		protected PointD center;
		/// <summary>AABB半尺寸。</summary>
		protected double halfWidth;
		/// <summary>节点持有的对象。</summary>
		protected List<T> objects;
		/// <summary>2X2个孩子节点。</summary>
		protected QuadNode<T>[,] child=new QuadNode<T>[2,2];
		//#End---------------------
		
		//#Region ---Public Properties---
		/// <summary>获取或设置层级。</summary>
		public int Depth
		{
			get { return this.depth; }
			set { this.depth=value; }
		}
		/// <summary>获取或设置中心点。</summary>
		public PointD Center
		{
			get { return this.center; }
			set { this.center=value; }
		}
		/// <summary>获取或设置半宽。</summary>
		public double HalfWidth
		{
			get { return this.halfWidth; }
			set { this.halfWidth=value; }
		}
		/// <summary>对象集合。</summary>
		public List<T> Objects
		{
			get { return objects; }
			set { objects=value; }
		}
		/// <summary>获取或设置指定编号的孩子节点。</summary>
		public QuadNode<T> this[int x, int y]
		{
			// In QuadTree, x is 0 for the half whose X is below Center.X and 1 otherwise; y
			// follows the same rule for Y.
			get { return this.child[x,y]; }
			set { this.child[x,y]=value; }
		}
		/// <summary>获取或设置指定编号的孩子节点。</summary>
		public QuadNode<T> this[int index]
		{
			// Linear index to slot: 0→(0,0), 1→(1,0), 2→(0,1), 3→(1,1).
			get { return this.child[index%2,index/2]; }
			set { this.child[index%2,index/2]=value; }
		}
		//#End-------------------

		//#Region ---Methods---
		/// <summary>加入实体。</summary>
		public void AddEntity(T obj)
		{
			this.objects.Add(obj);
		}
		/// <summary>移除实体。</summary>
		public void RemoveEntity(T obj)
		{
			// Removes the first equal entry; an absent entity leaves the list unchanged.
			this.objects.Remove(obj);
		}
		//#End------------------
		public override string ToString()
		{
			return "Depth="+depth+",Center="+center+",HalfSize="+halfWidth;
		}
	}
}
