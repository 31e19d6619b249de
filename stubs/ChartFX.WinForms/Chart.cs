// Stand-in for the newer desktop chart, which the upgrade puts in place of the version-6 chart.
using System;
using System.Windows.Forms;

namespace ChartFX.WinForms {
	public class Chart : Control
	{
	}
}
