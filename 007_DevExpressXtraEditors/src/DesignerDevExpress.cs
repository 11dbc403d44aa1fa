/*
 * Two DevExpress controls, a picture editor and a simple button, start out unable to take focus
 * and expose a designer-visible Selectable flag that turns the Windows Forms Selectable style on
 * or off.
 */
namespace DevExpress.XtraEditors
{
		 public  class ExPictureEdit : PictureEdit
	{
		bool _selectable;

		public ExPictureEdit()
		{
			// Starts unfocusable, matching the false backing field and the DefaultValue(false)
			// shown in the designer.
			SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
		}
		
		[System.ComponentModel.Category("動作")]
		[System.ComponentModel.Description("コントロールにフォーカスが設定されるかを示す値を取得または設定します。")]
		[System.ComponentModel.DefaultValue(false)]
		public new bool Selectable {
			get {return _selectable;}
			set 
			{
				if(_selectable == value)
					return;

				_selectable = value;
				SetStyle(System.Windows.Forms.ControlStyles.Selectable, value);
			}
		}
	}

		
		 public class ExSimpleButton : SimpleButton
	{
		bool _selectable;

		public ExSimpleButton()
		{
			// Same unfocusable start as the picture editor, so field and style agree until
			// Selectable is set.
			SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
		}
		
		[System.ComponentModel.Category("動作")]
		[System.ComponentModel.Description("コントロールにフォーカスが設定されるかを示す値を取得または設定します。")]
		[System.ComponentModel.DefaultValue(false)]
		public new bool Selectable {
			get {return _selectable;}
			set 
			{
				if(_selectable == value)
					return;

				_selectable = value;
				SetStyle(System.Windows.Forms.ControlStyles.Selectable, value);
			}
		}
	}
}
