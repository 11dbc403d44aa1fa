/*
 * Presents an IEnumerator<T> as an IEnumerator<BaseT>, widening each element through the T : BaseT
 * constraint with no cast at run time.
 */
using System.Collections;
using System.Collections.Generic;

namespace RenvoZa {
	/// <summary>
	/// Enumerator変換器
	/// </summary>
	public class EnumeratorConverter<T, BaseT> : EnumeratorConverterBase<T, BaseT> where T : BaseT {
		/// <summary>
		/// Enumerator変換器
		/// </summary>
		/// <param name="enameratable">列挙可能</param>
		public EnumeratorConverter(IEnumerable<T> enameratable) : base(enameratable) { }

		/// <summary>
		/// Enumerator変換器
		/// </summary>
		/// <param name="enumerator">列挙子</param>
		public EnumeratorConverter(IEnumerator<T> enumerator) : base(enumerator) { }



		#region IEnumerator<BaseT> メンバ

		public override BaseT Current {
			get {
				return enumerator.Current;
			}
		}

		#endregion

		public override IEnumerator<BaseT> GetEnumerator() {
			// Wraps the same inner enumerator rather than starting a new pass, so enumerating it
			// continues from and moves this converter's position.
			return new EnumeratorConverter<T, BaseT>(enumerator);
		}
	}
}
