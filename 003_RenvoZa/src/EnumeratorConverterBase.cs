/*
 * The base for enumerators that wrap an IEnumerator of one type and expose another. It serves as
 * both the sequence and its enumerator: MoveNext, Reset and Dispose pass straight to the wrapped
 * enumerator, and subclasses supply only the typed Current and GetEnumerator.
 * DownCastEnumeratorConverter runs the other way, narrowing BaseT elements to T.
 */
using System.Collections;
using System.Collections.Generic;

namespace RenvoZa {
	/// <summary>
	/// Enumerator変換器
	/// </summary>
	public abstract class EnumeratorConverterBase<T, BaseT> : IEnumerable<BaseT>, IEnumerator<BaseT> {
		/// <summary>
		/// Enumerator変換器
		/// </summary>
		/// <param name="enameratable">列挙可能</param>
		public EnumeratorConverterBase(IEnumerable<T> enameratable) {
			// GetEnumerator is called once, here, so a converter covers a single pass over the
			// source.
			enumerator = enameratable.GetEnumerator();
		}

		/// <summary>
		/// Enumerator変換器
		/// </summary>
		/// <param name="enumerator">列挙子</param>
		public EnumeratorConverterBase(IEnumerator<T> enumerator) {
			this.enumerator = enumerator;
		}



		#region IEnumerator<BaseT> メンバ

		public abstract BaseT Current {
			get;
		}

		#endregion

		#region IDisposable メンバ

		/// <summary>
		/// 列挙しているリソースを開放する
		/// </summary>
		public void Dispose() {
			// Disposing the converter disposes the wrapped enumerator as well.
			enumerator.Dispose();
		}

		#endregion

		#region IEnumerator メンバ

		object IEnumerator.Current {
			get {
				return Current;
			}
		}

		public bool MoveNext() {
			return enumerator.MoveNext();
		}

		public void Reset() {
			enumerator.Reset();
		}

		#endregion

		#region IEnumerable<BaseT> メンバ

		public abstract IEnumerator<BaseT> GetEnumerator();

		#endregion

		#region IEnumerable メンバ

		IEnumerator IEnumerable.GetEnumerator() {
			// The non-generic path hands back the raw inner enumerator, so its elements are the
			// unconverted source values.
			return enumerator;
		}

		#endregion

		/// <summary>
		/// 列挙子
		/// </summary>
		protected IEnumerator<T> enumerator;
	}




	/// <summary>
	/// 縮小変換を行うEnumerator変換器
	/// </summary>
	/// <typeparam name="T">変換する型</typeparam>
	/// <typeparam name="BaseT">変換される型</typeparam>
	public class DownCastEnumeratorConverter<T, BaseT> : EnumeratorConverterBase<BaseT, T> where T : BaseT {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="enameratable">列挙可能</param>
		public DownCastEnumeratorConverter(IEnumerable<BaseT> enameratable) : base(enameratable) { }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="enumerator">列挙子</param>
		public DownCastEnumeratorConverter(IEnumerator<BaseT> enumerator) : base(enumerator) { }



		public override T Current {
			get {
				// The explicit cast throws InvalidCastException for any element that isn't
				// actually a T.
				return (T)enumerator.Current;
			}
		}

		public override IEnumerator<T> GetEnumerator() {
			return new DownCastEnumeratorConverter<T, BaseT>(enumerator);
		}
	}
}
