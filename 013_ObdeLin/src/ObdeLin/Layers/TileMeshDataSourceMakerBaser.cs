/*
 * Base for the tile makers. CreateDataSource picks the Obnodor or Ixravio builder from the
 * manager's engine and adds nothing for any other engine. Subclasses fill tileDataTable through
 * the two abstract methods. The polygon helpers turn a mesh record's four world corners into point
 * lists for LineString outlines.
 */
using System.Collections.Generic;
using ObdeLin.Class;
using ObdeLin.Data;
using SharpMap.Geometries;

namespace ObdeLin.Layers
{
	public abstract class TileMeshDataSourceMakerBaser : DataSourceMakerBase
	{
		#region Protected Methods
		//形状先にカラーは属性にすればいい
		protected abstract void CreateObnodorDataSource(DataManager mgr, TileDataTable tileDataTable);

		protected abstract void CreateIxravioDataSource(DataManager mgr, TileDataTable tileDataTable);

		/// <summary>
		/// 任意のレイヤ向けのデータソース作成関数。
		/// </summary>
		/// <param name="mgr"></param>
		/// <param name="tileDataTable">データソース</param>
		public void CreateDataSource(DataManager mgr, TileDataTable tileDataTable)
		{
			switch (mgr.EngineClass)
			{
				case AnalyzeEngine.Obnodor2:
					CreateObnodorDataSource(mgr, tileDataTable);
					break;
				case AnalyzeEngine.XIxravio:
					CreateIxravioDataSource(mgr, tileDataTable);
					break;
			}
		}

		//↓で定義した関数を含め、ワールド座標系に変換した(x,y)の突合せの配列を返すメソッド群。LineString作成に使うのです。
		protected List<Point> CreateMainPolygon(MeshRecord record)
		{
			// The four corners run in order around the square, and the first point is not repeated
			// at the end.
			var list = new List<Point>
			           	{
			           		record.MapWorldTopLeft,
			           		record.MapWorldTopRight,
			           		record.MapWorldBottomRight,
			           		record.MapWorldBottomLeft
			           	};
			return list;
		}

		protected List<Point> CreateHalfMainPolygon(MeshRecord record)
		{
			// The two half shapes are closed triangles that share the top-right to bottom-left
			// diagonal, and each repeats its first point to close the ring.
			var list = new List<Point>
			           	{
			           		record.MapWorldTopLeft,
			           		record.MapWorldTopRight,
			           		record.MapWorldBottomLeft,
			           		record.MapWorldTopLeft
			           	};
			return list;
		}

		protected List<Point> CreateSubPolygon(MeshRecord record)
		{
			var list = new List<Point>
			           	{
			           		record.MapWorldTopRight,
			           		record.MapWorldBottomRight,
			           		record.MapWorldBottomLeft,
			           		record.MapWorldTopRight
			           	};
			return list;
		}
		#endregion
	}
}
