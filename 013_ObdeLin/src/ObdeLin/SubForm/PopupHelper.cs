/*
 * Shows a short message in a small borderless, topmost window, placed either just under a control
 * or centred on it. Both public methods pass to Show, which builds a new window for each call,
 * sizes it to its label and positions it in screen coordinates taken from the control's client
 * area. A three-second timer and clicks on the window or label all lead to one close, and that
 * close disposes the timer and the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// コントロールの上に短いメッセージを表示する。
    /// メッセージは枠のない小さなウインドウで、クリックするか数秒たつと閉じる。
    /// </summary>
    public static class PopupHelper
    {
        /// <summary>
        /// 表示しておく時間(ミリ秒)
        /// </summary>
        private const int DisplayMilliseconds = 3000;

        /// <summary>
        /// コントロールのすぐ下にメッセージを表示する
        /// </summary>
        public static void ShowPopup(string message, Control target)
        {
            Show(message, target, false);
        }

        /// <summary>
        /// コントロールの中央にメッセージを表示する
        /// </summary>
        public static void ShowPopupCenter(string message, Control target)
        {
            Show(message, target, true);
        }

        /// <summary>
        /// Each call builds its own window, timer and handlers, and nothing is shared between
        /// calls, so several popups can be open at the same time.
        /// </summary>
        private static void Show(string message, Control target, bool center)
        {
            var popup = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                TopMost = true,
                BackColor = SystemColors.Info,
                Padding = new Padding(1),
            };
            var label = new Label
            {
                AutoSize = true,
                Text = message,
                ForeColor = SystemColors.InfoText,
                Padding = new Padding(8),
                BorderStyle = BorderStyle.FixedSingle,
                // Mono sizes a framed label without its frame, and then draws no line of its text, unless in this mode.
                UseCompatibleTextRendering = true,
            };
            popup.Controls.Add(label);
            // The client size follows the label's preferred size, which includes its 8-pixel
            // padding and frame, so the window fits the text.
            popup.ClientSize = label.PreferredSize;

            // Converting to screen coordinates is needed because a Manual start position places
            // the form by screen coordinates.
            Rectangle area = target.RectangleToScreen(target.ClientRectangle);
            // Centred example: area Left 100, Width 200 and popup Width 80 give X = 100 + (200 -
            // 80) / 2 = 160. Otherwise the popup's top-left corner sits at the control's
            // bottom-left corner.
            popup.Location = center
                ? new Point(area.Left + (area.Width - popup.Width) / 2, area.Top + (area.Height - popup.Height) / 2)
                : new Point(area.Left, area.Bottom);

            // This is a Windows Forms timer, so Tick runs on the UI thread and can close the form
            // directly.
            var timer = new Timer { Interval = DisplayMilliseconds };
            timer.Tick += (s, e) => popup.Close();
            label.Click += (s, e) => popup.Close();
            popup.Click += (s, e) => popup.Close();
            // Every way of closing ends here; disposing the timer also stops it, so no later Tick
            // reaches the closed form.
            popup.FormClosed += (s, e) =>
            {
                timer.Dispose();
                popup.Dispose();
            };
            popup.Show(target.FindForm());
            // The timer starts only after Show, so the three seconds count from when the window
            // appears.
            timer.Start();
        }
    }
}
