/*
 * Keeps the SimpleButton from taking focus unless Selectable is turned on, and makes the property
 * drive the Selectable control style.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// DevExpressのSimpleButtonクラスを拡張するクラスです。
    /// </summary>
    public class ExSimpleButton : SimpleButton
    {
        private bool _selectable;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ExSimpleButton()
        {
            // Starts with the style off, in step with the false default of _selectable and of the
            // DefaultValue attribute.
            SetStyle( ControlStyles.Selectable, false );
        }

        /// <summary>
        /// コントロールにフォーカスが設定されるかを示す値を取得または設定します。
        /// </summary>
        [Category( "動作" ),
        DefaultValue( false ),
        Description( "コントロールにフォーカスが設定されるかを示す値を取得または設定します。" )]
        public new bool Selectable
        {
            get { return this._selectable; }
            set
            {
                // A repeated value returns early; an initial false needs no SetStyle call because
                // the constructor has already applied it.
                if ( this._selectable == value ) { return; }

                this._selectable = value;
                SetStyle( ControlStyles.Selectable, value );
            }
        }
    }
}
