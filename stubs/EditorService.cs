// Stand-in for the forms designer's IWindowsFormsEditorService: shows a picker in a small
// borderless form until the picker closes it.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Stubs {
	public class EditorService : IWindowsFormsEditorService
	{
		private Form m_dropDown;

		/// <summary>
		/// Shows the control and returns once CloseDropDown (or Escape) has closed it.
		/// </summary>
		public void DropDownControl(Control control) {
			m_dropDown = new Form();
			m_dropDown.FormBorderStyle = FormBorderStyle.None;
			m_dropDown.ShowInTaskbar = false;
			m_dropDown.StartPosition = FormStartPosition.CenterScreen;
			m_dropDown.ClientSize = new Size(160, 60);
			m_dropDown.KeyPreview = true;
			m_dropDown.KeyDown += delegate(object sender, KeyEventArgs e) {
				if (e.KeyCode == Keys.Escape)
					CloseDropDown();
			};
			control.Dock = DockStyle.Fill;
			m_dropDown.Controls.Add(control);
			m_dropDown.ShowDialog();
			m_dropDown.Controls.Remove(control);
			m_dropDown.Dispose();
		}

		public void CloseDropDown() {
			m_dropDown.Close();
		}

		public DialogResult ShowDialog(Form dialog) {
			return dialog.ShowDialog();
		}
	}
}
