/*
 * Three-element column vector backed by its own array. It supports element access, element-wise
 * addition and subtraction that return new instances, value equality and copying.
 */
using System;
namespace RenvoZa.Drawing.Geo
{
	/// <summary>列构造的3X1矩阵。</summary>
	public class Matrix3x1:System.ICloneable
	{
		//#Region ---列向量构成的行矩阵---
		private const int N=3;
		private double[]	e;
		//#End--------------------------
		
		//#Region ---Constructors---
		/// <summary>构造 3x1矩阵 实例。</summary>
		public Matrix3x1(
			double e11,double e21,double e31
		){
			e=new double[N];
			e[0]=e11;
			e[1]=e21;
			e[2]=e31;
		}
		/// <summary>
		/// Copies the values into a new array, so the copy never shares storage with its source.
		/// </summary>
		public Matrix3x1(Matrix3x1 matrix)
		{
			e=new double[N];
			e[0]=matrix[0];
			e[1]=matrix[1];
			e[2]=matrix[2];
		}
		public Matrix3x1(double value)
		{
			e=new double[N];
			e[0]=value;
			e[1]=value;
			e[2]=value;
		}
		//#End------------------
		public double this[int index]{
			// Valid indexes are 0 to 2; any other index throws from the array.
			get{ return e[index]; }
			set{ e[index]=value; }
		}
		
		//#Region ---Override methods---
		public static Matrix3x1 operator+(Matrix3x1 a, Matrix3x1 b)
		{
			// The result starts zero-filled and is then overwritten element by element, so neither
			// operand is modified.
			Matrix3x1 m=new Matrix3x1(0);
			for(int i=0;i<N;i++)
			{
				m[i]=a[i]+b[i];
			}
			return m;
		}
		public static Matrix3x1 operator-(Matrix3x1 a, Matrix3x1 b)
		{
			Matrix3x1 m=new Matrix3x1(0);
			for(int i=0;i<N;i++)
			{
				m[i]=a[i]-b[i];
			}
			return m;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			// A non-Matrix3x1 argument makes the cast throw, and null fails at the first index.
			Matrix3x1 mt=(Matrix3x1)obj;
			if(mt[0]!=this[0]) return false;
			if(mt[1]!=this[1]) return false;
			if(mt[2]!=this[2]) return false;
			return true;
		}
		public object Clone()
		{
			return this.GetClone();
		}
		//#End-----------------
		
		//#Region ---Methods---
		/// <summary>克隆当前矩阵。</summary>
		public Matrix3x1 GetClone()
		{
			return new Matrix3x1(this);
		}
		//#End------------------
	}
}
