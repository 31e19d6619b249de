using System;

namespace SysaVo.ChartFX.Base {
	/// <summary>
	/// The designer verbs that the chart hands to ChartDesigner.IExternalDesigner_OnVerb.
	/// </summary>
	public enum DesignVerb {
		WizardWindow,
		GetStarted,
		Upgrade
	}
}
