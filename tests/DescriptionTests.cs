/*
 * Checks that one dictionary, set through any SfxDescription instance, serves every tagged
 * property: an id found in it gives its text, a missing id gives the id itself.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using Xunit;

namespace SysaVo.ChartFX.Designer.Tests {
	public class DescriptionTests
	{
		private class Decorated
		{
			[SfxDescription("known")]
			public int Known { get { return 0; } }
			[SfxDescription("unknown")]
			public int Unknown { get { return 0; } }
		}

		[Fact]
		public void DescriptionComesFromTheDictionaryOrIsTheId() {
			StringDictionary dictionary = new StringDictionary();
			dictionary["known"] = "A known property";
			// The id "any" is unrelated to both properties, so the test also expects the
			// dictionary to be shared by every instance.
			new SfxDescriptionAttribute("any").Dictionary = dictionary;
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(Decorated));
			Assert.Equal("A known property", props["Known"].Description);
			Assert.Equal("unknown", props["Unknown"].Description);
		}
	}
}
