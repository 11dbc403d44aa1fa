// Stand-in for the SharpMap library: data sets, tables and rows of features.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SharpMap.Geometries;

namespace SharpMap.Data
{
	/// <summary>
	/// A data set holding feature tables.
	/// </summary>
	public class FeatureDataSet : DataSet
	{
		private readonly FeatureTableCollection _tables = new FeatureTableCollection();

		public new FeatureTableCollection Tables => _tables;
	}

	/// <summary>
	/// The feature tables of a <see cref="FeatureDataSet"/>.
	/// </summary>
	public class FeatureTableCollection : List<FeatureDataTable>
	{
	}

	/// <summary>
	/// A table whose rows are <see cref="FeatureDataRow"/>s.
	/// </summary>
	public class FeatureDataTable : DataTable, IEnumerable
	{
		public int Count => Rows.Count;

		public FeatureDataRow this[int index] => (FeatureDataRow)Rows[index];

		public new FeatureDataRow NewRow() => (FeatureDataRow)base.NewRow();

		public void AddRow(FeatureDataRow row) => Rows.Add(row);

		public void RemoveRow(FeatureDataRow row) => Rows.Remove(row);

		public IEnumerator GetEnumerator() => Rows.GetEnumerator();

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FeatureDataRow(builder);

		protected override Type GetRowType() => typeof(FeatureDataRow);
	}

	/// <summary>
	/// A table row with its geometry.
	/// </summary>
	public class FeatureDataRow : DataRow
	{
		internal FeatureDataRow(DataRowBuilder builder) : base(builder)
		{
		}

		public Geometry Geometry { get; set; }
	}
}
