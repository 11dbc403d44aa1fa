/*
 * A read-only view of a shared value. The ISharedObject constructor keeps the given object itself,
 * so later sets and invalidation show through. The view constructor copies the other view's
 * current value into a new SharedObject, which that view's Value getter throws for if it is
 * invalid.
 */
using System;

namespace RenvoZa {
	/// <summary>
	/// オブジェクトの参照
	/// </summary>
	/// <typeparam name="T">オブジェクトの型</typeparam>
	public class SharedObjectView<T> : ISharedObjectView<T> {
		private ISharedObject<T> sharedObject;


		/// <summary>
		/// 共有したいオブジェクトを設定する
		/// </summary>
		/// <param name="prototype">共有したいオブジェクト</param>
		public SharedObjectView(ISharedObject<T> prototype) {
			this.sharedObject = prototype;
		}

		/// <summary>
		/// 値の共有
		/// </summary>
		/// <param name="prototype">共有したいオブジェクト</param>
		public SharedObjectView(ISharedObjectView<T> prototype) {
			this.sharedObject = new SharedObject<T>(prototype.Value);
		}

		/// <summary>
		/// 内部オブジェクトがない場合はこのオブジェクトも無いものとする
		/// </summary>
		public T Value {
			get {
				if (ReferenceEquals(sharedObject, null))
					throw new ApplicationException("共有オブジェクトが設定されていません。");
				// HasInvalid is true when the data is valid, so reading an invalidated shared
				// object throws here.
				if (!HasInvalid)
					throw new ApplicationException("無効なデータにアクセスしました。");
				return sharedObject.Value;
			}
		}

		/// <summary>
		/// オブジェクトが存在する（無効にはなっていない）
		/// </summary>
		public bool HasValue {
			get {
				return !ReferenceEquals(sharedObject, null) && sharedObject.HasValue;
			}
		}

		/// <summary>
		/// オブジェクトが有効
		/// </summary>
		public bool HasInvalid {
			get {
				return !ReferenceEquals(sharedObject, null) && sharedObject.HasInvalid;
			}
		}



		/// <summary>
		/// 等しいかどうか
		/// </summary>
		protected bool Equals(ISharedObjectView<T> value) {
			if (ReferenceEquals(value, null))
				return false;
			if (ReferenceEquals(this, value))
				return true;
			// Values are compared by reference, and reading Value on either side throws if that
			// view has no valid object.
			return ReferenceEquals(this.Value, value.Value);
		}
	}
}
