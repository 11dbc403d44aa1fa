/*
 * A double-precision 2D vector with polar construction, normalisation, cross product, rotation and
 * scalar arithmetic. Every operation returns a new value, and explicit conversions link it to
 * PointD and PointF.
 */
using System;
using System.Drawing;
namespace RenvoZa.Drawing.Geo
{
	/// <summary>2D向量。角度单位为弧度。</summary>
	[Serializable]
	public struct Vector:IPointD
	{
		//#Region ---Constructors---
		public Vector(double x,double y)
		{
			this.x=x;
			this.y=y;
		}
		//#End------------------
		
		//#Region ---Public Properties---
		public static readonly Vector Empty=new Vector(0,0);
		public double X
		{
			get { return x; }
		}
		public double Y
		{
			get { return y; }
		}
		/// <summary>与X轴的夹角(-π..π)。</summary>
		public double Angle
		{
			// Atan2 takes y first, so (0,1) gives π/2 and (-1,0) gives π.
			get { return Math.Atan2(y,x); }
		}
		public double Magnitude
		{
			get { return Math.Sqrt(x*x+y*y); }
		}
		public bool IsEmpty
		{
			get { return x==0 && y==0; }
		}
		//#End-------------------
		
		//#Region ---Methods---
		/// <summary>由长度和角度构造向量。</summary>
		public static Vector PolarTo(double length,double angle)
		{
			// PolarTo(2, π/2) gives about (0,2), with cos leaving a tiny rounding remainder in x.
			return new Vector(length*Math.Cos(angle),length*Math.Sin(angle));
		}
		/// <summary>单位向量；零向量原样返回。</summary>
		public static Vector Normalize(Vector v)
		{
			double m=v.Magnitude;
			// The zero check avoids dividing by zero, which would produce NaN components.
			return m==0? v : v/m;
		}
		public static Vector Middle(Vector a,Vector b)
		{
			return (a+b)/2;
		}
		/// <summary>叉积(z分量)。</summary>
		public static double Cross(Vector a,Vector b)
		{
			// The result is positive when b lies counterclockwise from a: Cross((1,0),(0,1)) is 1,
			// swapping the arguments gives -1, and zero means the vectors are parallel.
			return a.x*b.y-a.y*b.x;
		}
		/// <summary>返回旋转后的新向量，本身不变。</summary>
		public Vector Rotate(double angle)
		{
			double c=Math.Cos(angle);
			double s=Math.Sin(angle);
			// This is the same counterclockwise rotation as Matrix2D.Rotate but in radians: π/2
			// sends (1,0) to about (0,1).
			return new Vector(x*c-y*s,x*s+y*c);
		}
		public static Vector operator+(Vector a,Vector b)
		{
			return new Vector(a.x+b.x,a.y+b.y);
		}
		public static Vector operator-(Vector a,Vector b)
		{
			return new Vector(a.x-b.x,a.y-b.y);
		}
		public static Vector operator-(Vector v)
		{
			return new Vector(-v.x,-v.y);
		}
		public static Vector operator*(Vector v,double d)
		{
			return new Vector(v.x*d,v.y*d);
		}
		public static Vector operator/(Vector v,double d)
		{
			return new Vector(v.x/d,v.y/d);
		}
		public static explicit operator PointF(Vector v)
		{
			// Narrowing to float can lose precision.
			return new PointF((float)v.x,(float)v.y);
		}
		public static explicit operator Vector(PointF p)
		{
			return new Vector(p.X,p.Y);
		}
		public static explicit operator PointD(Vector v)
		{
			return new PointD(v.x,v.y);
		}
		public static explicit operator Vector(PointD p)
		{
			return new Vector(p.X,p.Y);
		}
		public override string ToString()
		{
			return "{X="+x+",Y="+y+"}";
		}
		//#End------------------
		
		private double x;
		private double y;
	}
}
