/*
 * Holds the points of a mouse drag in image, screen and world coordinates. Init gives all six
 * points the origin, so the two world points are objects rather than null before the first drag.
 */
using System.Drawing;

namespace ObdeLin.Class
{
	public class PosTable
	{
		public PosTable()
		{
			Init();
		}

		/// <summary>ドラッグ開始位置　</summary>
		public Point DragStartImagePos { get; set; }

		/// <summary>ドラッグ終了位置　</summary>
		public Point DragEndImagePos { get; set; }

		/// <summary>ドラッグ開始位置　</summary>
		public Point DragStartScreenPos { get; set; }

		/// <summary>ドラッグ中ポイント(Image)　</summary>
		public Point DragMoveImagePos { get; set; }

		/// <summary> ドラッグ開始位置ポイント </summary>
		public SharpMap.Geometries.Point DragStartWorldPos { get; set; }

		/// <summary> ドラッグ終了位置ポイント </summary>
		public SharpMap.Geometries.Point DragEndWorldPos { get; set; }

		private void Init()
		{
			DragStartImagePos = new Point(0, 0);
			DragEndImagePos = new Point(0, 0);
			DragStartScreenPos = new Point(0, 0);
			DragMoveImagePos = new Point(0, 0);

			DragStartWorldPos = new SharpMap.Geometries.Point(0.0, 0.0);
			DragEndWorldPos = new SharpMap.Geometries.Point(0.0, 0.0);
		}
	}
}
