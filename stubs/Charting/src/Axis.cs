// Stand-in for the axes of System.Windows.Forms.DataVisualization.Charting (the .NET Framework chart, unimplemented
// in Mono): an axis works out its range from the values drawn against it (or the Minimum/Maximum set), rounded to
// a step of 1, 2 or 5 times a power of ten, and keeps the label, grid, tick, custom-label, zoom, scroll-bar and
// scale-break settings its area draws with. Cursor and scroll-bar styles are kept as set.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public class Axis
	{
		private bool round;

		public string Title { get; set; } = "";

		public TextOrientation TextOrientation { get; set; }

		/// <summary>Kept as set; labels keep their font (an automatic interval leaves out those that would overlap).</summary>
		public bool IsLabelAutoFit { get; set; } = true;

		/// <summary>Indexed points keep half a step free at both ends.</summary>
		public bool IsMarginVisible { get; set; } = true;

		/// <summary>Without a scale break, a range of positive values starts at 0 (and one of negative values ends there).</summary>
		public bool IsStartedFromZero { get; set; } = true;

		/// <summary>NaN: from the values.</summary>
		public double Minimum { get; set; } = double.NaN;

		/// <summary>NaN: from the values.</summary>
		public double Maximum { get; set; } = double.NaN;

		public LabelStyle LabelStyle { get; } = new LabelStyle();

		public Grid MajorGrid { get; } = new Grid { Enabled = true };

		public TickMark MajorTickMark { get; } = new TickMark { Enabled = true };

		public TickMark MinorTickMark { get; } = new TickMark();

		public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();

		public AxisScaleView ScaleView { get; } = new AxisScaleView();

		public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();

		public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();

		/// <summary>A Minimum or Maximum that is set is also rounded out to the step.</summary>
		public void RoundAxisValues()
		{
			round = true;
		}

		internal bool Indexed { get; private set; }

		/// <summary>The whole range, and the part of it shown (less when zoomed).</summary>
		internal double Min, Max, ViewMin, ViewMax;

		/// <summary>The distance between two labels of a value axis.</summary>
		internal double Step { get; private set; }

		/// <summary>The empty space below the values was left out (scale break).</summary>
		internal bool Broken { get; private set; }

		/// <summary>Works out the range from the values drawn against the axis; indexed: points at 1, 2 … count.</summary>
		internal void SetRange(IList<double> values, bool indexed)
		{
			Indexed = indexed;
			Broken = false;
			double lo = values.Count > 0 ? values.Min() : 0, hi = values.Count > 0 ? values.Max() : 1;
			if (indexed)
			{
				double margin = IsMarginVisible ? 0.5 : 0;
				Min = double.IsNaN(Minimum) ? Math.Min(lo, 1) - margin : Minimum;
				Max = double.IsNaN(Maximum) ? Math.Max(hi, 1) + margin : Maximum;
				Step = 1;
				ScaleView.SetView(this, 1, Math.Max(hi, 1), margin);
				return;
			}
			if (IsStartedFromZero && lo > 0)
			{
				Broken = ScaleBreakStyle.Enabled && lo * 100 >= hi * ScaleBreakStyle.CollapsibleSpaceThreshold;
				if (!Broken) lo = 0;
			}
			if (IsStartedFromZero && hi < 0) hi = 0;
			if (!double.IsNaN(Minimum)) lo = Minimum;
			if (!double.IsNaN(Maximum)) hi = Maximum;
			if (hi <= lo) hi = lo + 1;
			Step = NiceStep((hi - lo) / 5);
			Min = double.IsNaN(Minimum) || round ? Math.Floor(lo / Step + 1e-9) * Step : lo;
			Max = double.IsNaN(Maximum) || round ? Math.Ceiling(hi / Step - 1e-9) * Step : hi;
			ScaleView.SetView(this, Min, Max, 0);
		}

		/// <summary>The pixel of value between the pixels of the shown range's ends.</summary>
		internal float ToPixel(double value, float from, float to)
		{
			return (float)(from + (value - ViewMin) / (ViewMax - ViewMin) * (to - from));
		}

		/// <summary>The values from ViewMin to ViewMax at offset + k * step.</summary>
		internal IEnumerable<double> Ticks(double step, double offset)
		{
			if (step <= 0) yield break;
			for (var k = Math.Ceiling((ViewMin - offset) / step - 1e-9); offset + k * step <= ViewMax + 1e-9; k++)
				yield return offset + k * step;
		}

		/// <summary>The pixels of values between the pixels of the shown range's ends; none when grid is disabled.</summary>
		internal IEnumerable<float> Pixels(Grid grid, IEnumerable<double> values, float from, float to)
		{
			return grid.Enabled ? values.Select(v => ToPixel(v, from, to)) : Enumerable.Empty<float>();
		}

		internal string Format(double value)
		{
			return value.ToString("F" + Math.Max(0, -(int)Math.Floor(Math.Log10(Step))));
		}

		private static double NiceStep(double rough)
		{
			var power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
			var f = rough / power;
			return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * power;
		}
	}

	public class LabelStyle
	{
		/// <summary>Null: the chart's font.</summary>
		public Font Font { get; set; }

		/// <summary>Degrees; a turned label ends at its tick.</summary>
		public int Angle { get; set; }

		/// <summary>Kept as set.</summary>
		public bool IsStaggered { get; set; }

		/// <summary>Every how many steps (points, on an indexed axis) a label stands; 0: as many as fit.</summary>
		public double Interval { get; set; }

		public double IntervalOffset { get; set; }
	}

	public class Grid
	{
		public bool Enabled { get; set; }

		/// <summary>0: at the labels.</summary>
		public double Interval { get; set; }

		public double IntervalOffset { get; set; }
	}

	public class TickMark : Grid
	{
	}

	public class CustomLabel
	{
		internal double FromPosition, ToPosition;
		internal string Text;
		internal int RowIndex;
		internal LabelMarkStyle LabelMark;
	}

	/// <summary>Labels over a stretch of the axis, each in its row under the axis (row 0 beside the axis' own labels).</summary>
	public class CustomLabelsCollection : Collection<CustomLabel>
	{
		public CustomLabel Add(double fromPosition, double toPosition, string text, int rowIndex, LabelMarkStyle markStyle)
		{
			var label = new CustomLabel { FromPosition = fromPosition, ToPosition = toPosition, Text = text, RowIndex = rowIndex, LabelMark = markStyle };
			Add(label);
			return label;
		}
	}

	/// <summary>The shown part of the axis; when it is less than the whole, the area draws a scroll bar under the axis that a click or drag moves.</summary>
	public class AxisScaleView
	{
		private double position = double.NaN, size = double.NaN, dataMin, dataMax, margin;

		/// <summary>Kept as set; the view is changed by Zoom and the scroll bar.</summary>
		public bool Zoomable { get; set; } = true;

		/// <summary>Kept as set.</summary>
		public double SmallScrollSize { get; set; } = double.NaN;

		/// <summary>Kept as set.</summary>
		public double SmallScrollMinSize { get; set; } = 1;

		/// <summary>Kept as set.</summary>
		public DateTimeIntervalType SmallScrollMinSizeType { get; set; }

		/// <summary>Shows the axis from viewStart to viewEnd.</summary>
		public void Zoom(double viewStart, double viewEnd)
		{
			position = viewStart;
			size = viewEnd - viewStart;
		}

		internal bool IsZoomed => !double.IsNaN(size) && size < dataMax - dataMin;

		/// <summary>Where the area drew the scroll bar.</summary>
		internal RectangleF BarBounds { get; set; }

		internal void SetView(Axis axis, double dataMin, double dataMax, double margin)
		{
			this.dataMin = dataMin;
			this.dataMax = dataMax;
			this.margin = margin;
			axis.ViewMin = axis.Min;
			axis.ViewMax = axis.Max;
			if (!IsZoomed) return;
			position = Math.Max(dataMin, Math.Min(position, dataMax - size));
			axis.ViewMin = position - margin;
			axis.ViewMax = position + size + margin;
		}

		/// <summary>The scroll bar's thumb: its left and width as parts of the bar.</summary>
		internal float ThumbStart => (float)((position - dataMin) / (dataMax - dataMin));

		internal float ThumbWidth => (float)(size / (dataMax - dataMin));

		/// <summary>Centres the view at the place of the bar under the pointer; false when the pointer is not on the bar.</summary>
		internal bool ScrollTo(Point point)
		{
			if (!IsZoomed || !BarBounds.Contains(point)) return false;
			position = dataMin + (point.X - BarBounds.Left) / BarBounds.Width * (dataMax - dataMin) - size / 2;
			return true;
		}
	}

	public class AxisScrollBar
	{
		/// <summary>Kept as set; the bar is drawn under the axis labels.</summary>
		public bool IsPositionedInside { get; set; }

		/// <summary>Its height in pixels.</summary>
		public double Size { get; set; } = 14;

		/// <summary>Kept as set; the bar has no buttons.</summary>
		public ScrollBarButtonStyles ButtonStyle { get; set; }

		public Color BackColor { get; set; } = Color.LightGray;

		/// <summary>The thumb's colour.</summary>
		public Color ButtonColor { get; set; } = Color.Gray;

		public Color LineColor { get; set; } = Color.Black;
	}

	/// <summary>When enabled and the empty space between 0 and the values is at least CollapsibleSpaceThreshold percent of the axis, that space is left out and a line in LineColor marks the break.</summary>
	public class AxisScaleBreakStyle
	{
		public bool Enabled { get; set; }

		/// <summary>Kept as set; the break is drawn as a wave.</summary>
		public BreakLineStyle BreakLineStyle { get; set; } = BreakLineStyle.Wave;

		/// <summary>Kept as set.</summary>
		public double Spacing { get; set; } = 1.5;

		public int LineWidth { get; set; } = 1;

		public Color LineColor { get; set; } = Color.Black;

		public int CollapsibleSpaceThreshold { get; set; } = 25;
	}

	/// <summary>Kept as set; the area shows no cursor.</summary>
	public class Cursor
	{
		public bool IsUserEnabled { get; set; }

		public bool IsUserSelectionEnabled { get; set; }
	}
}
