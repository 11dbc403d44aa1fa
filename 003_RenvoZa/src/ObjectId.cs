using System;

namespace RenvoZa {
	/// <summary>
	/// オブジェクトＩＤ
	/// </summary>
	/// <typeparam name="T">オブジェクトの型</typeparam>
	[Serializable]
	public class ObjectId<T> {
		/// <summary>
		/// これは、16 バイトのテキスト文字列として表される 128 ビットの整数 (16 バイト) ん
		/// Guid 構造体のインスタンスを返します。
		/// </summary>
		private Guid innerGuid;
		public Guid InnerGuid {
			get {
				return innerGuid;
			}
		}



		/// <summary>
		/// 空オブジェクトＩｄ
		/// </summary>
		public static ObjectId<T> Empty = new ObjectId<T>() { innerGuid = System.Guid.Empty };
		/// <summary>
		/// このオブジェクトが空オブジェクトであるかどうか
		/// </summary>
		public bool IsEmpty {
			get {
				// Compares by GUID, so any ObjectId holding Guid.Empty counts as empty, not only
				// this instance.
				return this.Equals(ObjectId<T>.Empty);
			}
		}

		/// <summary>
		/// 対象とする型を取得する
		/// </summary>
		public Type GetTargetType {
			get {
				return typeof(T);
			}
		}



		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ObjectId() {
			this.innerGuid = System.Guid.Empty;
		}

		/// <summary>
		/// 符号なしの 8 ビット整数の 16 要素の配列を Guid 構造体の新しいインスタンスへ初期化
		/// </summary>
		/// <param name="b"></param>
		public ObjectId(byte[] b) {
			// Guid requires exactly 16 bytes; other lengths throw.
			this.innerGuid = new Guid(b);
		}

		/// <summary>
		/// 文字列表現から Guid 構造体の新しいインスタンスへ初期化
		/// </summary>
		/// <param name="g"></param>
		public ObjectId(string g) {
			// Malformed text throws FormatException from the Guid constructor.
			this.innerGuid = new Guid(g);
		}

		/// <summary>
		/// 指定の値を使用して Guid 構造体の新しいインスタンスへ初期化
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <param name="c"></param>
		/// <param name="d"></param>
		public ObjectId(int a, short b, short c, byte[] d) {
			// d must hold exactly 8 bytes, as the Guid constructor requires.
			this.innerGuid = new Guid(a, b, c, d);
		}

		/// <summary>
		/// 指定の値を使用して Guid 構造体の新しいインスタンスに初期化
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <param name="c"></param>
		/// <param name="d"></param>
		/// <param name="e"></param>
		/// <param name="f"></param>
		/// <param name="g"></param>
		/// <param name="h"></param>
		/// <param name="i"></param>
		/// <param name="j"></param>
		/// <param name="k"></param>
		public ObjectId(int a, short b, short c, byte d, byte e, byte f, byte g, byte h, byte i, byte j, byte k) {
			this.innerGuid = new Guid(a, b, c, d, e, f, g, h, i, j, k);
		}


		public static bool operator ==(ObjectId<T> obj1, ObjectId<T> obj2) {
			// Routes through the static helper so that two null references compare equal without
			// throwing.
			return ObjectId<T>.Equals(obj1, obj2);
		}
		public static bool operator !=(ObjectId<T> obj1, ObjectId<T> obj2) {
			return !ObjectId<T>.Equals(obj1, obj2);
		}


		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			// Only the same closed type matches; ObjectId of a different T with the same GUID is
			// unequal.
			ObjectId<T> otherMd = obj as ObjectId<T>;
			if (otherMd == null) {
				return false;
			}
			return this.Equals(otherMd);
		}
		public bool Equals(ObjectId<T> obj) {
			if (obj == null) {
				return false;
			}
			if (ReferenceEquals(this, obj)) {
				return true;
			}
			return this.innerGuid.Equals(obj.innerGuid);
		}

		/// <summary>
		/// Hash follows the GUID so it stays consistent with Equals.
		/// </summary>
		public override int GetHashCode() {
			return innerGuid.GetHashCode();
		}

		/// <summary>
		/// ２つの ObjectId<T> オブジェクトが等しいかどうかを判断します。
		/// </summary>
		/// <param name="value1"></param>
		/// <param name="value2"></param>
		/// <returns></returns>
		public static bool Equals(ObjectId<T> value1, ObjectId<T> value2) {
			if (ReferenceEquals(value1, value2)) {
				return true;
			}
			if (ReferenceEquals(value1, null) || ReferenceEquals(value2, null)) {
				return false;
			}
			return value1.Equals(value2);
		}


		public static ObjectId<T> NewId() {
			ObjectId<T> m = new ObjectId<T>();
			m.innerGuid = Guid.NewGuid();
			return m;
		}
	}


	/// <remarks>
	/// 拡張メソッド
	/// </remarks>
	public static class ExtensionMethods {
		/// <summary>
		/// hh:mm表記の文字列に変換する
		/// </summary>
		public static string ToStringHM(this TimeSpan t) {
			// Hours wrap within a day and are not padded; 1 day 2 h 5 min gives "2:05".
			return t.Hours.ToString() + ":" + t.Minutes.ToString("d2");
		}

		/// <summary>
		/// TimeSpanに変換する
		/// </summary>
		public static TimeSpan ToTimeSpan(this DateTime t) {
			// Only the time of day is kept; the date part is dropped.
			return new TimeSpan(t.Hour, t.Minute, t.Second);
		}
	}
}
