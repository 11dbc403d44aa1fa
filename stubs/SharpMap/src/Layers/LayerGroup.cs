// Stand-in for the SharpMap library: a layer made of layers.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using SharpMap.Geometries;

namespace SharpMap.Layers
{
	/// <summary>
	/// A group of layers drawn one after the other.
	/// </summary>
	public class LayerGroup : Layer
	{
		public LayerGroup(string layername)
		{
			LayerName = layername;
		}

		public Collection<Layer> Layers { get; set; } = new Collection<Layer>();

		/// <summary>
		/// The layer of that name (case ignored); null when there is none.
		/// </summary>
		public Layer GetLayerByName(string name) =>
			Layers.FirstOrDefault(l => string.Equals(l.LayerName, name, StringComparison.InvariantCultureIgnoreCase));

		/// <summary>
		/// The box around the layers.
		/// </summary>
		public override BoundingBox Envelope
		{
			get
			{
				BoundingBox box = null;
				foreach (Layer layer in Layers)
					box = box == null ? layer.Envelope : box.Join(layer.Envelope);
				return box;
			}
		}

		public override void Render(Graphics g, Map map)
		{
			foreach (Layer layer in Layers)
				if (layer.Enabled)
					layer.Render(g, map);
		}

		public override object Clone() => MemberwiseClone();
	}
}
