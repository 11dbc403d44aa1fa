// Stand-in for the named elements of System.Windows.Forms.DataVisualization.Charting (the .NET Framework chart,
// unimplemented in Mono): series with their data points, legends, titles and the collections the chart keeps them
// in; any change to a collection redraws the chart.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public abstract class ChartNamedElement
	{
		public string Name { get; set; } = "";

		internal Chart Chart { get; set; }
	}

	public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
	{
		private readonly Chart chart;

		internal ChartNamedElementCollection(Chart chart)
		{
			this.chart = chart;
		}

		/// <summary>The element of that name; an unknown name throws, as the chart does.</summary>
		public T this[string name]
		{
			get
			{
				var element = this.FirstOrDefault(e => e.Name == name);
				if (element == null) throw new ArgumentException($"A chart element with the name '{name}' could not be found in the {typeof(T).Name} collection.");
				return element;
			}
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			item.Chart = chart;
			chart.Invalidate();
		}

		protected override void SetItem(int index, T item)
		{
			this[index].Chart = null;
			base.SetItem(index, item);
			item.Chart = chart;
			chart.Invalidate();
		}

		protected override void RemoveItem(int index)
		{
			this[index].Chart = null;
			base.RemoveItem(index);
			chart.Invalidate();
		}

		protected override void ClearItems()
		{
			foreach (var item in this) item.Chart = null;
			base.ClearItems();
			chart.Invalidate();
		}
	}

	public class Series : ChartNamedElement
	{
		private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

		public Series()
		{
			Points = new DataPointCollection(this);
		}

		public Series(string name) : this()
		{
			Name = name;
		}

		/// <summary>The area it is drawn in; empty: the chart's first area.</summary>
		public string ChartArea { get; set; } = "";

		/// <summary>The legend it is listed in; empty: the chart's first legend.</summary>
		public string Legend { get; set; } = "";

		/// <summary>Its text in the legend; empty: its name.</summary>
		public string LegendText { get; set; } = "";

		public SeriesChartType ChartType { get; set; }

		/// <summary>Empty: the chart's palette colour of its place.</summary>
		public Color Color { get; set; } = Color.Empty;

		public ChartDashStyle BorderDashStyle { get; set; }

		public MarkerStyle MarkerStyle { get; set; }

		public int MarkerSize { get; set; } = 5;

		public ChartValueType XValueType { get; set; }

		/// <summary>Kept as set; the points' Y values are drawn as doubles.</summary>
		public ChartValueType YValueType { get; set; }

		/// <summary>Points stand at 1, 2, 3 … in their order, not at their X values (so also when those are strings).</summary>
		public bool IsXValueIndexed { get; set; }

		public bool IsVisibleInLegend { get; set; } = true;

		/// <summary>Kept as set; the first Y value of each point is drawn.</summary>
		public int YValuesPerPoint { get; set; } = 1;

		/// <summary>Kept as set; the points take the series colour.</summary>
		public ChartColorPalette Palette { get; set; }

		/// <summary>Secondary: drawn against the right axis (AxisY2).</summary>
		public AxisType YAxisType { get; set; }

		/// <summary>A disabled series is neither drawn nor listed in the legend.</summary>
		public bool Enabled { get; set; } = true;

		public DataPointCollection Points { get; }

		/// <summary>The series' custom properties (such as "DrawingStyle"), kept as set.</summary>
		public string this[string name]
		{
			get { string value; return customProperties.TryGetValue(name, out value) ? value : ""; }
			set { customProperties[name] = value; }
		}

		internal bool IsIndexed => IsXValueIndexed || XValueType == ChartValueType.String || Points.All(p => p.XValue == 0);

		/// <summary>The X position of point i on the axis.</summary>
		internal double XOf(int i) => IsIndexed ? i + 1 : Points[i].XValue;
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		private readonly Series series;

		internal DataPointCollection(Series series)
		{
			this.series = series;
		}

		protected override void InsertItem(int index, DataPoint item)
		{
			base.InsertItem(index, item);
			series.Chart?.Invalidate();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			series.Chart?.Invalidate();
		}
	}

	public class DataPoint
	{
		/// <summary>Draws the point's value beside it.</summary>
		public bool IsValueShownAsLabel { get; set; }

		internal double XValue { get; private set; }

		/// <summary>The text of a string X value, shown under the point on the X axis.</summary>
		internal string AxisLabel { get; private set; } = "";

		internal double YValue { get; private set; }

		/// <summary>A string X value becomes the point's axis label (its X value is then 0); the first Y value is drawn.</summary>
		public void SetValueXY(object xValue, params object[] yValue)
		{
			if (xValue is string)
			{
				AxisLabel = (string)xValue;
				XValue = 0;
			}
			else
			{
				XValue = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue);
			}
			YValue = Convert.ToDouble(yValue[0]);
		}
	}

	public class Legend : ChartNamedElement
	{
		public Legend()
		{
		}

		public Legend(string name)
		{
			Name = name;
		}

		public bool Enabled { get; set; } = true;
	}

	public class Title : ChartNamedElement
	{
		public string Text { get; set; } = "";

		/// <summary>Null: the chart's font.</summary>
		public Font Font { get; set; }

		/// <summary>Its left, centre or right part places the title in its line at the top of the chart.</summary>
		public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
	}

	/// <summary>Kept as set; the chart is drawn without a frame.</summary>
	public class BorderSkin
	{
		public Color BackColor { get; set; }
	}

	public class ChartPaintEventArgs : EventArgs
	{
	}
}
