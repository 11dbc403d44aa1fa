/*
 * An exception with a fixed message saying that the source must be of the caller's type.
 */
using System;

namespace RenvoZa {
	/// <summary>
	/// 無効なTypeからのコピー
	/// </summary>
	public class InvalidCopyException : Exception {
		private const string DefaultMessage = "呼び出し側の型と同じ型である必要があります。";
		public InvalidCopyException() : base(DefaultMessage) { }
	}
}
