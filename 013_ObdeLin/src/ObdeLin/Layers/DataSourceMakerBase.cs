/*
 * Removes each row whose named column equals a given value, then commits the table.
 */
using System;
using System.Data;
using SharpMap.Data;
using SharpMap.Geometries;

namespace ObdeLin.Layers
{

	public abstract class DataSourceMakerBase
	{
		protected void DeleteRows(FeatureDataTable table, string columnName, object deleteRowValue)
		{
			// Loops over a copy because removing from Rows while enumerating it throws.
			var rows = new DataRow[table.Rows.Count];
			table.Rows.CopyTo(rows, 0);
			foreach (FeatureDataRow row in rows)
			{
				if (deleteRowValue.Equals(row[columnName]))
				{
					table.RemoveRow(row);
				}
			}
			table.AcceptChanges();
		}
	}
}
