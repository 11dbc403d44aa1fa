using System;
using System.Drawing;
using System.Windows.Forms;

// Stand-in for DevExpress.Utils.AppearanceObject and its Options/TextOptions: the font and colours an editor is
// drawn with. The control's own appearance puts them on the control (and its alignment through the owner's
// callback); the appearances of other states (disabled, read-only, focused, drop-down, caption) are only kept.
namespace DevExpress.Utils {
	public class AppearanceObject {
		readonly Control owner;
		Font font;
		Color foreColor, backColor;

		internal AppearanceObject(Control owner = null, Action<TextOptions> align = null) {
			this.owner = owner;
			TextOptions = new TextOptions(align);
		}

		public Font Font {
			get { return font; }
			set {
				font = value;
				if (owner != null) owner.Font = value;
			}
		}

		public Color ForeColor {
			get { return foreColor; }
			set {
				foreColor = value;
				if (owner != null) owner.ForeColor = value;
			}
		}

		public Color BackColor {
			get { return backColor; }
			set {
				backColor = value;
				if (owner != null) owner.BackColor = value;
			}
		}

		public Color BorderColor { get; set; }

		public AppearanceOptions Options { get; } = new AppearanceOptions();

		public TextOptions TextOptions { get; }
	}

	public class AppearanceOptions {
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions {
		readonly Action<TextOptions> changed;
		HorzAlignment hAlignment;
		VertAlignment vAlignment;

		internal TextOptions(Action<TextOptions> changed) {
			this.changed = changed;
		}

		public HorzAlignment HAlignment {
			get { return hAlignment; }
			set {
				hAlignment = value;
				changed?.Invoke(this);
			}
		}

		public VertAlignment VAlignment {
			get { return vAlignment; }
			set {
				vAlignment = value;
				changed?.Invoke(this);
			}
		}

		public WordWrap WordWrap { get; set; }
	}
}
