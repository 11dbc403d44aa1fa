// Stand-in for the SharpMap library: the layer interface, its base class and the map's layer list.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using SharpMap.CoordinateSystems.Transformations;
using SharpMap.Geometries;

namespace SharpMap.Layers
{
	/// <summary>
	/// A layer of the map.
	/// </summary>
	public interface ILayer
	{
		string LayerName { get; set; }

		bool Enabled { get; set; }

		/// <summary>
		/// The box around the layer's content.
		/// </summary>
		BoundingBox Envelope { get; }

		void Render(Graphics g, Map map);
	}

	/// <summary>
	/// Base of the layers.
	/// </summary>
	public abstract class Layer : ILayer, ICloneable
	{
		public string LayerName { get; set; }

		public bool Enabled { get; set; } = true;

		/// <summary>
		/// Transformation from the layer's coordinates to the map's; null when they are the same.
		/// </summary>
		public virtual ICoordinateTransformation CoordinateTransformation { get; set; }

		public abstract BoundingBox Envelope { get; }

		public virtual void Render(Graphics g, Map map)
		{
		}

		public abstract object Clone();
	}

	/// <summary>
	/// The layers of a map, first drawn first.
	/// </summary>
	public class LayerCollection : Collection<ILayer>
	{
		/// <summary>
		/// The layer of that name (case ignored); null when there is none.
		/// </summary>
		public ILayer this[string layerName] =>
			this.FirstOrDefault(l => string.Equals(l.LayerName, layerName, StringComparison.InvariantCultureIgnoreCase));
	}
}
