using System;

namespace RenvoZa {
	/// <summary>
	/// オブジェクトの共有
	/// </summary>
	public class SharedObject<T> : ISharedObject<T> {
		/// <summary>
		/// 規定値のコンストラクタ
		/// </summary>
		public SharedObject() {
			hasValid = false;
		}

		/// <summary>
		/// 複製
		/// </summary>
		/// <param name="prototype">原型オブジェクト</param>
		public SharedObject(SharedObject<T> prototype) {
			// The copy shares the prototype's value reference and is always marked valid, even
			// when the prototype had been invalidated.
			valueObject = prototype.valueObject;
			hasValid = true;
		}

		/// <summary>
		/// 値を指定して初期化する
		/// </summary>
		/// <param name="valueObject">値オブジェクト</param>
		public SharedObject(T valueObject) {
			this.valueObject = valueObject;
			hasValid = true;
		}

		/// <summary>
		/// 値オブジェクト
		/// </summary>
		protected T valueObject;

		/// <summary>
		/// 値オブジェクト
		/// </summary>
		public T Value {
			get {
				// Reading after Invalidate or from the default constructor throws; a stored null
				// still counts as valid.
				if (!hasValid)
					throw new ApplicationException("無効なデータにアクセスしました。");

				return valueObject;
			}
			set {
				valueObject = value;
				hasValid = true;
			}
		}


		/// <summary>
		/// データがあるかどうか
		/// </summary>
		public bool HasValue {
			get {
				// Valid but null gives false here while HasInvalid stays true.
				return hasValid && !ReferenceEquals(valueObject, null);
			}
		}
		/// <summary>
		/// データが有効かどうか
		/// </summary>
		public bool HasInvalid {
			// Despite the name, true means the value is valid.
			get {
				return hasValid;
			}
		}



		/// <summary>
		/// 無効化する
		/// </summary>
		public void Invalidate() {
			hasValid = false;
		}

		/// <summary>
		/// データが有効かどうか
		/// </summary>
		protected bool hasValid;
	}
}
