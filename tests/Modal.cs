using System;
using System.Linq;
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

		/// <summary>
		/// Closes the upgrade's dialog, which lives on a thread of its own, once it shows its
		/// message; the message is then the array's one item.
		/// </summary>
		public static string[] CloseConverting() {
			string[] message = new string[1];
			System.Threading.Timer timer = null;
			timer = new System.Threading.Timer(delegate {
				// The dialog may come or go while this thread looks: the next tick tries again.
				try {
					ConvertingDialog dialog = Application.OpenForms.OfType<ConvertingDialog>().FirstOrDefault();
					if (dialog == null || !dialog.IsHandleCreated)
						return;
					dialog.Invoke((MethodInvoker)delegate {
						if (message[0] == null && dialog.Controls["m_linkClose"].Visible) {
							message[0] = dialog.Controls["m_labelMessage"].Text;
							timer.Dispose();
							dialog.Close();
						}
					});
				} catch (InvalidOperationException) {
				}
			}, null, 100, 100);
			return message;
		}
	}
}
