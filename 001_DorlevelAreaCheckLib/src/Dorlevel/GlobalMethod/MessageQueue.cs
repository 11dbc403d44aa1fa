/*
 * Lets a long-running loop on a UI thread service pending repaint work by calling user32 directly.
 * DoEvents peeks the calling thread's queue for a WM_PAINT message, removes it, and dispatches it
 * to its window procedure. The nested structs and enum reproduce the Win32 MSG, POINT and
 * peek-option layouts that the P/Invoke signatures marshal by reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

// ReSharper disable once CheckNamespace
namespace Dorlevel.GlobalMethod
{
    /// <summary>
    /// メッセージキュー操作クラス
    /// </summary>
    public static class MessageQueue
    {
        /// <summary>
        /// Two sequential 32-bit ints, matching the Win32 POINT layout that carries the cursor
        /// position inside MSG.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal struct POINTAPI
        {
            public int x;

            public int y;
        }

        /// <summary>
        /// The window handle and WParam/LParam are pointer-sized, so this layout matches both
        /// 32-bit and 64-bit processes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal struct MSG
        {
            public IntPtr HWnd;

            public int Msg;

            public IntPtr WParam;

            public IntPtr LParam;

            public int Time;

            public POINTAPI Pt;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        internal enum PeekMsgOption
        {
            /// <summary>
            /// Member order matters here: PM_NOREMOVE is 0 and PM_REMOVE is 1, which are the flag
            /// values PeekMessage expects.
            /// </summary>
            PM_NOREMOVE,

            PM_REMOVE
        }

        /// <summary>
        /// Used as both the lower and the upper filter bound, so only paint messages are taken from
        /// the queue.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal static int WM_PAINT = 0xF;

        [DllImport("user32.dll",
            EntryPoint = "PeekMessage", SetLastError = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal static extern bool PeekMessage(
            ref MSG lpMsg,
            int hwnd,
            int wMsgFilterMin,
            int wMsgFilterMax,
            PeekMsgOption wRemoveMsg);

        [DllImport("user32.dll",
            EntryPoint = "TranslateMessage", SetLastError = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal static extern bool TranslateMessage(ref MSG lpMsg);

        [DllImport("user32.dll",
            EntryPoint = "DispatchMessage", SetLastError = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal static extern int DispatchMessage(ref MSG lpMsg);

        /// <summary>
        /// メッセージキューをキューを開放しフリーズを防ぐ
        /// </summary>
        public static void DoEvents()
        {
            var m = new MSG();
            // Handle 0 selects messages for any window of the calling thread. At most one paint
            // message is removed per call, and all other message types stay queued.
            if (PeekMessage(ref m, 0, WM_PAINT, WM_PAINT, PeekMsgOption.PM_REMOVE))
            {
                // Sends the message to its window's procedure, which performs the repaint before
                // DoEvents returns.
                DispatchMessage(ref m);
            }
        }
    }
}
