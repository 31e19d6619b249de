using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SysaVo.ChartFX.Designer {
	public sealed partial class ChartDesigner
	{
		/// <summary>
		/// The owner of the upgrade dialog: this process's main window, and its position where it
		/// is a form of this process.
		/// </summary>
		private IWin32Window GetMainWindow(out Point location) {
			IntPtr handle = Process.GetCurrentProcess().MainWindowHandle;
			Control main = Control.FromHandle(handle);
			location = (main != null) ? main.Location : Point.Empty;
			return new WindowHandleWrapper(handle);
		}
	}
}
