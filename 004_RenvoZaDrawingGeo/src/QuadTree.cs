/*
 * Quad tree over a square world whose nodes are created on demand. Insert and remove walks descend
 * from the root toward the deepest child whose box still holds the entity's box, then let a worker
 * act on the node where they stop. SearchOverlap and TravelTree visit nodes depth first and hand
 * each one to a worker, with an overlap test or a culler deciding what happens. Node size and
 * centre offset at each depth come from worldHalfSize alone, so changing WorldSize after nodes
 * exist leaves their stored sizes unchanged.
 */
namespace RenvoZa.Drawing.Geo
{
	/// <summary>四叉树。</summary>
	public class QuadTree<T>
		where T:INodeable
	{
		//#Region ---Protected Fields---
		/// <summary>根节点。</summary>
		protected QuadNode<T> root;
		/// <summary>限制最大深度。</summary>
		protected int maxDepth;
		private double worldHalfSize;
		//#End------------------

		//#Region ---Constructors---
		/// <summary>构造 四叉树 实例。</summary>
		public QuadTree(PointD center, int maxDepth, double worldHalfSize)
		{
			this.maxDepth=maxDepth;
			this.worldHalfSize=worldHalfSize;
			// The root's half-width is twice worldHalfSize.
			this.root=new QuadNode<T>(0, center,	this.DepthToNodeHalfWidth(0));
		}
		//#End-------------------
		
		//#Region ---Public Properties---
		/// <summary>获取或设置根节点。</summary>
		public QuadNode<T> RootNode
		{
			get { return this.root; }
			set { this.root=value; }
		}
		/// <summary>限制最大深度。</summary>
		public int MaxDepth
		{
			get { return maxDepth; }
			set { maxDepth=value; }
		}
		/// <summary>区域世界大小。</summary>
		public double WorldSize
		{
			get { return worldHalfSize; }
			set { worldHalfSize=value; }
		}
		//#End-------------------

		//#Region ---Methods---
		private double DepthToNodeHalfWidth(int depth)
		{
			// Half-width is worldHalfSize/2^depth*2. With worldHalfSize 100, depth 0 gives 200,
			// depth 1 gives 100 and depth 2 gives 50. Each child is twice the size of the quadrant
			// it is centred on, so neighbouring children overlap. Depth must stay below 31 for the
			// shift to be a positive power of two.
			return worldHalfSize/(1<<depth)*2;
		}
		private double GetOffset(int depth)
		{
			// A child's centre sits worldHalfSize/2^depth away on each axis: 50 at depth 1 and 25
			// at depth 2 for worldHalfSize 100.
			return worldHalfSize/(1<<depth);
		}
		/// <summary>移除节点。</summary>
		public void RemoveNode(QuadNode<T> node)
		{
			// Descendants are unlinked first. Each unlink searches from the root, so the node must
			// still be reachable when its own turn comes.
			for(int i=0;i<4;i++){
				if(node[i]!=null)
					this.RemoveNode(node[i]);
			}
			this.Unlink(this.root,node);
		}
		private bool Unlink(QuadNode<T> parent,QuadNode<T> node)
		{
			// Depth-first search that clears the first child slot holding node. The root itself is
			// never matched because only child slots are compared.
			if(parent==null)
				return false;
			for(int cx=0;cx<2;cx++){
				for(int cy=0;cy<2;cy++){
					if(parent[cx,cy]==node){
						parent[cx,cy]=null;
						return true;
					}
					if(this.Unlink(parent[cx,cy],node))
						return true;
				}
			}
			return false;
		}
		private QuadNode<T> InsertEntity(QuadNode<T> node,T obj,IAABBMaster bvMaster)
		{
			return this.TravelToDestination(node,new InsertWorker<T>(obj),bvMaster);
		}
		/// <summary>插入实体。</summary>
		public QuadNode<T> InsertEntity(T obj,IAABBMaster bvMaster)
		{
			return this.InsertEntity(this.root,obj,bvMaster);
		}
		private QuadNode<T> RemoveEntity(QuadNode<T> node,T obj,IAABBMaster bvMaster)
		{
			return this.TravelToDestination(node,new RemoveWorker<T>(obj),bvMaster);
		}
		/// <summary>移除实体。</summary>
		public QuadNode<T> RemoveEntity(T obj,IAABBMaster bvMaster)
		{
			// The removal walk follows the same path as insertion, so the box must lead to the
			// node the entity was inserted into; otherwise the entity stays where it is.
			return this.RemoveEntity(this.root,obj,bvMaster);
		}
		/// <summary>寻找目标节点。</summary>
		/// <returns>按照worker的意愿成功执行了DoWhenFulfill函数的节点。
		/// 否则为null，表示无法在此处进行操作(特殊情形才会出现)。
		/// </returns>
		public QuadNode<T> TravelToDestination(QuadNode<T> node,QuadTreeWorker<T> worker,IAABBMaster bvMaster)
		{
			// Trace is called for each node the walk passes through, including the one where it
			// stops.
			worker.Trace(node);
			if(node.Depth<maxDepth)
			{
				// The child quadrant is picked from the sign of the entity's centre relative to
				// this node. A zero offset goes to the positive side (index 1).
				PointD dirPointD=new PointD(bvMaster.GetCenter())-node.Center;
				
				double dirX=1.0;
				double dirY=1.0;
				int cx=1;
				int cy=1;
				if(dirPointD.X<0)
				{
					dirX=-1;
					cx=0;
				}
				if(dirPointD.Y<0)
				{
					dirY=-1;
					cy=0;
				}
				int childDepth=node.Depth+1;
				double halfWidth=this.DepthToNodeHalfWidth(childDepth);
				double offset=this.GetOffset(childDepth);
				PointD pos=new PointD(node.Center.X+offset*dirX, node.Center.Y+offset*dirY);
				// Descend only if the entity's box fits entirely inside the child's box. Root
				// (0,0), worldHalfSize 100 and an entity at (30,-10) with half-size 5 pick child
				// (1,0) at (50,-50) with half-width 100. Offsets 20 and 40 plus 5 stay within 100,
				// so the walk goes down.
				if(bvMaster.IsInBound(pos,new SizeD(halfWidth,halfWidth)))
				{
					if(node[cx,cy]==null)
					{
						QuadNode<T> child;
						worker.SupportAbsenceChild(out child,childDepth,pos,halfWidth);
						node[cx,cy]=child;
					}
					// A worker that does not supply a missing child ends the walk with null.
					if(node[cx,cy]!=null){
						return TravelToDestination(node[cx,cy],worker,bvMaster);
					}else{
						return null;
					}
				}
			}
			// The walk stops here when maxDepth is reached or the entity's box does not fit the
			// chosen child.
			if(worker.DoWhenFulfill(node))
				return node;
			return null;
		}
		/// <summary>搜索重叠的节点。</summary>
		public void SearchOverlap(QuadNode<T> node, QuadTreeWorker<T> worker,IAABBMaster aabbMaster)
		{
			if(node==null)
				return;
			// The whole tree is visited whether or not a node overlaps. Overlapping nodes go to
			// DoWhenFulfill and the rest go to DoWhenNotFulfill.
			if(aabbMaster.IsOverlap(node.Center,new SizeD(node.HalfWidth,node.HalfWidth)))
			{
				worker.DoWhenFulfill(node);
			}else{
				worker.DoWhenNotFulfill(node);
			}
			for(int i=0;i<4;i++){
				if(node[i]!=null)
					SearchOverlap(node[i],worker,aabbMaster);
			}
		}
		/// <summary>遍历整颗树。</summary>
		public void TravelTree(QuadNode<T> node, QuadTreeWorker<T> worker,QuadTreeCuller culler)
		{
			if(node==null)
				return;
			// A culled node is skipped together with its whole subtree.
			if(culler.CanCulling(node))
				return;
			// A parent is handed to the worker before its children, which are visited in index
			// order 0 to 3.
			worker.DoWhenFulfill(node);
			for(int i=0;i<4;i++){
				if(node[i]!=null)
					TravelTree(node[i],worker,culler);
			}
		}
		/// <summary>遍历整颗树。</summary>
		public void TravelAll(QuadTreeWorker<T> worker,QuadTreeCuller culler)
		{
			TravelTree(this.root,worker,culler);
		}
		//#End------------------
	}
}
