using System;
using System.Windows.Forms;

namespace SysaVo.ChartFX.Designer.Tests {
	/// <summary>
	/// Answers a modal form of this thread: a timer finds it in Application.OpenForms.
	/// </summary>
	internal static class Modal
	{
		public static void Answer(string typeName, Action<Form> answer) {
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate {
				foreach (Form form in Application.OpenForms) {
					if (form.GetType().Name == typeName && form.Visible) {
						timer.Dispose();
						answer(form);
						return;
					}
				}
			};
			timer.Start();
		}
	}
}
