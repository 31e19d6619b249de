// Stand-in for the newer web chart, which the upgrade puts beside the version-6 web chart, and
// for its designer.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ChartFX.WebForms {
	[Designer(typeof(ChartDesigner))]
	public class Chart : WebControl
	{
	}

	public class ChartDesigner : ComponentDesigner
	{
		/// <summary>
		/// Puts the new control right after the old one in the old one's parent.
		/// </summary>
		public void AddControl(Control newControl, Control oldControl) {
			Control parent = oldControl.Parent;
			parent.Controls.AddAt(parent.Controls.IndexOf(oldControl) + 1, newControl);
		}
	}
}
