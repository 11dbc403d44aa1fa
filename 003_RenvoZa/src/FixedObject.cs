namespace RenvoZa {
	/// <summary>
	/// ユーザーが最後に修正したオブジェクトを格納しておく
	/// </summary>
	public class FixedObject<T> {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FixedObject() { }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="valueObject">値オブジェクト</param>
		public FixedObject(T valueObject) {
			this.valueObject = valueObject;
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
				return this.valueObject;
			}
			set {
				this.valueObject = value;
			}
		}

		/// <summary>
		/// データがあるかどうか
		/// </summary>
		public bool HasValue {
			get {
				// Unlike SharedObject there is no validity flag; only null means no value.
				return !ReferenceEquals(valueObject, null);
			}
		}
	}
}
