namespace RenvoZa.Drawing.Geo
{
	/// <summary>固定型仿射2D矩阵。</summary>
	public interface IFixedMatrix2D:ITransformable
	{
		//#Region ---Public Properties---
		/// <summary>自动更新开关。</summary>
		bool IsAutoUpdate{get;set;}
		/// <summary>偏移量。</summary>
		PointD Offset{get;set;}
		/// <summary>缩放量。</summary>
		PointD Scale{get;set;}
		/// <summary>绕原点的角度。</summary>
		double Angle{get;set;}
		/// <summary>倾斜X轴的角度(相对Y轴)。</summary>
		double SlantAngleX{get;set;}
		/// <summary>反射X轴开关。</summary>
		bool IsReverseAxisX{get;set;}
		/// <summary>反射Y轴开关。</summary>
		bool IsReverseAxisY{get;set;}
		//#End-----------------------
		
		//#Region ---Methods---
		/// <summary>创建矩阵的一个拷贝。</summary>
		IMatrix2D CreateMatrix2D();
		/// <summary>获得矩阵。</summary>
		/// <returns>IMatrix2D</returns>
		IMatrix2D GetMatrix2D();
		/// <summary>更新矩阵。</summary>
		void Update();
		//#End------------------
	}
}
