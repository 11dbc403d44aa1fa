/*
 * Null-object IMatrix2D. All mutators do nothing, IsEmpty is true and IsInvertible is false.
 * Scalar transforms and inverses return 0, point and distance variants return new T(), and
 * TransformPoins returns null. Code holding an IMatrix2D can use it where no real transform
 * exists.
 */
using System.Collections.Generic;
namespace RenvoZa.Drawing.Geo
{
	/// <summary>空2D矩阵。</summary>
	public class NullMatrix2D:IMatrix2D
	{
		//#Region ---成员---
		private Matrix3x3 mt=new Matrix3x3();
		//#End------------
		
		//#Region ---Override func---
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			// An instance equals itself. Otherwise it equals any IMatrix2D whose IsEmpty is also
			// true, whatever its contents.
			if(object.ReferenceEquals(this,obj)) return true;
			if(null==obj) return false;
			// A non-IMatrix2D argument makes this cast throw.
			IMatrix2D m2d=(IMatrix2D)obj;
			return m2d.IsEmpty==this.IsEmpty;
		}
		//#End--------------
		
		//#Region ---接口实现：IMatrix2D---
		public Matrix3x3 Elements
		{
			// Returns the internal default-built Matrix3x3; the setter discards its value.
			get { return this.mt; }
			set { }
		}
		public double OffsetX
		{
			// Offsets read as 0 and ignore assignment.
			get { return 0; }
			set { }
		}
		public double OffsetY
		{
			get { return 0; }
			set { }
		}
		public void Reset()
		{
		}
		public void Multiply(IMatrix2D matrix)
		{
		}
		public void Multiply(IMatrix2D matrix, OperationOrder order)
		{
		}
		public void Scale(double scaleX, double scaleY, OperationOrder order)
		{
		}
		public void Scale(double scaleX, double scaleY)
		{
		}
		public void Scale(IPointD scale)
		{
		}
		public void Translate(double offsetX, double offsetY, OperationOrder order)
		{
		}
		public void Translate(double offsetX, double offsetY)
		{
		}
		public void Translate(IPointD point, OperationOrder order)
		{
		}
		public void Translate(IPointD point)
		{
		}
		public void Rotate(double angle, OperationOrder order)
		{
		}
		public void Rotate(double angle)
		{
		}
		public void RotateAt(double angle, IPointD point, OperationOrder order)
		{
		}
		public void RotateAt(double angle, IPointD point)
		{
		}
		public void RotateAt(double angle, double x, double y, OperationOrder order)
		{
		}
		public void RotateAt(double angle, double x, double y)
		{
		}
		public void ShareX(double angle)
		{
		}
		public void ShareX(double angle, OperationOrder order)
		{
		}
		public bool IsInvertible
		{
			get { return false; }
		}
		public void Invert()
		{
		}
		public IMatrix2D CreateInversion()
		{
			// The inversion is another null matrix rather than this instance.
			return new NullMatrix2D();
		}
		public double InvertX(double x)
		{
			return 0;
		}
		public double InvertY(double y)
		{
			return 0;
		}
		public T InvertPoint<T>(double x,double y)
			where T:IPointD,new()
		{
			return new T();
		}
		public T InvertPoint<T>(IPointD point)
			where T:IPointD,new()
		{
			return new T();
		}
		public T InvertDistance<T>(double x,double y)
			where T:IPointD,new()
		{
			return new T();
		}
		public T InvertDistance<T>(T d)
			where T:IPointD,new()
		{
			return new T();
		}
		public double InvertWidth(double x)
		{
			return 0;
		}
		public double InvertHeight(double y)
		{
			return 0;
		}
		public double TransformX(double x)
		{
			return 0;
		}
		public double TransformY(double y)
		{
			return 0;
		}
		/// <summary>
		/// Returns null rather than an empty list, so callers must check before using the result.
		/// </summary>
		public List<T> TransformPoins<T>(List<IPointD> points)
			where T:IPointD,new()
		{
			return null;
		}
		public T TransformPoint<T>(double x,double y)
			where T:IPointD,new()
		{
			return new T();
		}
		public T TransformPoint<T>(IPointD point)
			where T:IPointD,new()
		{
			return new T();
		}
		public T TransformDistance<T>(double x,double y)
			where T:IPointD,new()
		{
			return new T();
		}
		public T TransformDistance<T>(T d)
			where T:IPointD,new()
		{
			return new T();
		}
		public double TransformWidth(double width)
		{
			return 0;
		}
		public double TransformHeight(double height)
		{
			return 0;
		}
		/// <summary>
		/// GetClone yields a new NullMatrix2D, unlike Clone.
		/// </summary>
		public IMatrix2D GetClone()
		{
			return new NullMatrix2D();
		}
		public bool IsEmpty
		{
			get { return true; }
		}
		public object Clone()
		{
			// Clone returns null, so cloning through ICloneable gives no object; use GetClone for
			// a copy.
			return null;
		}
		//#End-----------------------
	}
}
