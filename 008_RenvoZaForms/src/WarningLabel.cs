/*
 * Draws a warning box as a UserControl: a "!" label and a message label sit inside one or two
 * rectangular borders that OnPaint draws in borderColor. ResetLayout computes the control size
 * from the message label's size, the border count, width and spacing, and the text padding, then
 * places both labels. Every setter that affects layout calls it. OnResize reapplies the computed
 * size, so the control keeps the size that ResetLayout chose. Blink makes the "!" flash on the
 * timer and stops after a fixed number of ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenvoZa.Forms {
    /// <summary>
    /// 警告表示Labelクラスです。
    /// </summary>
    public partial class WarningLabel : UserControl {
        #region インスタンス変数#

        /// <summary>
        /// 枠線の幅
        /// </summary>
        private int borderWidth;

        /// <summary>
        /// 枠線と文字列の間隔
        /// </summary>
        private int borderSpace;

        /// <summary>
        /// 枠線の色
        /// </summary>
        private Color borderColor;

        /// <summary>
        /// 枠線の数
        /// </summary>
        private int borderCount;

        /// <summary>
        /// 枠線と文字列の余白サイズ
        /// </summary>
        private Padding spaceToText;

        #endregion

        /// <summary>
        /// 文字列
        /// </summary>
        public string Message {
            get { return this.messageLabel.Text; }
            set {
                // messageLabel is AutoSize, so setting Text resizes it before ResetLayout reads
                // its size.
                this.messageLabel.Text = value;
                this.ResetLayout();
                this.Invalidate();
            }
        }

        /// <summary>
        /// 枠線と文字列の余白サイズ
        /// </summary>
        public Padding SpaceToText {
            get { return this.spaceToText; }
            set { this.spaceToText = value; this.ResetLayout(); }
        }

        /// <summary>
        /// 枠線の数
        /// </summary>
        public int BorderCount {
            get { return this.borderCount; }
            set { 
                //枠線の数は1か2である必要があります。
                if(1<=value && value<=2) {
                    this.borderCount = value;
                    this.ResetLayout();
                }
            }
        }

        /// <summary>
        /// 枠線の幅
        /// </summary>
        public int BorderWidth {
            get { return this.borderWidth; }
            set { this.borderWidth = value; this.ResetLayout(); }
        }

        /// <summary>
        /// 枠線と文字列の間隔
        /// </summary>
        public int BorderSpace {
            get { return this.borderSpace; }
            set { this.borderSpace = value; this.ResetLayout(); }
        }

        /// <summary>
        /// 枠線の色
        /// </summary>
        public Color BorderColor {
            get { return this.borderColor; }
            set {
                this.borderColor = value;
                // The "!" text follows the border colour, and its frame in exclamationLabel_Paint
                // uses borderColor too; size is unaffected, so only a repaint is needed.
                this.exclamationLabel.ForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// サイズが変更された時の対処
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e) {
            // Replaces any requested size with the one last computed by ResetLayout, which stores
            // this.size before assigning Size so the new value survives this override.
            this.Size = this.size;
        }

        /// <summary>
        /// サイズ情報
        /// </summary>
        private Size size;

        /// <summary>
        /// サイズを設定します。
        /// </summary>
        public void ResetLayout() {
            int w;
            int h;
            Size msgsize = this.messageLabel.Size;

            // Inset per side is borderWidth*borderCount+borderSpace, and 5 is the gap between the
            // "!" and the message. With the defaults (2, 2, 2, padding 8), an 18-pixel "!" and a
            // 306-pixel message: 306+18+5+6*2+8+8 = 357.
            w = msgsize.Width + this.exclamationLabel.Width + 5 + (this.borderWidth * this.borderCount + this.borderSpace)*2
                + this.spaceToText.Left + this.spaceToText.Right;

            // With the defaults and a 30-pixel message: 30+6*2+8+8 = 58.
            h = this.messageLabel.Size.Height + (this.borderWidth * this.borderCount + this.borderSpace)*2
                + this.spaceToText.Top + this.spaceToText.Bottom;
            this.size = new Size(w, h);
            this.Size = this.size;
            // When the message is shorter than the "!", the "!" is centred vertically; otherwise
            // its text top is aligned with the message top by subtracting its own top padding.
            // With the defaults that gives 6+8-2 = 12.
            if(this.messageLabel.Height<this.exclamationLabel.Height) {
                this.exclamationLabel.Location = new Point((this.borderWidth*this.borderCount + this.borderSpace) + this.spaceToText.Left
                    , (this.Height - this.exclamationLabel.Height) / 2);
            } else {
                this.exclamationLabel.Location = new Point((this.borderWidth*this.borderCount + this.borderSpace) + this.spaceToText.Left
                    , (this.borderWidth*this.borderCount + this.borderSpace) + this.spaceToText.Top - this.exclamationLabel.Padding.Top);
            }
            // x = inset + "!" width + 5 + left padding, e.g. 6+18+5+8 = 37 with the defaults and
            // an 18-pixel "!".
            this.messageLabel.Location = new Point((this.borderWidth * this.borderCount + this.borderSpace) + this.exclamationLabel.Width + 5 + this.spaceToText.Left
                , (this.borderWidth * this.borderCount + this.borderSpace) + this.spaceToText.Top);
        }

        #region コンストラクタ#

        /// <summary>
        /// InitializeComponent sets Font, so OnFontChanged runs ResetLayout while the border fields
        /// are still zero; the final ResetLayout here applies the real values. BorderColor is set
        /// through the property so the "!" colour matches.
        /// </summary>
        public WarningLabel() {
            InitializeComponent();
            // 変数を初期化する
            this.borderCount = 2;
            this.borderWidth = 2;
            this.borderSpace = 2;
            this.spaceToText = new Padding(8);
            this.messageLabel.Text = "警告メッセージ\nを設定します。";
            this.BorderColor = Color.Firebrick;

            // サイズを設定する
            this.ResetLayout();
        }
        #endregion

        #region イベントハンドラ#
        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DkWarningLabel_Load(object sender, EventArgs e) {
            this.Invalidate();
        }

        /// <summary>
        /// 描画します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e) {
            int bw = this.borderWidth;
            // A pen stroke is centred on the rectangle edge, so offsetting by half the width keeps
            // the outer line inside the client area; width 2 gives offset 1 and a rectangle of
            // Width-2 by Height-2.
            int bwharf = this.borderWidth / 2;
            int bs = this.borderSpace;

            Pen borderPen = new Pen(new SolidBrush(this.borderColor), bw);
            Rectangle borderRect = new Rectangle(bwharf, bwharf, this.Width - bw, this.Height - bw);
            e.Graphics.DrawRectangle(borderPen, borderRect);
            if(this.borderCount==2) {
                // The inner rectangle is inset by one pen width plus the spacing on every side;
                // the defaults move it 4 pixels in and shrink it by 8.
                Rectangle borderRect2 = new Rectangle(borderRect.Left + bw + bs, borderRect.Top + bw + bs, borderRect.Width - bw*2 - bs*2, borderRect.Height - bw*2 - bs*2);
                e.Graphics.DrawRectangle(borderPen, borderRect2);
            }
            base.OnPaint(e);
        }
        #endregion

        #region blinkTimer

        /// <summary>
        /// 何回点滅したか
        /// </summary>
        private int blinkCount;

        /// <summary>
        /// 点滅用タイマ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void blinkTimer_Tick(object sender, EventArgs e) {
            // Pre-increment makes odd counts visible and even counts hidden: tick 1 shows, tick 2
            // hides, and so on. After tick 7, which shows, the timer stops, so the "!" ends
            // visible after about 2.1 seconds at 300 ms.
            this.exclamationLabel.Visible = ((++this.blinkCount) % 2) == 1;
            if(6<this.blinkCount) {
                this.blinkTimer.Enabled = false;
            }
        }

        /// <summary>
        /// 点滅を開始します。
        /// </summary>
        public void Blink() {
            // Resetting the counter makes a Blink call during a flash restart the full sequence.
            this.exclamationLabel.Visible = true;
            this.blinkCount = 0;
            this.blinkTimer.Enabled = true;
        }
        #endregion

        private void messageLabel_Resize(object sender, EventArgs e) {
        }

        /// <summary>
        /// "！"ラベルを囲む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exclamationLabel_Paint(object sender, PaintEventArgs e) {
            // Subtracting one from width and height keeps the right and bottom edges of the
            // 1-pixel frame inside the label's client area.
            Rectangle borderRect = new Rectangle(0, 0, this.exclamationLabel.ClientRectangle.Width - 1, this.exclamationLabel.ClientRectangle.Height - 1);
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(this.borderColor), 1), borderRect);
        }

        protected override void OnFontChanged(EventArgs e) {
            base.OnFontChanged(e);
            //親のFontを取得し、"！"のフォントを設定する
            this.exclamationLabel.Font = new Font(this.exclamationLabel.Font.FontFamily, this.Font.Size, FontStyle.Bold);
            this.Invalidate();
            // messageLabel sets no font of its own and takes the control's, so its AutoSize
            // changes and the box must be recomputed.
            this.ResetLayout();
        }
    }
}
