/*
 * An ApplicationException with a fixed message for writes to a read-only property; its constructor
 * takes no arguments.
 */
using System;

namespace RenvoZa {
	/// <summary>
	/// 読み取り専用プロパティに書き込もうとしたときに発生
	/// </summary>
	public class ReadonlyPropertyException : ApplicationException {
		private const string AMessage = "このプロパティは読み取り専用です。";
		public ReadonlyPropertyException() : base(AMessage) { }
	}
}
