/*
 * Offers a default and a gradient background in a drop-down list. Init fills the list, preselects
 * the row whose type matches the current value and then binds the editor service. GetCurrentValue
 * returns null while that preselected row is still chosen, and otherwise an assembly-and-type
 * string.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

using SysaVo.ChartFX.Base;


namespace SysaVo.ChartFX.Designer
{
	internal sealed class BackgroundEditor : DropDownEditorBase,IExternalEditor
	{
		private static Type backgroundType;
		public BackgroundEditor() : base(false) {}
		#region IExternalEditor Members

		void IExternalEditor.Init(object context, object provider, object value) {
			defaultIndex = listBox.Items.Add("DefaultBackground");
			backgroundType = typeof(SysaVo.ChartFX.Borders.GradientBackground);
			if(backgroundType != null) {
				int i = listBox.Items.Add("GradientBackground");
				if(value.GetType().ToString() == backgroundType.ToString())
					defaultIndex = i;
			}
			// This is set before BindEditorService hooks SelectedIndexChanged, so the initial
			// selection does not close the drop-down.
			listBox.SelectedIndex = defaultIndex;

			BindEditorService(context, provider, value);
		}
		
		object IExternalEditor.GetCurrentValue(object context, object provider) {
			if(defaultIndex == listBox.SelectedIndex) 
				return null;		
			string name = (string)listBox.SelectedItem;
			if(name == "GradientBackground")
				return "ChartFX.Borders,SysaVo.ChartFX.Borders.GradientBackground";
			return "ChartFX.Borders,SysaVo.ChartFX.Borders.DefaultBackground";
		}
		#endregion IExternalEditor Members
	}

}
