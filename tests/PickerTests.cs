/*
 * Checks the background and border pickers against a service that counts closes. After Init the
 * list preselects the current value's type name, no value is picked yet and nothing is closed.
 * Choosing another item closes the drop-down once, and GetCurrentValue then returns an
 * "assembly,type" string for the new kind.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SysaVo.ChartFX.Base;
using SysaVo.ChartFX.Borders;
using Xunit;

namespace SysaVo.ChartFX.Designer.Tests {
	public class PickerTests
	{
		/// <summary>
		/// Counts the drop-downs closed.
		/// </summary>
		private class EditorService : IWindowsFormsEditorService
		{
			/// <summary>
			/// Counts CloseDropDown calls; DropDownControl does nothing, so no form is ever shown.
			/// </summary>
			public int m_closed;
			public void CloseDropDown() { m_closed++; }
			public void DropDownControl(Control control) {}
			public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }
		}

		/// <summary>
		/// Init preselects the current kind and closes nothing; the other item gives its name and
		/// closes the drop-down.
		/// </summary>
		private static void Pick(object picker, object value, string current, string other, string otherValue) {
			EditorService service = new EditorService();
			IExternalEditor editor = (IExternalEditor)picker;
			editor.Init(null, service, value);
			// The picker's list is expected to be its first child control.
			ListBox list = (ListBox)((Control)picker).Controls[0];
			Assert.Equal(current, list.SelectedItem);
			Assert.Null(editor.GetCurrentValue(null, service));
			Assert.Equal(0, service.m_closed);

			// Selecting an item in code is expected to count as a pick, closing the drop-down and
			// setting the value.
			list.SelectedItem = other;
			Assert.Equal(1, service.m_closed);
			Assert.Equal(otherValue, editor.GetCurrentValue(null, service));
		}

		[Fact]
		public void BackgroundPicker() {
			Pick(new BackgroundEditor(), new GradientBackground(), "GradientBackground", "DefaultBackground",
			     "ChartFX.Borders,SysaVo.ChartFX.Borders.DefaultBackground");
		}

		[Fact]
		public void BorderPicker() {
			Pick(new BorderEditor(), new ImageBorder(), "ImageBorder", "DefaultBorder",
			     "ChartFX.Base,SysaVo.ChartFX.DefaultBorder");
		}
	}
}
