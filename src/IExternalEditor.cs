using System;

namespace SysaVo.ChartFX.Base {
	/// <summary>
	/// A drop-down editor that the chart creates by reflection: Init readies it for the current
	/// value, GetCurrentValue reads the choice back once the drop-down has closed.
	/// </summary>
	public interface IExternalEditor
	{
		void Init(object context, object provider, object value);
		object GetCurrentValue(object context, object provider);
	}
}
