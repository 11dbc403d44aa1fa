// Stand-in for the SharpMap library: the layer drawing the vector geometries of its data source.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using Point = SharpMap.Geometries.Point;
using SharpMap.Rendering;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;

namespace SharpMap.Layers
{
	/// <summary>
	/// Draws the geometries of <see cref="DataSource"/> in view, each with the style the <see cref="Theme"/>
	/// gives its row, or with <see cref="Style"/> when there is no theme.
	/// </summary>
	public class VectorLayer : Layer, IDisposable
	{
		public VectorLayer(string layername)
		{
			LayerName = layername;
		}

		public VectorLayer(string layername, IProvider dataSource) : this(layername)
		{
			DataSource = dataSource;
		}

		public IProvider DataSource { get; set; }

		public VectorStyle Style { get; set; } = new VectorStyle();

		public ITheme Theme { get; set; }

		public bool ClippingEnabled { get; }

		public SmoothingMode SmoothingMode { get; } = SmoothingMode.AntiAlias;

		public override BoundingBox Envelope => DataSource.GetExtents();

		public override void Render(Graphics g, Map map)
		{
			if (DataSource == null)
				throw new ApplicationException("DataSource property not set on layer '" + LayerName + "'");
			g.SmoothingMode = SmoothingMode;
			DataSource.Open();
			if (Theme != null)
			{
				var ds = new FeatureDataSet();
				DataSource.ExecuteIntersectionQuery(map.Envelope, ds);
				foreach (FeatureDataRow row in ds.Tables[0])
					if (row.Geometry != null && Theme.GetStyle(row) is VectorStyle style)
						RenderGeometry(g, map, row.Geometry, style);
			}
			else
			{
				foreach (Geometry geometry in DataSource.GetGeometriesInView(map.Envelope))
					RenderGeometry(g, map, geometry, Style);
			}
			DataSource.Close();
		}

		private void RenderGeometry(Graphics g, Map map, Geometry geometry, VectorStyle style)
		{
			switch (geometry)
			{
				case Polygon polygon:
					VectorRenderer.DrawPolygon(g, polygon, style.Fill, style.EnableOutline ? style.Outline : null, ClippingEnabled, map);
					break;
				case LineString line:
					VectorRenderer.DrawLineString(g, line, style.Line, map);
					break;
				case Point point:
					VectorRenderer.DrawPoint(g, point, style.Symbol, style.SymbolScale, style.SymbolOffset, style.SymbolRotation, map);
					break;
				case GeometryCollection collection:
					foreach (Geometry member in collection)
						RenderGeometry(g, map, member, style);
					break;
			}
		}

		public override object Clone() => MemberwiseClone();

		/// <summary>
		/// The layer holds nothing to free.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
