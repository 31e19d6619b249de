// Stand-in for the version-6 web chart control: the caller's object, which the upgrade exports.
// Mono's own web control designer throws, so it carries the plain component designer.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Web.UI.WebControls;

namespace Stubs {
	[Designer(typeof(ComponentDesigner))]
	public class WebChart : WebControl
	{
		/// <summary>
		/// Writes the settings as Name=Value lines.
		/// </summary>
		public void Export(Stream stream) {
			StreamWriter writer = new StreamWriter(stream);
			writer.WriteLine("BackColor=" + ColorTranslator.ToHtml(BackColor));
			writer.Flush();
		}
	}
}
