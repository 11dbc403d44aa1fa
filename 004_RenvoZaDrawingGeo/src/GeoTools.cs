/*
 * Projects a point onto the line through a segment and reports whether the projection falls
 * between the segment's ends.
 */
namespace RenvoZa.Drawing.Geo
{
	/// <summary>几何工具。</summary>
	public static class GeoTools
	{
		/// <summary>求点到线段的垂足。</summary>
		/// <param name="lineStart">线段起点</param>
		/// <param name="lineEnd">线段终点</param>
		/// <param name="p">点</param>
		/// <param name="foot">垂足(在直线上)</param>
		/// <returns>垂足是否落在线段上(含端点)；线段长度为0时为false</returns>
		public static bool GetPerpendicularIntersection(PointD lineStart, PointD lineEnd, PointD p, ref PointD foot)
		{
			PointD d=lineEnd-lineStart;
			double lengthSq=d.X*d.X+d.Y*d.Y;
			// A zero-length segment returns before foot is written, so the caller's foot keeps its
			// value.
			if(lengthSq==0)
				return false;
			// t is the position along the segment: for (0,0)-(4,0) and p (2,3), t is 0.5, foot is
			// (2,0) and the result is true.
			double t=((p.X-lineStart.X)*d.X+(p.Y-lineStart.Y)*d.Y)/lengthSq;
			foot=new PointD(lineStart.X+d.X*t, lineStart.Y+d.Y*t);
			return 0<=t && t<=1;
		}
	}
}
