// Stand-in for SourceGrid.Cells.Views (outside library, not served here): the look of a cell
// (colours, font, alignment, word wrap) and its plain GDI+ drawing.
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace SourceGrid.Cells.Views
{
	public class Cell
	{
		private static readonly Pen GridLine = new Pen(Color.FromArgb(208, 215, 229));

		public Color BackColor { get; set; } = SystemColors.Window;
		public Color ForeColor { get; set; } = SystemColors.WindowText;

		/// <summary>The text font; null uses the grid's font.</summary>
		public Font Font { get; set; }

		public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
		/// <summary>
		/// ElementsDrawMode is only stored in this stub, and no Draw reads it, unlike SourceGrid,
		/// where it sets how a cell's image and text share the cell.
		/// </summary>
		public ElementsDrawMode ElementsDrawMode { get; set; }
		public bool WordWrap { get; set; }
		public TrimmingMode TrimmingMode { get; set; }

		internal virtual void Draw(Graphics g, Rectangle r, SourceGrid.Cells.Cell cell, Font font)
		{
			using (var back = new SolidBrush(BackColor)) g.FillRectangle(back, r);
			DrawText(g, r, cell.DisplayText, font);
			DrawLines(g, r);
		}

		internal static void DrawLines(Graphics g, Rectangle r)
		{
			g.DrawLine(GridLine, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
			g.DrawLine(GridLine, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
		}

		internal void DrawText(Graphics g, Rectangle r, string text, Font font)
		{
			r.Inflate(-2, -1);
			TextRenderer.DrawText(g, text, font, r, ForeColor, TextFlags());
		}

		/// <summary>The size the text needs; with word wrap, within the given width.</summary>
		internal Size Measure(string text, Font font, int width)
		{
			var size = WordWrap ? new Size(width - 4, int.MaxValue) : new Size(int.MaxValue, int.MaxValue);
			var needed = TextRenderer.MeasureText(text, font, size, TextFlags());
			return new Size(needed.Width + 6, needed.Height + 4);
		}

		private TextFormatFlags TextFlags()
		{
			var flags = TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter
				| new[] { TextFormatFlags.Left, TextFormatFlags.HorizontalCenter, TextFormatFlags.Right }[(int)TextAlignment];
			if (WordWrap) flags |= TextFormatFlags.WordBreak;
			if (TrimmingMode != TrimmingMode.None) flags |= TextFormatFlags.EndEllipsis;
			return flags;
		}
	}

	/// <summary>A raised header look over its Background colour.</summary>
	public class ColumnHeader : Cell
	{
		public ColumnHeader()
		{
			TextAlignment = ContentAlignment.MiddleCenter;
			ForeColor = SystemColors.ControlText;
		}

		public DevAge.Drawing.VisualElements.ColumnHeader Background { get; set; } = new DevAge.Drawing.VisualElements.ColumnHeader();

		internal override void Draw(Graphics g, Rectangle r, SourceGrid.Cells.Cell cell, Font font)
		{
			using (var back = new SolidBrush(Background.BackColor)) g.FillRectangle(back, r);
			ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
			DrawText(g, r, cell.DisplayText, font);
		}
	}

	/// <summary>A check box with the cell's caption beside it.</summary>
	public class CheckBox : Cell
	{
		internal override void Draw(Graphics g, Rectangle r, SourceGrid.Cells.Cell cell, Font font)
		{
			using (var back = new SolidBrush(BackColor)) g.FillRectangle(back, r);
			var box = new Rectangle(r.Left + 3, r.Top + (r.Height - 13) / 2, 13, 13);
			var state = cell.Value as bool? == true ? ButtonState.Checked : ButtonState.Normal;
			if (cell.Editor != null && !cell.Editor.EnableEdit) state |= ButtonState.Inactive;
			ControlPaint.DrawCheckBox(g, box, state | ButtonState.Flat);
			DrawText(g, Rectangle.FromLTRB(box.Right + 2, r.Top, r.Right, r.Bottom), cell.DisplayText, font);
			DrawLines(g, r);
		}
	}

	/// <summary>The push-button look of a Cells.Button.</summary>
	internal class ButtonView : Cell
	{
		internal ButtonView()
		{
			TextAlignment = ContentAlignment.MiddleCenter;
			ForeColor = SystemColors.ControlText;
		}

		internal override void Draw(Graphics g, Rectangle r, SourceGrid.Cells.Cell cell, Font font)
		{
			ControlPaint.DrawButton(g, r, ButtonState.Normal);
			DrawText(g, r, cell.DisplayText, font);
		}
	}
}
