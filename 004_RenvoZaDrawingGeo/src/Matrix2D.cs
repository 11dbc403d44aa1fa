/*
 * An affine 2D transform held as a 3x3 matrix and changed in place. Scale, Translate, Rotate,
 * RotateAt and ShareX each build a basic matrix and combine it with the current one through the
 * private Multiply. The Transform and Invert members then map points, distances or single
 * coordinates forward or backward, using Apply where the third column counts only for points.
 * Clone copies the matrix, while the constructor and Elements share it by reference.
 */
using System;
using System.Collections.Generic;
namespace RenvoZa.Drawing.Geo
{
	/// <summary>
	/// 2D仿射矩阵。点按列向量(x,y,1)相乘，平移量在第3列。
	/// 不带顺序参数的操作使用 Prepend：新操作先作用于点，再作用已有的变换。
	/// </summary>
	public class Matrix2D:IMatrix2D,System.ICloneable
	{
		//#Region ---成员---
		private Matrix3x3 mt;
		//#End-------------
		
		//#Region ---Constructors---
		/// <summary>构造 单位矩阵 实例。</summary>
		public Matrix2D():this(new Matrix3x3()){}
		/// <summary>以指定元素构造 实例。</summary>
		public Matrix2D(Matrix3x3 elements)
		{
			// The given matrix is stored without copying, so later indexer writes to that object
			// also change this transform.
			this.mt=elements;
		}
		//#End------------------
		
		//#Region ---接口实现：IMatrix2D---
		public bool IsEmpty
		{
			get { return false; }
		}
		public Matrix3x3 Elements
		{
			get { return this.mt; }
			set { this.mt=value; }
		}
		public double OffsetX
		{
			get { return mt[0,2]; }
			// Writes into the current matrix object itself, so a Matrix3x3 read from Elements
			// before this call sees the new offset too.
			set { mt[0,2]=value; }
		}
		public double OffsetY
		{
			get { return mt[1,2]; }
			set { mt[1,2]=value; }
		}
		public void Reset()
		{
			this.mt=new Matrix3x3();
		}
		public void Multiply(IMatrix2D matrix)
		{
			Multiply(matrix,OperationOrder.Prepend);
		}
		public void Multiply(IMatrix2D matrix, OperationOrder order)
		{
			Multiply(matrix.Elements,order);
		}
		private void Multiply(Matrix3x3 m, OperationOrder order)
		{
			// Append multiplies on the left, so m acts after the existing transform; Prepend
			// multiplies on the right, so m acts first. Example: after Translate(5,0) and then
			// Scale(2,2), both prepended, (1,0) is scaled to (2,0) and then moved to (7,0).
			this.mt=(order==OperationOrder.Append)? m*this.mt : this.mt*m;
		}
		public void Scale(double scaleX, double scaleY, OperationOrder order)
		{
			Multiply(new Matrix3x3(scaleX,0,0, 0,scaleY,0, 0,0,1),order);
		}
		public void Scale(double scaleX, double scaleY)
		{
			Scale(scaleX,scaleY,OperationOrder.Prepend);
		}
		public void Scale(IPointD scale)
		{
			Scale(scale.X,scale.Y);
		}
		public void Translate(double offsetX, double offsetY, OperationOrder order)
		{
			Multiply(new Matrix3x3(1,0,offsetX, 0,1,offsetY, 0,0,1),order);
		}
		public void Translate(double offsetX, double offsetY)
		{
			Translate(offsetX,offsetY,OperationOrder.Prepend);
		}
		public void Translate(IPointD point, OperationOrder order)
		{
			Translate(point.X,point.Y,order);
		}
		public void Translate(IPointD point)
		{
			Translate(point.X,point.Y);
		}
		/// <summary>绕原点逆时针旋转(角度单位：度)。</summary>
		public void Rotate(double angle, OperationOrder order)
		{
			double r=angle*Math.PI/180;
			double c=Math.Cos(r);
			double s=Math.Sin(r);
			// Turns counterclockwise when y points up: 90 degrees sends (1,0) to (0,1).
			Multiply(new Matrix3x3(c,-s,0, s,c,0, 0,0,1),order);
		}
		public void Rotate(double angle)
		{
			Rotate(angle,OperationOrder.Prepend);
		}
		public void RotateAt(double angle, IPointD point, OperationOrder order)
		{
			RotateAt(angle,point.X,point.Y,order);
		}
		public void RotateAt(double angle, IPointD point)
		{
			RotateAt(angle,point.X,point.Y);
		}
		public void RotateAt(double angle, double x, double y, OperationOrder order)
		{
			// Built with prepends, so the composed matrix first shifts (x,y) to the origin, then
			// rotates, then shifts back; the point (x,y) itself stays fixed.
			Matrix2D m=new Matrix2D();
			m.Translate(x,y);
			m.Rotate(angle);
			m.Translate(-x,-y);
			Multiply(m,order);
		}
		public void RotateAt(double angle, double x, double y)
		{
			RotateAt(angle,x,y,OperationOrder.Prepend);
		}
		/// <summary>沿X方向错切(角度单位：度)。</summary>
		public void ShareX(double angle)
		{
			ShareX(angle,OperationOrder.Prepend);
		}
		public void ShareX(double angle, OperationOrder order)
		{
			// Adds tan(angle) times y to x: 45 degrees sends (0,1) to (1,1), and near 90 degrees
			// the tangent grows without bound.
			Multiply(new Matrix3x3(1,Math.Tan(angle*Math.PI/180),0, 0,1,0, 0,0,1),order);
		}
		public bool IsInvertible
		{
			// Only an exactly zero determinant counts as singular; a tiny nonzero determinant
			// passes.
			get { return mt.Determinant()!=0; }
		}
		public void Invert()
		{
			if(!IsInvertible) throw new InvalidOperationException("Matrix is not invertible.");
			this.mt=mt.GetInverse();
		}
		public IMatrix2D CreateInversion()
		{
			// Works on a clone, so this transform is unchanged; a singular matrix makes it throw
			// the same exception as Invert.
			Matrix2D m=(Matrix2D)Clone();
			m.Invert();
			return m;
		}
		//#End-----------------------
		
		//#Region ---接口实现：ITransformable---
		private static T Make<T>(double x,double y)
			where T:IPointD,new()
		{
			return (T)Activator.CreateInstance(typeof(T),x,y);
		}
		/// <summary>
		/// Results are built through a constructor taking two doubles, which PointD and Vector both
		/// have; a type without one fails at run time.
		/// </summary>
		private static T Apply<T>(Matrix3x3 m,double x,double y,double w)
			where T:IPointD,new()
		{
			// w=1 for a point, w=0 for a distance, so a distance takes no offset.
			return Make<T>(m[0,0]*x+m[0,1]*y+m[0,2]*w, m[1,0]*x+m[1,1]*y+m[1,2]*w);
		}
		public double TransformX(double x)
		{
			// Maps x with only the x scale and x offset, so rotation or shear terms take no part;
			// TransformY does the same on the y axis.
			return mt[0,0]*x+mt[0,2];
		}
		public double TransformY(double y)
		{
			return mt[1,1]*y+mt[1,2];
		}
		/// <summary>
		/// Each element is mapped as a point, offset included, into a new list.
		/// </summary>
		public List<T> TransformPoins<T>(List<IPointD> points)
			where T:IPointD,new()
		{
			return points.ConvertAll(p=>TransformPoint<T>(p));
		}
		public T TransformPoint<T>(double x,double y)
			where T:IPointD,new()
		{
			return Apply<T>(mt,x,y,1);
		}
		public T TransformPoint<T>(IPointD point)
			where T:IPointD,new()
		{
			return TransformPoint<T>(point.X,point.Y);
		}
		public T TransformDistance<T>(double x,double y)
			where T:IPointD,new()
		{
			return Apply<T>(mt,x,y,0);
		}
		public T TransformDistance<T>(T d)
			where T:IPointD,new()
		{
			return TransformDistance<T>(d.X,d.Y);
		}
		public double TransformWidth(double width)
		{
			return mt[0,0]*width;
		}
		public double TransformHeight(double height)
		{
			return mt[1,1]*height;
		}
		public double InvertX(double x)
		{
			// Computes the full inverse on every call; callers must make sure of IsInvertible,
			// since only Invert tests it.
			Matrix3x3 inv=mt.GetInverse();
			return inv[0,0]*x+inv[0,2];
		}
		public double InvertY(double y)
		{
			Matrix3x3 inv=mt.GetInverse();
			return inv[1,1]*y+inv[1,2];
		}
		public T InvertPoint<T>(double x,double y)
			where T:IPointD,new()
		{
			return Apply<T>(mt.GetInverse(),x,y,1);
		}
		public T InvertPoint<T>(IPointD point)
			where T:IPointD,new()
		{
			return InvertPoint<T>(point.X,point.Y);
		}
		public T InvertDistance<T>(double x,double y)
			where T:IPointD,new()
		{
			return Apply<T>(mt.GetInverse(),x,y,0);
		}
		public T InvertDistance<T>(T d)
			where T:IPointD,new()
		{
			return InvertDistance<T>(d.X,d.Y);
		}
		public double InvertWidth(double x)
		{
			return mt.GetInverse()[0,0]*x;
		}
		public double InvertHeight(double y)
		{
			return mt.GetInverse()[1,1]*y;
		}
		//#End-----------------------
		
		//#Region ---ICloneable---
		public object Clone()
		{
			// Copies the element array, so the clone and this instance change independently.
			return new Matrix2D(mt.GetClone());
		}
		//#End--------------------
	}
}
