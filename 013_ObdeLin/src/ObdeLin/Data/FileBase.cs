/*
 * Base for the project's data-file classes. It holds the output path, a dummy-file path and a
 * dummy flag, and declares the write and tree-node hooks that subclasses override; the base
 * versions throw NotSupportedException. It also supplies byte-based string helpers over code page
 * 932, so fixed-width fields are cut by encoded bytes rather than characters. ForceDoEvents
 * dispatches at most one pending paint message of the calling thread.
 */
#region using句

using System;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Win32;
using SharpMap;
using SharpMap.Geometries;
using SharpMap.Layers;
using SharpMap.Rendering;
using ObdeLin.Data.Map;
using System.Runtime.InteropServices;
using RenvoZa.Drawing.Geo;

#endregion

namespace ObdeLin.Data
{
    /// <summary>
    /// Nilimを構成する全ファイルの
    /// 基底クラス
    /// </summary>
    [Serializable]
    public abstract class FileBase
    {
        #region フィールド

        public short LineDataReverseCount = 8;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FileBase()
            : base()
        {
            // Paths start empty and IsDummyFile starts true, so a new object is flagged as a dummy
            // file until a caller changes the flag.
            this.FilePath = "";
            this.DummyFilePath = "";
            this.IsDummyFile = true;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FileBase()
        {
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// ファイルパス
        /// </summary>
        public string FilePath
        {
            get;
            set;
        }

        /// <summary>
        /// ダミーファイルパス
        /// </summary>
        public string DummyFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// ダミーファイルかどうか
        /// </summary>
        public bool IsDummyFile
        {
            get;
            set;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// データをファイルとして出力する
        /// Nilimファイル形式
        /// </summary>
        public virtual MethodResult WriteDataFile()
        {
            throw new NotSupportedException("未実装です。");
        }

        /// <summary>
        /// データをファイルとして出力する
        /// Nilimファイル形式
        /// </summary>
        /// <param name="writeFileName"></param>
        /// <returns></returns>
        public virtual MethodResult WriteDataFile(string writeFileName)
        {
            throw new NotSupportedException("未実装です。");
        }

        /// <summary>
        /// TreeViewのNodeを作る
        /// </summary>
        /// <param name="nodeItem">生成したNodeの格納先</param>
        /// <returns></returns>
        public virtual MethodResult CreateNode(out System.Windows.Forms.TreeNode nodeItem)
        {
            throw new NotSupportedException("未実装です。");
        }

        #endregion

        #region 全角半角対応自前関数

        /// <summary>
        /// MidB関数をCで実装
        /// </summary>
        /// <param name="target"></param>
        /// <param name="startPos"></param>
        /// <returns></returns>
        public string AnsiMidB(string target, int startPos)
        {
            // startPos is 1-based and counted in bytes, so "ABCDE" with startPos 2 gives "BCDE". A
            // startPos of 0, or one more than two past the last byte, throws
            // ArgumentOutOfRangeException from GetString.
            Encoding ansiEncoding = Encoding.GetEncoding(932);
            byte[] ansiBytes = ansiEncoding.GetBytes(target);
            string result =
                ansiEncoding.GetString(ansiBytes, startPos - 1, ansiBytes.Length - startPos + 1);
            return result;
        }

        /// <summary>
        /// MidB関数をCで実装
        /// </summary>
        /// <param name="target"></param>
        /// <param name="startPos"></param>
        /// <returns></returns>
        public string AnsiMidB(string target, int startPos, int byteSize)
        {
            Encoding ansiEncoding = Encoding.GetEncoding(932);
            byte[] ansiBytes = ansiEncoding.GetBytes(target);
            // Takes byteSize bytes starting at the 1-based startPos. The range must lie within the
            // encoded bytes, or GetString throws.
            string result =
                ansiEncoding.GetString(ansiBytes, startPos - 1, byteSize);
            return result;
        }

        /// <summary>
        /// LeftB関数をCで実装
        /// </summary>
        /// <param name="target"></param>
        /// <param name="byteSize"></param>
        /// <returns></returns>
        public string AnsiLeftB(string target, int byteSize)
        {
            // Returns the first byteSize encoded bytes, decoded back to a string.
            return AnsiMidB(target, 1, byteSize);
        }

        /// <summary>
        /// RightB関数をCで実装
        /// </summary>
        /// <param name="target"></param>
        /// <param name="byteSize"></param>
        /// <returns></returns>
        public string AnsiRightB(string target, int byteSize)
        {
            Encoding ansiEncoding = Encoding.GetEncoding(932);
            byte[] ansiBytes = ansiEncoding.GetBytes(target);
            // Takes the last byteSize bytes, so "  12" with 3 gives " 12". If the string encodes
            // to fewer than byteSize bytes, the start index is negative and GetString throws
            // ArgumentOutOfRangeException, so callers pad first, as DummyMeshTable does.
            string result =
                ansiEncoding.GetString(ansiBytes, ansiBytes.Length - byteSize, byteSize);
            return result;
        }

        /// <summary>
        ///  BLenB関数をCで実装
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public int AnsiLenB(string target)
        {
            Encoding ansiEncoding = Encoding.GetEncoding(932);
            // Counts encoded bytes, which can exceed the number of characters.
            return ansiEncoding.GetByteCount(target);
        }

        #endregion

        #region DoEvents相当の関数

        static int WM_PAINT = 0x000F; // 15

        [StructLayout(LayoutKind.Sequential)]
        private struct MSG
        {
            ///<summary>メッセージを受け取るウィンドウのハンドル</summary>
            public IntPtr HWnd;
            ///<summary>メッセージ</summary>
            public int Msg;
            ///<summary>メッセージパラメータ1</summary>
            public IntPtr WParam;
            ///<summary>メッセージパラメータ2</summary>
            public IntPtr LParam;
            ///<summary>メッセージの引き渡しが行なわれた時間</summary>
            public int Time;
            ///<summary><see cref="POINTAPI"/>構造体のポインタ変数</summary>
            public POINTAPI Pt;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINTAPI
        {
            ///<summary>X座標</summary>
            public int x;
            ///<summary>Y座標</summary>
            public int y;
        }

        private enum PeekMsgOption
        {
            ///<summary>メッセージをキューから削除しない</summary>
            PM_NOREMOVE = 0,
            ///<summary>メッセージをキューから削除する</summary>
            PM_REMOVE = 1
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool PeekMessage(
            ref MSG lpMsg, Int32 hwnd, Int32 wMsgFilterMin,
            Int32 wMsgFilterMax, PeekMsgOption wRemoveMsg);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool TranslateMessage(
             ref MSG lpMsg);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern Int32 DispatchMessage(
            ref MSG lpMsg);

        /// <summary>
        /// 待機中のWindowsメッセージを処理する関数
        /// </summary>
        public void ForceDoEvents()
        {
            MSG msg = new MSG();
            // A window handle of 0 with both filter bounds set to WM_PAINT limits the peek to
            // paint messages for any window of the calling thread. The removed message is then
            // dispatched.
            if (PeekMessage(
                ref msg, 0, WM_PAINT, WM_PAINT, PeekMsgOption.PM_REMOVE) == true)
            {
                DispatchMessage(ref msg);
            }
            // Only one message is handled per call, and nothing happens when none is waiting.
            return;
        }


        #endregion



    }
}
