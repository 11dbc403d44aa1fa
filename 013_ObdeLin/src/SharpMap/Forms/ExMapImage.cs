using System;
using System.Windows.Forms;

namespace SharpMap.Forms
{
    /// <summary>
    /// <see cref="MapImage"/>クラスを拡張するクラスです。
    /// </summary>
    public class ExMapImage : MapImage
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ExMapImage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="container">このインスタンスが含まれる IContainer。</param>
        public ExMapImage( System.ComponentModel.IContainer container )
        {
            // The control is added to the container before its own components are created, so the
            // container can dispose it with its other members.
            container.Add( this );
            this.InitializeComponent();
        }

        /// <summary>
        /// Control.MouseHover イベントを発生させないようにします。
        /// </summary>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        protected override void OnMouseHover( EventArgs e )
        {
        }

        /// <summary>
        /// マウスのホイールが回った際のイベントを発生させないようにします。
        /// </summary>
        /// <param name="e">イベント データを格納している<see cref="MouseEventArgs"/>。</param>
        protected override void OnMouseWheel( MouseEventArgs e )
        {
        }

        /// <summary>
        /// マウスのホイールが回った際のイベントを発生させます。
        /// </summary>
        /// <param name="e">イベント データを格納している<see cref="MouseEventArgs"/>。</param>
        public void MouseWheelEvenus( MouseEventArgs e )
        {
            // Calls the base wheel handler directly and bypasses the empty OnMouseWheel override.
            // Wheel input reaches the map only when the owner forwards it through this method.
            base.OnMouseWheel( e );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Disposes the object, and clean up any resources it's using.
        /// </summary>
        /// <param name="disposing">true if resources should be diposed, false if not</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes only managed components and only when called from Dispose(). The base class
            // is always disposed afterwards.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion
    }
}
