/*
 * Works the same way for borders. Init lists a default and an image border, preselects the one
 * whose full type name matches the current value and binds the editor service. GetCurrentValue
 * then yields null or an assembly-and-type string.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

using SysaVo.ChartFX.Base;


namespace SysaVo.ChartFX.Designer
{
	internal sealed class BorderEditor : DropDownEditorBase, IExternalEditor
	{
		private static Type borderType;
		public BorderEditor() : base(false) {}
		#region IExternalEditor Members

		void IExternalEditor.Init(object context, object provider, object value) {
			defaultIndex = listBox.Items.Add("DefaultBorder");
			borderType = typeof(SysaVo.ChartFX.Borders.ImageBorder);
			if(borderType != null) {
				int i = listBox.Items.Add("ImageBorder");
				if(value.GetType().ToString() == borderType.ToString())
					defaultIndex = i;
			}
			listBox.SelectedIndex = defaultIndex;
			BindEditorService(context, provider, value);
		}
		
		object IExternalEditor.GetCurrentValue(object context, object provider) {
			// Because the test compares against the preselected index, choosing the current border
			// again also returns null.
			if(defaultIndex == listBox.SelectedIndex)
				return null;

			string name = (string)listBox.SelectedItem;
			if(name == "ImageBorder")
				return "ChartFX.Borders,SysaVo.ChartFX.Borders.ImageBorder";
			else
				return "ChartFX.Base,SysaVo.ChartFX.DefaultBorder";
		}
		#endregion IExternalEditor Members
	}
}
