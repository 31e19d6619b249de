/*
 * Base for drop-down editors: a control that owns a ListBox for subclasses to fill. Once
 * BindEditorService has run, any later selection change closes the drop-down through the editor
 * service.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using SysaVo.ChartFX.Base;


namespace SysaVo.ChartFX.Designer
{
	internal class DropDownEditorBase : Control
	{
		public DropDownEditorBase(bool bSorted) {
			listBox = new ListBox();
			listBox.Parent = this;
			DesignerHelpers.SetUpList(listBox, false);
		}
		internal void OnSelectedIndexChanged(object sender, EventArgs e)	{
			if (editorService != null) editorService.CloseDropDown();
		}

		protected void BindEditorService(object context, object provider, object value) {
			// This is null when the provider is not an editor service, and selection changes then
			// close nothing.
			editorService = provider as IWindowsFormsEditorService;
			listBox.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
		}
		protected ListBox listBox;
		protected IWindowsFormsEditorService editorService;
		protected int defaultIndex;
	}
}
