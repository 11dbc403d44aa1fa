/*
 * Cache item for objects that both generate their own key and create new instances, so KeyValue
 * and CreateObject both delegate to the stored cachedObject.
 */
namespace RenvoZa.Cache {
	/// <summary>
	/// キーが自動で作成されるキャッシュアイテム
	/// </summary>
	/// <typeparam name="T">格納オブジェクト型</typeparam>
	public class CacheKeyGeneratableItem<T> : CacheItem<T>
	where T : IKeyGenerator, ICreatable<T> {
		public CacheKeyGeneratableItem() { }

		public CacheKeyGeneratableItem(T cachedObject, int size) : base(cachedObject, size) { }



		#region ICreatable<T> メンバ

		public override T CreateObject() {
			// A null cachedObject, such as after the parameterless constructor, makes this call
			// throw.
			return cachedObject.CreateObject();
		}

		#endregion

		#region ICacheItem メンバ

		/// <summary>
		/// Objectの格納時に使用されるHashKey用の値
		/// </summary>
		public override object KeyValue {
			get {
				return cachedObject.GetKeyValue();
			}
		}

		#endregion
	}
}
