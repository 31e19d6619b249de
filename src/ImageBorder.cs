using System;

namespace SysaVo.ChartFX.Borders {
	/// <summary>
	/// The chart's image border kind, which the border picker finds by type name.
	/// </summary>
	public class ImageBorder {
	}
}
