// Stand-in for the SharpMap library's GDAL raster layer: without GDAL it shows an image that System.Drawing
// can read (BMP, GIF, JPEG, PNG, TIFF), placed by its world file.
using System.Drawing;
using System.IO;
using System.Linq;
using SharpMap.Geometries;

namespace SharpMap.Layers
{
	/// <summary>
	/// An image placed on the map by its world file (<c>.jgw</c>, <c>.tfw</c>, ... or <c>.wld</c>: pixel
	/// width, two rotation terms, negative pixel height, world position of the centre of the top left
	/// pixel); rotation is not supported.
	/// </summary>
	public class GdalRasterLayer : Layer
	{
		private readonly string _filename;
		private Image _image;
		private double[] _world;

		public GdalRasterLayer(string layerName, string imageFilename)
		{
			LayerName = layerName;
			_filename = imageFilename;
		}

		private Image Image
		{
			get
			{
				if (_image == null)
				{
					string ext = Path.GetExtension(_filename);
					string worldFile = Path.ChangeExtension(_filename, ext.Substring(0, 2) + ext[ext.Length - 1] + "w");
					if (!File.Exists(worldFile))
						worldFile = Path.ChangeExtension(_filename, ".wld");
					_world = File.ReadAllLines(worldFile).Where(l => l.Trim().Length > 0).Select(l => double.Parse(l.Trim(), System.Globalization.CultureInfo.InvariantCulture)).ToArray();
					_image = Image.FromFile(_filename);
				}
				return _image;
			}
		}

		public override BoundingBox Envelope
		{
			get
			{
				Image image = Image;
				double left = _world[4] - _world[0] / 2, top = _world[5] - _world[3] / 2;
				return new BoundingBox(left, top + _world[3] * image.Height, left + _world[0] * image.Width, top);
			}
		}

		public override void Render(Graphics g, Map map)
		{
			BoundingBox box = Envelope;
			PointF topLeft = map.WorldToImage(box.TopLeft), bottomRight = map.WorldToImage(box.BottomRight);
			g.DrawImage(Image, topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);
		}

		public override object Clone() => MemberwiseClone();
	}
}
