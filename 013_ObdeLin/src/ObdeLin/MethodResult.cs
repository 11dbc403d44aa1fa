/*
 * Carries the outcome of an operation: a success flag, a failure reason from FailResultEnum, a
 * message, the exception object and its stack trace. Both constructors go through Init, so a fresh
 * instance reads as failed, with empty text and reason None, until a caller fills it in. The
 * Serializable attribute lets instances pass through binary serialization, as
 * GlobalMethod.DeepClone uses.
 */
using System;

namespace ObdeLin
{
    /// <summary>
    /// Method結果格納クラス
    /// </summary>
    [Serializable()]
    public class MethodResult
    {
        #region 列挙型定義

        /// <summary>
        /// 失敗理由列挙型
        /// </summary>
        public enum FailResultEnum
        {
            #region 失敗理由定義
            /// <summary>
            /// None is the reset value that Init writes. The other members name exception kinds,
            /// and CalculatedException is the one name that is not a standard .NET exception type.
            /// </summary>
            None = 0,
            ArgumentException = 1,
            ArgumentNullException = 2,
            ArgumentOutOfRangeException = 3,
            IOException = 4,
            InvalidOperationException = 5,
            InvalidCastException = 6,
            OutOfMemoryException = 7,
            SecurityException = 8,
            FileNotFoundException = 9,
            FormatException = 10,
            CalculatedException = 11
            #endregion
        }

        #endregion
      
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public MethodResult() {
            this.Init();
        }

        /// <summary>
        /// 実行結果の成否を指定して
        /// MethodResultのインスタンスを初期化するコンストラクタ
        /// </summary>
        /// <param name="isSuccessFlg"></param>
        public MethodResult(bool isSuccessFlg) {
            this.Init();
            // Init runs first, so the flag given here is not overwritten by Init's false default.
            this.IsSuccess = isSuccessFlg;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MethodResult() {}

        #endregion

        #region プロパティ

        /// <summary>
        /// 指定したMethodが成功したかどうか
        /// </summary>
        public bool IsSuccess
        {
            set;
            get;
        }

        /// <summary>
        /// 失敗理由
        /// </summary>
        public MethodResult.FailResultEnum FailReason
        {
            set;
            get;
        }
        
        /// <summary>
        /// 結果を表わすMessage
        /// </summary>
        public string Message
        {
            set;
            get;
        }

        /// <summary>
        /// Exceptionを含むあらゆる種類の例外発生時に、
        /// そのException型cast済インスタンス（Objectとして）
        /// </summary>
        public object ExceptionObject
        {
            // Typed as object, so callers must cast it back to the exception type they stored.
            set;
            get;
        }
        
        /// <summary>
        /// 失敗時のStack Trace情報
        /// </summary>
        public string StackTrace
        {
            set;
            get;
        }

        /// <summary>
        /// すべてのフィールドを初期化する
        /// </summary>
        public void Init()
        {
            // Init is public, so an instance can be reset and reused; it restores the same
            // defaults the constructors set.
            this.IsSuccess = false;
            this.Message = "";
            this.StackTrace = "";
            this.ExceptionObject = null;
            this.FailReason = MethodResult.FailResultEnum.None;
        }

        #endregion
    }
}
