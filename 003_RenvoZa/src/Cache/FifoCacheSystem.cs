using System.Collections.Generic;

namespace RenvoZa.Cache {
	/// <summary>
	/// FIFO(First In, First Out)型のキャッシュシステム
	/// </summary>
	/// <remarks>
	/// http://publib.boulder.ibm.com/infocenter/iseries/v5r3/topic/apis/ifsqgencac.htm
	/// </remarks>
	/// <typeparam name="T">格納オブジェクト型</typeparam>
	public class FifoCacheSystem<T> : CacheSystemBase<T> {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FifoCacheSystem() {
			getRemoveObjectKeyValueDelegate = GetRemoveObjectKeyValue_;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="limitSize">キャッシュシステムの総合サイズ</param>
		public FifoCacheSystem(int limitSize) : base(limitSize) {
			getRemoveObjectKeyValueDelegate = GetRemoveObjectKeyValue_;
		}



		/// <summary>
		/// リストインされたものを最初に削除する
		/// </summary>
		/// <returns>消されるオブジェクトのKeyValue</returns>
		private object GetRemoveObjectKeyValue_() {
			// Index 0 is the oldest entry; an empty list throws here.
			ICacheItem<T> item = cacheList[0];
			// RemoveAt(0) shifts every other element, so eviction costs time proportional to the
			// item count.
			cacheList.RemoveAt(0);
			return item.KeyValue;
		}

		/// <summary>
		/// オブジェクト要求時に呼ばれるイベントハンドラ
		/// </summary>
		/// <param name="cacheInfo">要求されたオブジェクトのキャッシュ情報</param>
		/// <param name="contains">キャッシュが含まれているかどうか</param>
		protected override void OnGetObject(ICacheItem<T> cacheInfo, bool contains) {
			if (!contains) {
				// Only misses are recorded, so hits never change the eviction order.
				cacheList.Add(cacheInfo);
			}
			base.OnGetObject(cacheInfo, contains);
		}

		/// <summary>
		/// ICacheSystemBaseの構造体に無い独自変数。
		/// キュー処理（LILO型のようなもの）を実装します。
		/// </summary>
		private List<ICacheItem<T>> cacheList = new List<ICacheItem<T>>();
	}
}
