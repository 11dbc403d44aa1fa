/*
 * Checks the two eviction orders of the cache systems at a limit of 2 items of size 1. Fill asks
 * for a, b, a again and then c, so the third distinct key forces one eviction: first-in order
 * drops a even though it was used again, while least-recent order drops b. Item's object is its
 * key in upper case.
 */
using System;
using RenvoZa.Cache;
using Xunit;

namespace ObdeLin.Tests.RenvoZa {
	public class CacheSystemTests {
		class Item : CacheItem<string> {
			readonly string key;
			public Item(string key, int size = 1) { this.key = key; Size = size; }
			public override object KeyValue { get { return key; } }
			public override string CreateObject() { return key.ToUpper(); }
		}

		static void Fill(CacheSystemBase<string> cache) {
			Assert.Equal("A", cache.GetObject(new Item("a")));
			cache.GetObject(new Item("b"));
			cache.GetObject(new Item("a"));
			cache.GetObject(new Item("c"));
		}

		[Fact]
		public void FifoEvictsTheFirstStoredEvenIfUsedAgain() {
			var cache = new FifoCacheSystem<string>(2);
			Fill(cache);
			Assert.False(cache.Contains(new Item("a")));
			Assert.True(cache.Contains(new Item("b")));
			Assert.Equal(2, cache.TotalSize);
		}

		[Fact]
		public void LiloEvictsTheLeastRecentlyUsed() {
			var cache = new LiloCacheSystem<string>(2);
			Fill(cache);
			Assert.True(cache.Contains(new Item("a")));
			Assert.False(cache.Contains(new Item("b")));
		}

		[Fact]
		public void ItemLargerThanTheLimitIsRefused() {
			// A size of 3 is over the limit of 2. Assert.Throws requires the exact type Exception.
			Assert.Throws<Exception>(() => new LiloCacheSystem<string>(2).GetObject(new Item("a", 3)));
		}
	}
}
