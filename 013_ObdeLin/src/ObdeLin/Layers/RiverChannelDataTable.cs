using System.Data;
using RenvoZa.Drawing.Geo;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Geometries;

namespace ObdeLin.Layers
{
	/// <summary>
	/// おそらく川のデータ用テーブル
	/// </summary>
	public class RiverChannelDataTable : FeatureDataTable
	{
		/// <summary>
		/// The only attribute is the channel index, which links the drawn line to its RiverChannel.
		/// </summary>
		private DataColumn riverChannelIndex;

		public RiverChannelDataTable()
		{
			InitClass();
		}

		private void InitClass()
		{
			riverChannelIndex = new DataColumn("RiverChannelIndex", typeof(int));
			Columns.Add(riverChannelIndex);
		}

		/// <summary>
		/// Gets the RiverChannelIndex column.
		/// </summary>
		/// <value>The RiverChannelIndex column.</value>
		public DataColumn RiverChannelIndex
		{
			get { return riverChannelIndex; }
		}

		/// <summary>
		/// Creates the row.
		/// </summary>
		/// <param name="channel">The river channel.</param>
		/// <param name="geometry">The geometry.</param>
		/// <returns></returns>
		public FeatureDataRow NewRiverChannelDataRow(RiverChannel channel, Geometry geometry)
		{
			var row = NewRow();
			row.Geometry = geometry;
			// The index is read from the channel, so channel must not be null.
			row[RiverChannelIndex] = channel.Index;
			return row;
		}
	}
}
