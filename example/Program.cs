/*
 * Drives the chart designer assembly from the command line the way the chart would. It records an
 * install folder under the chart's LocalMachine key and builds a design surface with a Form root
 * holding a chart sited as chart1. It then loads ChartFX.Designer by name and runs the job given
 * as the first argument. The background and border jobs show a picker in the stub drop-down and
 * print the pick. The wizard, help and upgrade jobs call the designer's verb by reflection, and
 * describe reads a property description through TypeDescriptor.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Reflection;
using WebControl = System.Web.UI.WebControls.WebControl;
using WebPanel = System.Web.UI.WebControls.Panel;
using System.Windows.Forms;
using Microsoft.Win32;
using SysaVo.ChartFX.Base;
using SysaVo.ChartFX.Designer;
using Stubs;

namespace ChartHost {
	/// <summary>
	/// Plays the chart's part: puts a chart on a designed form and calls the designer by name.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Holds one property tagged with the id "Gallery", which the describe job reads back
		/// through TypeDescriptor.
		/// </summary>
		private class Described
		{
			[SfxDescription("Gallery")]
			public int Gallery { get { return 0; } }
		}

		/// <summary>
		/// Windows Forms modal dialogs and the drop-down form need a single-threaded apartment.
		/// </summary>
		[STAThread]
		private static int Main(string[] args) {
			// With no argument the job is empty, so it falls to the usage line and the program
			// returns 1.
			string job = args.Length > 0 ? args[0] : string.Empty;
			// The installer's step: record the install folder.
			using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(ChartInfo.RegistryPath))
				rk.SetValue("PathName", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "install"));

			DesignSurface surface = new DesignSurface(typeof(Form));
			IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
			// The stub service is registered before any component or verb, so it can be looked up
			// from the host while the designer runs.
			host.AddService(typeof(ITypeResolutionService), new TypeResolutionService());
			Form form = (Form)host.RootComponent;
			// CreateComponent sites the chart as chart1; Name is set as well so the control's own
			// name matches its site name.
			Chart chart = (Chart)host.CreateComponent(typeof(Chart), "chart1");
			chart.Name = "chart1";
			form.Controls.Add(chart);

			// The designer is reached only through this assembly and type names, never by a
			// compile-time reference.
			Assembly designer = Assembly.Load("ChartFX.Designer");
			switch (job) {
				case "background":
				case "border":
					IExternalEditor editor = (IExternalEditor)designer.CreateInstance(
						job == "background" ? "SysaVo.ChartFX.Designer.BackgroundEditor" : "SysaVo.ChartFX.Designer.BorderEditor");
					EditorService service = new EditorService();
					// Init gets no context, the stub service as provider, and the chart's current
					// background or border object as the value.
					editor.Init(null, service, job == "background" ? (object)chart.Background : chart.Border);
					// Blocks until the picker calls CloseDropDown or Escape is pressed, because
					// the stub shows the form modally.
					service.DropDownControl((Control)editor);
					// A null value, meaning nothing was picked, prints "unchanged".
					Console.WriteLine(editor.GetCurrentValue(null, service) ?? "unchanged");
					break;
				case "wizard":
				case "wizard-new":
					// Only wizard-new passes true for a new chart; the line after it prints what
					// the wizard wrote back into the chart.
					object rc = Verb(designer, DesignVerb.WizardWindow, chart, job == "wizard-new");
					Console.WriteLine("{0}; Text={1}; BackColor={2}; DesignTimeData={3}", rc, chart.Text, chart.BackColor, chart.DesignTimeData);
					break;
				case "help":
					Verb(designer, DesignVerb.GetStarted, chart, false);
					break;
				case "upgrade":
					// Known bounds (20, 30, 300 x 200) let the printout show whether the upgraded
					// control kept its place and size.
					chart.SetBounds(20, 30, 300, 200);
					Verb(designer, DesignVerb.Upgrade, chart, false);
					foreach (Control control in form.Controls)
						Console.WriteLine("control {0}: {1}, size {2}, location {3}, Text={4}",
						                  control.Site.Name, control.GetType(), control.Size, control.Location, control.Text);
					PrintComponents(host);
					break;
				case "upgrade-web":
					// The web chart is sited in the host's container and also put in a panel,
					// because the upgrade inserts the new chart into the old one's parent.
					WebChart webChart = new WebChart();
					host.Container.Add(webChart, "webChart1");
					webChart.ID = "webChart1";
					webChart.Width = 300;
					webChart.Height = 200;
					WebPanel panel = new WebPanel();
					panel.Controls.Add(webChart);
					Verb(designer, DesignVerb.Upgrade, webChart, false);
					foreach (WebControl control in panel.Controls)
						Console.WriteLine("panel control {0}: {1}, size {2} x {3}", control.ID, control.GetType(), control.Width, control.Height);
					PrintComponents(host);
					break;
				case "describe":
					StringDictionary dictionary = new StringDictionary();
					dictionary["Gallery"] = "The kind of chart: lines, bars, pies...";
					// The dictionary is set through a separate attribute instance, so Described's
					// own attribute sees it only if the dictionary is shared among instances.
					new SfxDescriptionAttribute("Gallery").Dictionary = dictionary;
					// With "Gallery" in the dictionary this prints its text; without it, the id
					// "Gallery" itself.
					Console.WriteLine(TypeDescriptor.GetProperties(typeof(Described))["Gallery"].Description);
					break;
				default:
					Console.WriteLine("ChartHost background|border|wizard|wizard-new|help|upgrade|upgrade-web|describe");
					return 1;
			}
			return 0;
		}

		/// <summary>
		/// Calls a verb as the chart does, by name.
		/// </summary>
		private static object Verb(Assembly designer, DesignVerb verb, object chart, bool newChart) {
			// A new designer is created on every call; any exception from the verb comes back
			// wrapped in a TargetInvocationException by Invoke.
			object verbs = designer.CreateInstance("SysaVo.ChartFX.Designer.ChartDesigner");
			return verbs.GetType().GetMethod("IExternalDesigner_OnVerb").Invoke(verbs, new object[]{(int)verb, chart, null, newChart});
		}

		private static void PrintComponents(IDesignerHost host) {
			foreach (IComponent component in host.Container.Components) {
				WebControl web = component as WebControl;
				// Web controls are printed by their ID, all others by their site name.
				Console.WriteLine("component {0}: {1}", web != null ? web.ID : component.Site.Name, component.GetType());
			}
		}
	}
}
