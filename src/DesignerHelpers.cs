using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using SysaVo.ChartFX.Base;

namespace SysaVo.ChartFX.Designer {
	/// <summary>
	/// Helpers of the designer: the pickers' list, the install folder, the wizard setting and the
	/// help window.
	/// </summary>
	internal static class DesignerHelpers
	{
		/// <summary>
		/// Readies a picker's list: sorted or not, no border, filling its parent.
		/// </summary>
		internal static void SetUpList(ListBox list, bool sorted) {
			list.Sorted = sorted;
			list.BorderStyle = BorderStyle.None;
			list.Dock = DockStyle.Fill;
		}
		/// <summary>
		/// The folder's path inside the install folder; the folder name alone where no install
		/// folder is recorded.
		/// </summary>
		internal static string GetInstallFolder(string folder) {
			RegistryKey rk = Registry.LocalMachine.OpenSubKey(ChartInfo.RegistryPath);
			if (rk == null)
				return folder;
			string path = rk.GetValue("PathName") as string;
			rk.Close();
			if (path == null || path.Length == 0)
				return folder;
			return Path.Combine(path, folder);
		}
		/// <summary>
		/// Stores whether the wizard shows when a chart is added.
		/// </summary>
		internal static void SetShowWizard(bool show) {
			RegistryKey rk = Registry.LocalMachine.CreateSubKey(ChartInfo.RegistryPath);
			rk.SetValue("ShowWizard", show ? "1" : "0");
			rk.Close();
		}
		/// <summary>
		/// Brings the window to the front.
		/// </summary>
		internal static bool BringWindowToFront(IntPtr handle) {
			return SetForegroundWindow(handle);
		}
		/// <summary>
		/// Is the window minimised?
		/// </summary>
		internal static bool IsWindowMinimized(IntPtr handle) {
			return IsIconic(handle);
		}
		/// <summary>
		/// Restores a minimised window.
		/// </summary>
		internal static bool RestoreWindow(IntPtr handle) {
			return OpenIcon(handle);
		}
		[DllImport("User32", SetLastError=true)]
		private static extern bool SetForegroundWindow(IntPtr handle);
		[DllImport("User32", SetLastError=true)]
		private static extern bool IsIconic(IntPtr handle);
		[DllImport("User32", SetLastError=true)]
		private static extern bool OpenIcon(IntPtr handle);
	}
}
