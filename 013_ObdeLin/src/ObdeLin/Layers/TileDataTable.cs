using System.Data;
using SharpMap.Data;
using SharpMap.Geometries;
using System.Drawing;

namespace ObdeLin.Layers
{
	/// <summary>
	/// メッシュタイル用テーブル
	/// </summary>
	public class TileDataTable : FeatureDataTable
	{
		private DataColumn _tileColor;
		/// <summary>
		/// Initializes a new instance of the <see cref="TileDataTable" /> class.
		/// </summary>
		public TileDataTable()
		{
			InitClass();
		}

		private void InitClass()
		{
			// Typed as object, so a boxed Color is stored in it. Readers must cast it back to
			// Color.
			_tileColor = new DataColumn("TileColor", typeof(object));
			Columns.Add(_tileColor);
		}


		/// <summary>
		/// Gets the TileColor column.
		/// </summary>
		/// <value>The TileColor column.</value>
		public DataColumn TileCollor
		{
			get { return _tileColor; }
		}
		/// <summary>
		/// Creates the row.
		/// </summary>
		/// <param name="geometry">The geometry.</param>
		/// <param name="tileColor">The tile color.</param>
		/// <returns></returns>
		public FeatureDataRow NewTileDataRow(Geometry geometry, Color tileColor)
		{
			var row = NewRow();
			row.Geometry = geometry;
			row[_tileColor] = tileColor;
			return row;
		}
	}
}
