using System;

namespace SysaVo.ChartFX.Base {
	/// <summary>
	/// Where the installation records itself.
	/// </summary>
	public sealed class ChartInfo {
		/// <summary>
		/// The LocalMachine key that holds PathName (the install folder) and ShowWizard ("0" or "1").
		/// </summary>
		public const string RegistryPath = @"SOFTWARE\SysaVo\ChartFX";
	}
}
