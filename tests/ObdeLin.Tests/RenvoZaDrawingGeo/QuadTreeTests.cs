/*
 * Exercises the quad tree through insert, overlap search and remove. Each Entity records the node
 * it lands in through SetNode, and a Collector worker gathers the objects of every node passed to
 * DoWhenFulfill, so a query returns the entities stored in the nodes its box reaches.
 */
using System.Collections.Generic;
using RenvoZa.Drawing;
using RenvoZa.Drawing.Geo;
using Xunit;

namespace ObdeLin.Tests.RenvoZaDrawingGeo {
	public class QuadTreeTests {
		/// <summary>
		/// Keeps whatever node SetNode hands over, so the test can compare it with the node
		/// InsertEntity returns.
		/// </summary>
		class Entity : INodeable {
			public AABB Box;
			public object Node;
			public void SetNode<T>(QuadNode<T> node) where T : INodeable { Node = node; }
		}

		class Collector : QuadTreeWorker<Entity> {
			public readonly List<Entity> Found = new List<Entity>();
			public override bool DoWhenFulfill(QuadNode<Entity> node) {
				Found.AddRange(node.Objects);
				return true;
			}
		}

		/// <summary>
		/// Searches from the root with a box built from (x, y, 10, 10) and returns everything the
		/// collector gathered.
		/// </summary>
		static List<Entity> Query(QuadTree<Entity> tree, double x, double y) {
			var worker = new Collector();
			tree.SearchOverlap(tree.RootNode, worker, new AABBMaster(new AABB(x, y, 10.0, 10.0)));
			return worker.Found;
		}

		[Fact]
		public void InsertQueryRemove() {
			var tree = new QuadTree<Entity>(PointD.Zero, 4, 100);
			var near = new Entity { Box = new AABB(50.0, 50.0, 5.0, 5.0) };
			var far = new Entity { Box = new AABB(-50.0, -50.0, 5.0, 5.0) };
			var node = tree.InsertEntity(near, new AABBMaster(near.Box));
			tree.InsertEntity(far, new AABBMaster(far.Box));
			Assert.Same(node, near.Node);
			// The entity ends up at depth 4, the same number the tree was constructed with.
			Assert.Equal(4, node.Depth);
			// The two boxes lie on opposite sides of the origin, at +50 and -50, so each query
			// finds only its own entity.
			Assert.Equal(new[] { near }, Query(tree, 50, 50));
			Assert.Equal(new[] { far }, Query(tree, -50, -50));
			Assert.Same(node, tree.RemoveEntity(near, new AABBMaster(near.Box)));
			Assert.Empty(Query(tree, 50, 50));
		}

		[Fact]
		public void RemovingFromAnEmptyBranchFindsNoNode() {
			var tree = new QuadTree<Entity>(PointD.Zero, 4, 100);
			var e = new Entity { Box = new AABB(50.0, 50.0, 5.0, 5.0) };
			// Nothing was inserted, so removal finds no node and returns null rather than
			// throwing.
			Assert.Null(tree.RemoveEntity(e, new AABBMaster(e.Box)));
		}
	}
}
