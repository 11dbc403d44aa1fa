// Stand-in for the SharpMap library: the layer writing the labels of its data source's features.
using System.Drawing;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;

namespace SharpMap.Layers
{
	/// <summary>
	/// Writes, for each feature in view, the value of its first column at the centre of its geometry.
	/// </summary>
	public class LabelLayer : Layer
	{
		public LabelLayer(string layername)
		{
			LayerName = layername;
		}

		public IProvider DataSource { get; set; }

		public override BoundingBox Envelope => DataSource.GetExtents();

		public override void Render(Graphics g, Map map)
		{
			var ds = new FeatureDataSet();
			DataSource.Open();
			DataSource.ExecuteIntersectionQuery(map.Envelope, ds);
			DataSource.Close();
			foreach (FeatureDataRow row in ds.Tables[0])
				if (row.Geometry != null && row.Table.Columns.Count > 0)
					g.DrawString(row[0].ToString(), SystemFonts.DefaultFont, Brushes.Black, map.WorldToImage(row.Geometry.GetBoundingBox().GetCentroid()));
		}

		public override object Clone() => MemberwiseClone();
	}
}
