/*
 * Keeps a 2D affine matrix in step with a set of parameters: offset, scale, rotation angle, X
 * slant and two axis reflections. Each property setter stores its value and, while auto-update is
 * on, calls Update, which rebuilds the held matrix from those fields. All transform and inverse
 * methods delegate to that matrix. With auto-update off, setters only store values and the matrix
 * keeps its earlier state until Update is called, so a caller can change several parameters and
 * rebuild once.
 */
using System;
using System.Collections.Generic;
namespace RenvoZa.Drawing.Geo
{
	/// <summary>固定型仿射2D矩阵。</summary>
	public class FixedMatrix2D:IFixedMatrix2D,System.ICloneable
	{
		//#Region ---Private Fields---
		private Matrix2D mt=new Matrix2D();
		/// <summary>
		/// Defaults are zero offset, unit scale, zero angle and no slant.
		/// </summary>
		private PointD offset = PointD.Zero;
		private PointD scale = new PointD(1,1);
		private double angle=0;
		private double slantAngleX=0;
		/// <summary>
		/// While true, every property setter calls Update straight away.
		/// </summary>
		private bool isAutoUpdate=true;
		//#End---------------------
		
		//#Region ---Protected Fields---
		protected bool isReverseAxisX=false;
		protected bool isReverseAxisY=false;
		//#End--------------------
		
		//#Region ---Constructors---
		/// <summary>构造 固定2D仿射矩阵 实例。</summary>
		public FixedMatrix2D(){}
		/// <summary>构造 固定2D仿射矩阵 实例。</summary>
		public FixedMatrix2D(FixedMatrix2D prototype)
		{
			// Fields are copied directly rather than through the setters. Update then rebuilds
			// this instance's own matrix once, and only afterward is the prototype's auto-update
			// setting copied over.
			isAutoUpdate=false;
			offset=prototype.offset;
			scale=prototype.scale;
			angle=prototype.angle;
			this.slantAngleX=prototype.slantAngleX;
			this.isReverseAxisX=prototype.isReverseAxisX;
			this.isReverseAxisY=prototype.isReverseAxisY;
			Update();
			this.isAutoUpdate=prototype.isAutoUpdate;
		}
		//#End------------------
		
		//#Region ---Public Properties---
		/// <summary>自动更新开关。</summary>
		public bool IsAutoUpdate
		{
			get { return this.isAutoUpdate; }
			set { this.isAutoUpdate = value; }
		}
		/// <summary>偏移量。</summary>
		public PointD Offset
		{
			get { return this.offset; }
			set
			{
				this.offset = value;
				if(this.isAutoUpdate) Update();
			}
		}
		/// <summary>缩放量。</summary>
		public PointD Scale
		{
			get { return this.scale; }
			set
			{
				this.scale = value;
				if(this.isAutoUpdate) Update();
			}
		}
		/// <summary>绕原点的角度。</summary>
		public double Angle
		{
			get { return this.angle; }
			set
			{
				// Negative and large inputs wrap: -90 becomes (-90+360)%360=270, and 450 becomes
				// 90. Finite input therefore lands in [0, 360).
				this.angle = (value%360+360)%360;
				if(this.isAutoUpdate) Update();
			}
		}
		/// <summary>倾斜X轴的角度(相对Y轴)。</summary>
		public double SlantAngleX
		{
			get { return this.slantAngleX; }
			set
			{
				// Only the remainder is taken, and C# % keeps the sign, so -30 stays -30 while 390
				// becomes 30.
				this.slantAngleX = value%360;
				if(this.isAutoUpdate) Update();
			}
		}
		/// <summary>反射X轴开关。</summary>
		public bool IsReverseAxisX
		{
			get { return this.isReverseAxisX; }
			set
			{
				this.isReverseAxisX=value;
				if(this.isAutoUpdate) Update();
			}
		}
		/// <summary>反射Y轴开关。</summary>
		public bool IsReverseAxisY
		{
			get { return isReverseAxisY; }
			set
			{
				isReverseAxisY=value;
				if(this.isAutoUpdate) Update();
			}
		}
		//#End-----------------------
		
		//#Region ---Methods---
		/// <summary>获得矩阵。</summary>
		/// <returns>Matrix2D</returns>
		public IMatrix2D GetMatrix2D()
		{
			// Returns the live matrix, which later Update calls reset and rebuild in place;
			// CreateMatrix2D gives a snapshot instead.
			return this.mt;
		}
		/// <summary>创建矩阵的一个拷贝。</summary>
		public IMatrix2D CreateMatrix2D()
		{
			return (Matrix2D)this.mt.Clone();
		}
		/// <summary>更新当前矩阵。</summary>
		public void Update()
		{
			// Reflection factors: -1 flips an axis and 1 keeps it.
			int rx=1;
			int ry=1;
			if(this.isReverseAxisX){
				rx=-1;
			}
			if(this.isReverseAxisY){
				ry=-1;
			}
			Matrix2D reverseMtx=new Matrix2D(
				new Matrix3x3
				(
					rx,	0,	0,
					0,	ry,	0,
					0,	0,	1
				)
			);
			// The matrix is rebuilt from all parameters on each call, so repeated calls do not
			// stack. Steps are applied in the order translate, reflect, rotate, slant, scale, and
			// reordering them changes the composed transform.
			this.mt.Reset();
			this.mt.Translate(this.offset);
			this.mt.Multiply(reverseMtx);
			this.mt.Rotate(this.angle);
			// The slant is passed negated and skipped entirely when it is zero.
			if(this.slantAngleX!=0) this.mt.ShareX(-this.slantAngleX);
			this.mt.Scale(this.scale);
		}
		/// <summary>变换X坐标。</summary>
		/// <returns>变换后的值</returns>
		public double TransformX(double x)
		{
			// Results reflect the matrix as of the last Update.
			return mt.TransformX(x);
		}
		/// <summary>变换Y坐标。</summary>
		/// <returns>变换后的值</returns>
		public double TransformY(double y)
		{
			return mt.TransformY(y);
		}
		/// <summary>变换坐标集合。</summary>
		/// <returns>新的集合</returns>
		public List<T> TransformPoins<T>(List<IPointD> points)
			where T:IPointD,new()
		{
			return mt.TransformPoins<T>(points);
		}
		/// <summary>变换坐标。</summary>
		public T TransformPoint<T>(double x,double y)
			where T:IPointD,new()
		{
			return mt.TransformPoint<T>(x,y);
		}
		/// <summary>变换坐标。</summary>
		/// <param name="point">坐标</param>
		public T TransformPoint<T>(IPointD point)
			where T:IPointD,new()
		{
			return mt.TransformPoint<T>(point);
		}
		/// <summary>
		/// Distance counterpart of TransformPoint, taking the two components separately.
		/// </summary>
		public T TransformDistance<T>(double x,double y)
			where T:IPointD,new()
		{
			return mt.TransformDistance<T>(x,y);
		}
		/// <summary>变换长度。 PointD既可以表达坐标又可以表达长度。</summary>
		/// <returns>变换后的值</returns>
		public T TransformDistance<T>(T d)
			where T:IPointD,new()
		{
			return mt.TransformDistance<T>(d);
		}
		/// <summary>变换宽度。</summary>
		/// <returns>变换后的值</returns>
		public double TransformWidth(double width)
		{
			return mt.TransformWidth(width);
		}
		/// <summary>变换高度。</summary>
		/// <returns>变换后的值</returns>
		public double TransformHeight(double height)
		{
			return mt.TransformHeight(height);
		}
		/// <summary>逆变换X坐标。</summary>
		/// <returns>变换后的值</returns>
		public double InvertX(double x)
		{
			return mt.InvertX(x);
		}
		/// <summary>逆变换Y坐标。</summary>
		/// <returns>变换后的值</returns>
		public double InvertY(double y)
		{
			return mt.InvertY(y);
		}
		/// <summary>逆变换坐标。</summary>
		/// <returns>变换后的坐标</returns>
		public T InvertPoint<T>(double x,double y)
			where T:IPointD,new()
		{
			return mt.InvertPoint<T>(x,y);
		}
		/// <summary>逆变换坐标。</summary>
		/// <param name="point">坐标</param>
		/// <returns>变换后的坐标</returns>
		public T InvertPoint<T>(IPointD point)
			where T:IPointD,new()
		{
			return mt.InvertPoint<T>(point);
		}
		/// <summary>
		/// Inverse counterpart of TransformDistance, taking the two components separately.
		/// </summary>
		public T InvertDistance<T>(double x,double y)
			where T:IPointD,new()
		{
			return mt.InvertDistance<T>(x,y);
		}
		/// <summary>逆变换长度。 PointD既可以表达坐标又可以表达长度。</summary>
		/// <returns>变换后的值</returns>
		public T InvertDistance<T>(T d)
			where T:IPointD,new()
		{
			return mt.InvertDistance<T>(d);
		}
		/// <summary>逆变换宽度。</summary>
		/// <returns>变换后的值</returns>
		public double InvertWidth(double x)
		{
			return mt.InvertWidth(x);
		}
		/// <summary>逆变换高度。</summary>
		/// <returns>变换后的值</returns>
		public double InvertHeight(double y)
		{
			return mt.InvertHeight(y);
		}
		//#End------------------
		
		//#Region ---ICloneable interface implementation---
		/// <summary>克隆当前对象，实现ICloneable接口。</summary>
		public object Clone()
		{
			// The copy is built by the prototype constructor, so it has its own freshly rebuilt
			// matrix.
			return new FixedMatrix2D(this);
		}
		//#End-----------------
	}
}
