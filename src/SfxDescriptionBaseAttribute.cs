using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace SysaVo.ChartFX.Base {
	/// <summary>
	/// A description found by id in a dictionary of strings; the id itself stands in where the
	/// dictionary is missing or lacks it.
	/// </summary>
	public abstract class SfxDescriptionBaseAttribute : DescriptionAttribute {
		private string m_id;
		public SfxDescriptionBaseAttribute(string id) {
			m_id = id;
		}
		/// <summary>
		/// The id, description strings.
		/// </summary>
		public abstract StringDictionary Dictionary { get; set; }
		public override string Description {
			get {
				StringDictionary dictionary = Dictionary;
				if (dictionary == null || !dictionary.ContainsKey(m_id))
					return m_id;
				return dictionary[m_id];
			}
		}
	}
}
