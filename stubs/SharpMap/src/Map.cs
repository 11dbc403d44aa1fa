// Stand-in for the SharpMap library: the map, its layers and its view (centre, zoom, image size).
using System;
using System.Drawing;
using SharpMap.Geometries;
using Point = SharpMap.Geometries.Point;
using SharpMap.Layers;
using SharpMap.Utilities;

namespace SharpMap
{
	/// <summary>
	/// The map: its layers and the view shown on an image of <see cref="Size"/> pixels, <see cref="Zoom"/>
	/// world units wide around <see cref="Center"/>, with square pixels.
	/// </summary>
	public class Map
	{
		public Map(Size size)
		{
			Size = size;
		}

		public LayerCollection Layers { get; } = new LayerCollection();

		public Point Center { get; set; } = new Point(0, 0);

		/// <summary>
		/// The width of the view in world units.
		/// </summary>
		public double Zoom { get; set; } = 1;

		public Size Size { get; set; }

		public Color BackColor { get; set; } = Color.Transparent;

		public double PixelWidth => Zoom / Size.Width;
		public double PixelHeight => PixelWidth;
		public double PixelSize => PixelWidth;

		/// <summary>
		/// The part of the world in view.
		/// </summary>
		public BoundingBox Envelope
		{
			get
			{
				double halfHeight = Zoom * Size.Height / Size.Width / 2;
				return new BoundingBox(Center.X - Zoom / 2, Center.Y - halfHeight, Center.X + Zoom / 2, Center.Y + halfHeight);
			}
		}

		public PointF WorldToImage(Point p) => Transform.WorldtoMap(p, this);

		public Point ImageToWorld(PointF p) => Transform.MapToWorld(p, this);

		/// <summary>
		/// The layer of that name (case ignored); null when there is none.
		/// </summary>
		public ILayer GetLayerByName(string name) => Layers[name];

		/// <summary>
		/// Shows the whole box, centred.
		/// </summary>
		public void ZoomToBox(BoundingBox box)
		{
			Zoom = box.Width;
			if (Envelope.Height < box.Height)
				Zoom *= box.Height / Envelope.Height;
			Center = box.GetCentroid();
		}

		/// <summary>
		/// The box around all layers.
		/// </summary>
		public BoundingBox GetExtents()
		{
			if (Layers.Count == 0)
				throw new InvalidOperationException("No layers to zoom to");
			BoundingBox box = null;
			foreach (ILayer layer in Layers)
				box = box == null ? layer.Envelope : box.Join(layer.Envelope);
			return box;
		}

		/// <summary>
		/// Draws the enabled layers, first to last, on a new image.
		/// </summary>
		public Image GetMap()
		{
			var image = new Bitmap(Size.Width, Size.Height);
			using (Graphics g = Graphics.FromImage(image))
			{
				g.Clear(BackColor);
				foreach (ILayer layer in Layers)
					if (layer.Enabled)
						layer.Render(g, this);
			}
			return image;
		}
	}
}
