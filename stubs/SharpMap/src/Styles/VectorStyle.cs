// Stand-in for the SharpMap library: the drawing styles.
using System.Drawing;

namespace SharpMap.Styles
{
	/// <summary>
	/// A style.
	/// </summary>
	public interface IStyle
	{
	}

	/// <summary>
	/// A style with the zoom range in which it shows.
	/// </summary>
	public class Style : IStyle
	{
		public bool Enabled { get; set; } = true;

		public double MinVisible { get; set; }

		public double MaxVisible { get; set; } = double.MaxValue;
	}

	/// <summary>
	/// How vector geometries are drawn: lines with <see cref="Line"/>, areas filled with <see cref="Fill"/>
	/// and, when <see cref="EnableOutline"/>, outlined with <see cref="Outline"/>, points with <see cref="Symbol"/>.
	/// </summary>
	public class VectorStyle : Style
	{
		public Pen Line { get; set; } = new Pen(Color.Black, 1);

		public Pen Outline { get; set; } = new Pen(Color.Black, 1);

		public bool EnableOutline { get; set; }

		public Brush Fill { get; set; } = Brushes.Black;

		public Bitmap Symbol { get; set; }

		public float SymbolScale { get; set; } = 1;

		public PointF SymbolOffset { get; set; }

		public float SymbolRotation { get; set; }
	}
}
