// Stand-in for DevAge.Drawing (outside library, not served here): the alignment and draw-mode
// enums and the column-header background the program sets on its grid views.
using System.Drawing;

namespace DevAge.Drawing
{
	public enum ContentAlignment { MiddleLeft, MiddleCenter, MiddleRight }

	/// <summary>How a view lays its elements; kept as set, every mode draws background and text.</summary>
	public enum ElementsDrawMode { Normal, Covering, Align, Native, Trim, Additive }
}

namespace DevAge.Drawing.VisualElements
{
	/// <summary>Background of a column header view.</summary>
	public class ColumnHeader
	{
		public Color BackColor { get; set; } = SystemColors.Control;
	}
}
