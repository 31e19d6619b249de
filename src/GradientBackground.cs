using System;

namespace SysaVo.ChartFX.Borders {
	/// <summary>
	/// The chart's gradient background kind, which the background picker finds by type name.
	/// </summary>
	public class GradientBackground {
	}
}
