using System;

using SysaVo.ChartFX.Base;
using System.Collections.Specialized;

namespace SysaVo.ChartFX.Designer {
	/// <summary>
	/// Declares a description for use with the Custom Controls.  You can use this as you want.  It will display in the Custom Controls dialog
	///</summary>
	#region Attribute Target: Property
	[AttributeUsage(AttributeTargets.Property)]
	#endregion
	public class SfxDescriptionAttribute:SfxDescriptionBaseAttribute {
		/// <summary>
		/// Shared by every instance of this attribute: setting it on one changes the dictionary for
		/// all.
		/// </summary>
		private static StringDictionary m_dictionary;

		/// <summary>
		/// Declares a description for use with the Custom Controls.  You can use this as you want.  It will display in the Custom Controls dialog
		///</summary>
		/// <param name="s">An identifier that will find a resource string to display as a description in the Custom Controls dialog.</param>
		public SfxDescriptionAttribute(string s):base(s) {}
		/// <summary>
		/// Link to the static dictionary that holds the ID, string values
		/// </summary>
		public override StringDictionary Dictionary {
			set {
				m_dictionary = value;
			}
			get {
				return SfxDescriptionAttribute.m_dictionary;
			}
		}
	}
}
