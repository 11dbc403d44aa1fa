/*
 * Each new id differs from the last and is not empty, and an id rebuilt from its Guid string
 * compares equal with ==.
 */
using RenvoZa;
using Xunit;

namespace ObdeLin.Tests.RenvoZa {
	public class ObjectIdTests {
		[Fact]
		public void NewIdIsUniqueAndEmptyComparesByGuid() {
			var a = ObjectId<string>.NewId();
			Assert.NotEqual(a, ObjectId<string>.NewId());
			Assert.False(a.IsEmpty);
			Assert.True(new ObjectId<string>().IsEmpty);
			Assert.True(a == new ObjectId<string>(a.InnerGuid.ToString()));
		}
	}
}
