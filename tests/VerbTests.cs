/*
 * Tests designer verbs. Each test sets registry values through a stub, builds a chart, registers
 * an answer for the wizard dialog, runs the verb, then checks what the wizard showed and what the
 * chart and registry hold. AnswerWizard is called before Verb so the handler is in place when the
 * wizard opens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SysaVo.ChartFX.Base;
using Stubs;
using Xunit;

namespace SysaVo.ChartFX.Designer.Tests {
	public class VerbTests
	{
		/// <summary>
		/// The verb is passed as its integer value with null as the third argument, and the result
		/// is returned as is; the tests compare it with true or false.
		/// </summary>
		private static object Verb(DesignVerb verb, object chart, bool newChart) {
			return new ChartDesigner().IExternalDesigner_OnVerb((int)verb, chart, null, newChart);
		}

		/// <summary>
		/// Answers the wizard: reads back what it shows, then fills in settings, data and the
		/// "show next time" box where given, and closes it with result.
		/// </summary>
		private static List<string> AnswerWizard(DialogResult result, string settings, string data, bool showNext) {
			List<string> shown = new List<string>();
			Modal.Answer("Wizard", delegate(Form wizard) {
				string text = Encoding.UTF8.GetString(((SysaVo.ChartFX.Wizard.Wizard)wizard).ExportSelectedChart().ToArray());
				// Line breaks are normalised and trailing ones trimmed so that a final newline
				// yields no empty entry; for example, "Text=Sales\r\nBackColor=Red\r\n" gives two
				// entries.
				shown.AddRange(text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n'));
				// The first text box takes the settings and the second takes the data; a null
				// argument leaves that box as the wizard filled it.
				TextBox[] boxes = wizard.Controls.OfType<TextBox>().ToArray();
				if (settings != null)
					boxes[0].Text = settings;
				if (data != null)
					boxes[1].Text = data;
				// Single throws unless the wizard has exactly one check box.
				wizard.Controls.OfType<CheckBox>().Single().Checked = showNext;
				wizard.DialogResult = result;
			});
			// The list fills only when the answer runs, so callers read it after Verb.
			return shown;
		}

		private static Chart NewChart() {
			Chart chart = new Chart();
			chart.Text = "Sales";
			chart.BackColor = Color.Red;
			chart.DesignTimeData = "q1;q2";
			return chart;
		}

		[Fact]
		public void WizardOnExistingChart() {
			TestRegistry.Set("ShowWizard", "1");
			Chart chart = NewChart();
			List<string> shown = AnswerWizard(DialogResult.OK, "Text=Costs\r\nBackColor=Blue", "x;y", false);

			Assert.Equal(true, Verb(DesignVerb.WizardWindow, chart, false));
			// The wizard shows the existing chart's settings, and unchecking "show next time"
			// stores "0".
			Assert.Equal(new[]{"Text=Sales", "BackColor=Red", "FileMask=All, DataBind", "Annotations=loaded"}, shown);
			Assert.Equal("Costs", chart.Text);
			Assert.Equal(Color.Blue.ToArgb(), chart.BackColor.ToArgb());
			Assert.Equal("x;y", chart.DesignTimeData);
			Assert.Equal("0", TestRegistry.Get("ShowWizard"));
		}

		[Fact]
		public void WizardCancelLeavesTheChart() {
			TestRegistry.Set("ShowWizard", "0");
			Chart chart = NewChart();
			AnswerWizard(DialogResult.Cancel, "Text=Costs", "x;y", false);

			Assert.Equal(false, Verb(DesignVerb.WizardWindow, chart, false));
			Assert.Equal("Sales", chart.Text);
			Assert.Equal(Color.Red.ToArgb(), chart.BackColor.ToArgb());
			Assert.Equal("q1;q2", chart.DesignTimeData);
			Assert.Equal("0", TestRegistry.Get("ShowWizard"));
		}

		[Fact]
		public void WizardOnNewChartStartsFromTheTemplate() {
			TestRegistry.Set();
			Chart chart = NewChart();
			List<string> shown = AnswerWizard(DialogResult.OK, null, null, true);

			Assert.Equal(true, Verb(DesignVerb.WizardWindow, chart, true));
			// For a new chart, the wizard shows the template instead of the chart's own settings,
			// and ShowWizard stays unset although the box was checked.
			Assert.Equal(new[]{"Text=New chart", "BackColor=LightYellow"}, shown);
			Assert.Equal("New chart", chart.Text);
			Assert.Equal(string.Empty, chart.DesignTimeData);
			Assert.Null(TestRegistry.Get("ShowWizard"));
		}

		[Fact]
		public void GetStartedStartsTheHelpProgram() {
			string install = Path.Combine(Path.GetTempPath(), "chartfx-install-" + Guid.NewGuid());
			string help = Path.Combine(install, "Help & Samples");
			Directory.CreateDirectory(help);
			string program = Path.Combine(help, "ChartFX.ResourceCenter.exe");
			// The script writes its working directory to "started", and chmod makes it executable.
			File.WriteAllText(program, "#!/bin/sh\npwd > started\n");
			Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
			TestRegistry.Set("PathName", install);

			Verb(DesignVerb.GetStarted, null, false);
			string started = Path.Combine(help, "started");
			// The program runs on its own, so the test polls up to 100 times at 100 ms intervals
			// (about ten seconds), then waits once more so the write can finish.
			for (int i = 0; i < 100 && !File.Exists(started); i++)
				Thread.Sleep(100);
			Thread.Sleep(100);
			Assert.Equal(help, File.ReadAllText(started).Trim());
			Directory.Delete(install, true);
		}
	}
}
