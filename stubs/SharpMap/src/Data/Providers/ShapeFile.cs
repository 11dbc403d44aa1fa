// Stand-in for the SharpMap library: a data source over an ESRI shapefile (.shp, .shx, .dbf), read through
// NetTopologySuite.IO.Esri.Shapefile.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using SharpMap.Converters.NTS;
using SharpMap.Geometries;

namespace SharpMap.Data.Providers
{
	/// <summary>
	/// A shapefile: one column per DBF field in DBF order (no object id column).
	/// </summary>
	public class ShapeFile : IProvider
	{
		private readonly string _filename;
		private GeometryFeatureProvider _features;

		public ShapeFile(string filename, bool fileBasedIndex)
		{
			_filename = filename;
		}

		/// <summary>
		/// When set, the queries keep only the rows for which it returns true.
		/// </summary>
		public Func<FeatureDataRow, bool> FilterDelegate { get; set; }

		/// <summary>
		/// The features, read from the file at the first use.
		/// </summary>
		private GeometryFeatureProvider Features
		{
			get
			{
				if (_features == null)
				{
					var table = new FeatureDataTable();
					using (var reader = Shapefile.OpenRead(_filename, new ShapefileReaderOptions { Encoding = DbfEncoding() }))
					{
						foreach (var dbfField in reader.Fields)
							table.Columns.Add(dbfField.Name, typeof(object));
						while (reader.Read(out bool deleted))
						{
							if (deleted)
								continue;
							FeatureDataRow row = table.NewRow();
							row.ItemArray = reader.Fields.Select(f => f.Value ?? DBNull.Value).ToArray();
							row.Geometry = GeometryConverter.ToSharpMapGeometry(reader.Geometry);
							table.AddRow(row);
						}
					}
					_features = new GeometryFeatureProvider(table);
				}
				return _features;
			}
		}

		/// <summary>
		/// The DBF text encoding when the file names none (no .cpg file, no language driver in the DBF header):
		/// Japanese (code page 932), that of the program's data; else null, the file's own.
		/// </summary>
		private Encoding DbfEncoding()
		{
			string dbf = Path.ChangeExtension(_filename, ".dbf");
			if (File.Exists(Path.ChangeExtension(_filename, ".cpg")) || !File.Exists(dbf))
				return null;
			using (FileStream stream = File.OpenRead(dbf))
			{
				stream.Position = 29;
				return stream.ReadByte() == 0 ? Encoding.GetEncoding(932) : null;
			}
		}

		public void Open() => _ = Features;

		public void Close()
		{
		}

		public void ExecuteIntersectionQuery(BoundingBox box, FeatureDataSet ds)
		{
			Features.ExecuteIntersectionQuery(box, ds);
			FeatureDataTable table = ds.Tables[ds.Tables.Count - 1];
			if (FilterDelegate != null)
				foreach (FeatureDataRow row in table.Rows.Cast<FeatureDataRow>().Where(r => !FilterDelegate(r)).ToList())
					table.RemoveRow(row);
		}

		public Collection<Geometry> GetGeometriesInView(BoundingBox bbox) => Features.GetGeometriesInView(bbox);

		public FeatureDataRow GetFeature(uint rowId) => Features.GetFeature(rowId);

		public int GetFeatureCount() => Features.GetFeatureCount();

		public BoundingBox GetExtents() => Features.GetExtents();
	}
}
