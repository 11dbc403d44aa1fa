// Stand-in for the enumerations of System.Windows.Forms.DataVisualization.Charting (the .NET Framework chart,
// unimplemented in Mono): the values the program's forms set.
namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum SeriesChartType
	{
		Column,
		Line,
		Spline
	}

	public enum ChartValueType
	{
		Auto,
		Double,
		String
	}

	public enum MarkerStyle
	{
		None,
		Diamond
	}

	public enum ChartDashStyle
	{
		Solid,
		Dash
	}

	public enum AxisType
	{
		Primary,
		Secondary
	}

	/// <summary>None: the series take the chart's PaletteCustomColors in turn.</summary>
	public enum ChartColorPalette
	{
		None
	}

	public enum GradientStyle
	{
		None,
		TopBottom
	}

	[Flags]
	public enum AntiAliasingStyles
	{
		None = 0,
		Text = 1,
		Graphics = 2,
		All = Text | Graphics
	}

	/// <summary>Of an axis title: Auto turns the vertical axes' titles, Horizontal keeps them level.</summary>
	public enum TextOrientation
	{
		Auto,
		Horizontal
	}

	public enum LabelMarkStyle
	{
		None,
		LineSideMark
	}

	public enum BreakLineStyle
	{
		None,
		Wave
	}

	public enum DateTimeIntervalType
	{
		Auto
	}

	public enum ScrollBarButtonStyles
	{
		None,
		All
	}
}
