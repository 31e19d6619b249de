using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Reflection;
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
		private class Described
		{
			[SfxDescription("Gallery")]
			public int Gallery { get { return 0; } }
		}

		[STAThread]
		private static int Main(string[] args) {
			string job = args.Length > 0 ? args[0] : string.Empty;
			// The installer's step: record the install folder.
			using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(ChartInfo.RegistryPath))
				rk.SetValue("PathName", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "install"));

			DesignSurface surface = new DesignSurface(typeof(Form));
			IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
			Form form = (Form)host.RootComponent;
			Chart chart = (Chart)host.CreateComponent(typeof(Chart), "chart1");
			chart.Name = "chart1";
			form.Controls.Add(chart);

			Assembly designer = Assembly.Load("ChartFX.Designer");
			switch (job) {
				case "background":
				case "border":
					IExternalEditor editor = (IExternalEditor)designer.CreateInstance(
						job == "background" ? "SysaVo.ChartFX.Designer.BackgroundEditor" : "SysaVo.ChartFX.Designer.BorderEditor");
					EditorService service = new EditorService();
					editor.Init(null, service, job == "background" ? (object)chart.Background : chart.Border);
					service.DropDownControl((Control)editor);
					Console.WriteLine(editor.GetCurrentValue(null, service) ?? "unchanged");
					break;
				case "wizard":
				case "wizard-new":
				case "help":
					object verbs = designer.CreateInstance("SysaVo.ChartFX.Designer.ChartDesigner");
					DesignVerb verb = job == "help" ? DesignVerb.GetStarted : DesignVerb.WizardWindow;
					object rc = verbs.GetType().GetMethod("IExternalDesigner_OnVerb").Invoke(verbs,
						new object[]{(int)verb, chart, null, job == "wizard-new"});
					if (verb == DesignVerb.WizardWindow)
						Console.WriteLine("{0}; Text={1}; BackColor={2}; DesignTimeData={3}", rc, chart.Text, chart.BackColor, chart.DesignTimeData);
					break;
				case "describe":
					StringDictionary dictionary = new StringDictionary();
					dictionary["Gallery"] = "The kind of chart: lines, bars, pies...";
					new SfxDescriptionAttribute("Gallery").Dictionary = dictionary;
					Console.WriteLine(TypeDescriptor.GetProperties(typeof(Described))["Gallery"].Description);
					break;
				default:
					Console.WriteLine("ChartHost background|border|wizard|wizard-new|help|describe");
					return 1;
			}
			return 0;
		}
	}
}
