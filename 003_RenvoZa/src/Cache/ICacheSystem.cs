using System;
using System.Collections;

namespace RenvoZa.Cache {
	/// <summary>
	/// キャッシュシステムのベースクラス
	/// </summary>
	/// <typeparam name="T">格納オブジェクト型</typeparam>
	public interface ICacheSystem<T> : IDisposable {
		/// <summary>
		/// キャッシュシステムの総合サイズ
		/// </summary>
		int LimitSize { get; set; }

		/// <summary>
		/// トータルサイズ
		/// </summary>
		int TotalSize { get; }

		/// <summary>
		/// オブジェクト削除時dictionaryから削除するobjectのkeyValueを作成する
		/// LRUやFIFO等で消されるオブジェクトを指定できます
		/// </summary>
		GetRemoveObjectKeyValueDelegate GetRemoveObjectKeyValue { get; set; }

		/// <summary>
		/// オブジェクトの列挙
		/// </summary>
		ICollection Items { get; }



		/// <summary>
		/// キャッシュされているかどうか
		/// </summary>
		/// <param name="cacheItem">要求されたオブジェクトのキャッシュ情報</param>
		/// <returns>キャッシュされている場合は真</returns>
		bool Contains(ICacheItem<T> cacheItem);

		/// <summary>
		/// キャッシュ情報を使ってオブジェクトを作成する。
		/// すでにキャッシングされていた場合は以前のものを返す
		/// 初回はデフォルトのコンストラクタを内部的に呼び出している。
		/// オブジェクト作成メソッドを後から変更することができる。
		/// 未設定の場合はそのまま返す数値を使う
		/// </summary>
		/// <param name="cacheItem">要求されたオブジェクトのキャッシュ情報</param>
		T GetObject(ICacheItem<T> cacheItem);
	}
}
