/*
 * A row-major 3x3 matrix of doubles with product, determinant, inverse and deep copy. The indexer
 * reads and writes the backing array directly, so the object can be changed after it is built.
 */
namespace RenvoZa.Drawing.Geo
{
	/// <summary>行优先的3X3矩阵。</summary>
	public class Matrix3x3:System.ICloneable
	{
		//#Region ---成员---
		private const int N=3;
		private double[,]	e=new double[N,N];
		//#End-------------
		
		//#Region ---Constructors---
		/// <summary>构造 单位矩阵 实例。</summary>
		public Matrix3x3():this(1,0,0, 0,1,0, 0,0,1){}
		/// <summary>按行构造 3x3矩阵 实例。</summary>
		public Matrix3x3(
			double e11,double e12,double e13,
			double e21,double e22,double e23,
			double e31,double e32,double e33
		){
			e[0,0]=e11; e[0,1]=e12; e[0,2]=e13;
			e[1,0]=e21; e[1,1]=e22; e[1,2]=e23;
			e[2,0]=e31; e[2,1]=e32; e[2,2]=e33;
		}
		//#End------------------
		public double this[int row,int column]{
			get{ return e[row,column]; }
			set{ e[row,column]=value; }
		}
		
		//#Region ---Methods---
		public static Matrix3x3 operator*(Matrix3x3 a, Matrix3x3 b)
		{
			// The product starts from zeros, not from the identity the default constructor gives,
			// and adds up row-by-column sums.
			Matrix3x3 m=new Matrix3x3(0,0,0, 0,0,0, 0,0,0);
			for(int i=0;i<N;i++)
				for(int j=0;j<N;j++)
					for(int k=0;k<N;k++)
						m[i,j]+=a[i,k]*b[k,j];
			return m;
		}
		/// <summary>行列式。</summary>
		public double Determinant()
		{
			return e[0,0]*(e[1,1]*e[2,2]-e[1,2]*e[2,1])
				-e[0,1]*(e[1,0]*e[2,2]-e[1,2]*e[2,0])
				+e[0,2]*(e[1,0]*e[2,1]-e[1,1]*e[2,0]);
		}
		/// <summary>逆矩阵(伴随矩阵除以行列式)。行列式为0时结果无意义。</summary>
		public Matrix3x3 GetInverse()
		{
			Matrix3x3 m=new Matrix3x3();
			double det=Determinant();
			for(int i=0;i<N;i++)
				for(int j=0;j<N;j++)
					m[j,i]=(e[(i+1)%N,(j+1)%N]*e[(i+2)%N,(j+2)%N]-e[(i+1)%N,(j+2)%N]*e[(i+2)%N,(j+1)%N])/det;
			return m;
		}
		public object Clone()
		{
			return this.GetClone();
		}
		/// <summary>克隆当前矩阵。</summary>
		public Matrix3x3 GetClone()
		{
			Matrix3x3 m=new Matrix3x3();
			// Replaces the identity's array with a copy of this one, so the clone shares no
			// storage.
			m.e=(double[,])e.Clone();
			return m;
		}
		//#End------------------
	}
}
