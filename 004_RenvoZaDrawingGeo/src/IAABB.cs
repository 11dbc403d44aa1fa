/*
 * Defines a box as a centre plus a half-size. IAABBMaster adds the point, containment and overlap
 * queries that QuadTree uses to route entities and to search.
 */
namespace RenvoZa.Drawing.Geo
{
	/// <summary>AABB, 坐标中心对齐的方形包围盒。</summary>
	public interface IAABB
	{
		IPointD GetCenter();
		ISizeD GetHalfSize();
	}
	public interface IAABBMaster:IAABB
	{
		/// <summary>判断点是否存在于当前的aabb当中。</summary>
		/// <returns>是否在</returns>
		bool IsInPoint(IPointD p);
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否存在</returns>
		bool IsInBound(IPointD center, ISizeD halfSize);
		/// <summary>判断是否与指定的aabb重叠。</summary>
		/// <returns>是否重叠</returns>
		bool IsOverlap(IPointD center,ISizeD halfSize);
	}
}
