/*
 * Wraps one axis-aligned box, stored as a centre and a half-size, and answers point-inside,
 * overlap, containment, segment and triangle queries against it. Instance methods pass their own
 * box into static overloads. Those overloads unpack IAABB values into centres and half-sizes and
 * end in a few core tests that compare centre distances on each axis. The box is read from the
 * constructor argument once, and nothing in this class changes it afterward.
 */
using System;
namespace RenvoZa.Drawing.Geo
{
	/// <summary>AABB管理器。</summary>
	public class AABBMaster:IAABBMaster
	{
		//#Region ---成员---
		protected AABB aabb;
		//#End-------------
		
		//#Region ---构造函数---
		public AABBMaster(IAABB bv)
		{
			// Only the argument's centre and half-size are kept; the argument itself is not
			// stored.
			aabb=new AABB(bv.GetCenter(), bv.GetHalfSize());
		}
		//#End-----------------
		
		//#Region ---方法---
		#region ---接口：IAABB---
		public IPointD GetCenter(){
			return aabb.Center;
		}
		public ISizeD GetHalfSize(){
			return aabb.HalfSize;
		}
		#endregion ---接口：IAABB---
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否在</returns>
		public bool IsInPoint(IPointD p)
		{
			// Delegates to the static chain, which ends in the double-valued core test.
			return IsInPoint(this.aabb,p);
		}
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否在</returns>
		public static bool IsInPoint(IAABB aabb,IPointD p)
		{
			return IsInPoint(
				aabb.GetCenter(),
				aabb.GetHalfSize(),
				p
			);
		}
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否在</returns>
		public static bool IsInPoint(IAABB aabb, int x, int y)
		{
			return IsInPoint(
				aabb.GetCenter(),
				aabb.GetHalfSize(),
				x,y
			);
		}
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否在</returns>
		public static bool IsInPoint(IPointD center,ISizeD halfSize,IPointD p)
		{
			return IsInPoint(
				center,
				halfSize,
				p.X,p.Y
			);
		}
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否在</returns>
		public static bool IsInPoint(IPointD center,ISizeD halfSize, int x, int y)
		{
			// The edge counts as inside. Centre (0,0), half-size (2,1) and point (2,0.5) give
			// |0-2|=2, which is not more than 2, and 0.5≤1, so the result is true.
			if(Math.Abs(center.X-x) > halfSize.Width)
				return false;
			if(Math.Abs(center.Y-y) > halfSize.Height)
				return false;
			return true;
		}
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否在</returns>
		public static bool IsInPoint(IPointD center,ISizeD halfSize, double x, double y)
		{
			// Same rule as the int overload, applied to fractional coordinates.
			if(Math.Abs(center.X-x) > halfSize.Width)
				return false;
			if(Math.Abs(center.Y-y) > halfSize.Height)
				return false;
			return true;
		}
		/// <summary>判断是否与指定的aabb重叠。</summary>
		/// <returns>是否重叠</returns>
		public bool IsOverlap(IAABB aabb)
		{
			// Overlap is symmetric, so the argument order passed on does not change the answer.
			return IsOverlap(aabb.GetCenter(),aabb.GetHalfSize());
		}
		/// <summary>判断是否与指定的aabb重叠。</summary>
		/// <returns>是否重叠</returns>
		public bool IsOverlap(IPointD center,ISizeD halfSize)
		{
			return IsOverlap(
				this.aabb,
				center,
				halfSize
			);
		}
		/// <summary>判断是否与指定的aabb重叠。</summary>
		/// <returns>是否重叠</returns>
		public static bool IsOverlap(IAABB aabb, IPointD center,ISizeD halfSize)
		{
			return IsOverlap(
				aabb.GetCenter(),
				aabb.GetHalfSize(),
				center,
				halfSize
			);
		}
		/// <summary>判断是否与指定的aabb重叠。</summary>
		/// <returns>是否重叠</returns>
		public static bool IsOverlap(IAABB aabb1,IAABB aabb2)
		{
			return IsOverlap(
				aabb1.GetCenter(),
				aabb1.GetHalfSize(),
				aabb2.GetCenter(),
				aabb2.GetHalfSize());
		}
		/// <summary>判断是否与指定的aabb重叠。</summary>
		/// <returns>是否重叠</returns>
		public static bool IsOverlap(IPointD center1,ISizeD halfSize1,IPointD center2,ISizeD halfSize2)
		{
			// Two boxes overlap unless, on some axis, the gap between centres exceeds the summed
			// half-sizes. Centres 0 and 5 with half-widths 2 and 3 give 5, not more than 5, so
			// boxes that only touch count as overlapping.
			if(Math.Abs(center1.X-center2.X) > halfSize1.Width+halfSize2.Width)
				return false;
			if(Math.Abs(center1.Y-center2.Y) > halfSize1.Height+halfSize2.Height)
				return false;
			return true;
		}
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否存在</returns>
		public bool IsInBound(IAABB aabb)
		{
			return IsInBound(aabb.GetCenter(),aabb.GetHalfSize());
		}
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否存在</returns>
		public bool IsInBound(IPointD center, ISizeD halfSize)
		{
			// Tests whether this box lies wholly inside the given one; Contains asks the reverse
			// question.
			return IsInBound(this.aabb,center,halfSize);
		}
		/// <summary>判断是否包含指定的aabb。</summary>
		/// <returns>是否包含</returns>
		public bool Contains(IAABB aabb)
		{
			return Contains(aabb.GetCenter(),aabb.GetHalfSize());
		}
		/// <summary>判断是否包含指定的aabb。</summary>
		/// <returns>是否包含</returns>
		public bool Contains(IPointD center, ISizeD halfSize)
		{
			// The arguments are swapped relative to IsInBound, so this tests whether the given box
			// lies inside this one.
			return IsInBound(
				center, halfSize,
				aabb.Center, aabb.HalfSize
			);
		}
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否存在</returns>
		public static bool IsInBound(IAABB aabb,IPointD center, ISizeD halfSize)
		{
			return IsInBound(
				aabb.GetCenter(),
				aabb.GetHalfSize(),
				center,
				halfSize
			);
		}
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否存在</returns>
		public static bool IsInBound(IAABB aabb1,IAABB aabb2)
		{
			return IsInBound(
				aabb1.GetCenter(),
				aabb1.GetHalfSize(),
				aabb2.GetCenter(),
				aabb2.GetHalfSize()
			);
		}
		/// <summary>判断是否存在于指定的aabb当中。</summary>
		/// <returns>是否存在</returns>
		public static bool IsInBound(IPointD center1,ISizeD halfSize1,IPointD center2, ISizeD halfSize2)
		{
			// Box 1 fits in box 2 when, on each axis, the centre offset plus half-size 1 does not
			// exceed half-size 2. Centres (1,0) and (0,0) with half-sizes (1,1) and (2,2) give
			// 1+1≤2 and 0+1≤2, so it fits, with touching edges included.
			PointD offset = PointD.Abs(new PointD(center2)-new PointD(center1));
			if(halfSize2.Width < offset.X+halfSize1.Width)
				return false;
			if(halfSize2.Height < offset.Y+halfSize1.Height)
				return false;
			return true;
		}
		/// <summary>判断线段是否与方块相交。</summary>
		/// <returns>是否重叠.</returns>
		/// <remarks>
		/// 参考:
		/// Real-Time Collision Detection
		/// </remarks>
		public static bool IsIntersect(IAABB aabb,IPointD p1,IPointD p2)
		{
			// Separating-axis test that treats the segment as a box with its midpoint as centre
			// and half its extent per axis; the X axis is checked first.
			double cenX=(p1.X+p2.X)*0.5;
			double tempLen0X=cenX - aabb.GetCenter().X;
			double eX=Math.Abs((p2.X-p1.X)*0.5);
			if (Math.Abs(tempLen0X) > aabb.GetHalfSize().Width + eX) 
				return false;
			// The Y axis is checked the same way.
			double cenY=(p1.Y+p2.Y)*0.5;
			double tempLen0Y=cenY - aabb.GetCenter().Y;
			double eY=Math.Abs((p2.Y-p1.Y)*0.5);
			if (Math.Abs(tempLen0Y) > aabb.GetHalfSize().Height + eY) 
				return false;
			eX+=double.Epsilon;
			eY+=double.Epsilon;
			// The last axis is the segment's normal. tempLen1 is the cross product of the centre
			// offset and the segment's half direction, and it is compared with the box's radius
			// projected onto that normal.
			double tempLen1 = tempLen0X * (p2.Y-p1.Y)*0.5-tempLen0Y*(p2.X-p1.X)*0.5;
			if(Math.Abs(tempLen1) > (aabb.GetHalfSize().Width * eY+aabb.GetHalfSize().Height * eX))
				return false;
			return true;
		}
		/// <summary>判断三角形是否与方块重叠。</summary>
		/// <returns>是否重叠</returns>
		public static bool IsOverlapTriangle(IAABB aabb,IPointD a,IPointD b,IPointD c)
		{
			// Triangle vertices are moved into box-centred coordinates, so the box spans [-half,
			// half] on each axis.
			PointD f0=(PointD)a-new PointD(aabb.GetCenter());
			PointD f1=(PointD)b-new PointD(aabb.GetCenter());
			PointD f2=(PointD)c-new PointD(aabb.GetCenter());
			PointD e0=f1-f0;
			PointD e1=f2-f1;
			PointD e2=f0-f2;
			
			double val,clp,len;
			// For edge e0, f0 and f1 share the projection val on the edge normal, and f2 gives
			// clp. The triangle is separated if the smaller projection exceeds the box radius len
			// or the larger falls below -len.
			val=f0.X*f1.Y-f0.Y*f1.X;
			clp=f2.X*(f1.Y-f0.Y)-f2.Y*(f1.X-f0.X);
			len=aabb.GetHalfSize().Height*Math.Abs(e0.X)+aabb.GetHalfSize().Width*Math.Abs(e0.Y);
			if(Math.Max(-Math.Max(val,clp), Math.Min(val,clp))> len)
				return false;
			val=f1.X*f2.Y-f1.Y*f2.X;
			clp=f0.X*(f2.Y-f1.Y)-f0.Y*(f2.X-f1.X);
			len=aabb.GetHalfSize().Height*Math.Abs(e1.X)+aabb.GetHalfSize().Width*Math.Abs(e1.Y);
			if(Math.Max(-Math.Max(val,clp), Math.Min(val,clp))> len)
				return false;
			val=f2.X*f0.Y-f2.Y*f0.X;
			clp=f1.X*(f0.Y-f2.Y)-f1.Y*(f0.X-f2.X);
			len=aabb.GetHalfSize().Height*Math.Abs(e2.X)+aabb.GetHalfSize().Width*Math.Abs(e2.Y);
			if(Math.Max(-Math.Max(val,clp), Math.Min(val,clp))> len)
				return false;
			// After the three edge normals come the box's own X and Y axes: the triangle's
			// coordinate range must reach into [-half, half].
			if(Math.Max(f0.X,Math.Max(f1.X,f2.X))<-aabb.GetHalfSize().Width||Math.Min(f0.X,Math.Min(f1.X,f2.X))>aabb.GetHalfSize().Width)
				return false;
			if(Math.Max(f0.Y,Math.Max(f1.Y,f2.Y))<-aabb.GetHalfSize().Height||Math.Min(f0.Y,Math.Min(f1.Y,f2.Y))>aabb.GetHalfSize().Height)
				return false;
			// None of the five axes separates the shapes, so they overlap, touching included.
			return true;
		}
		//#End-------------------
	}
}
