/*
 * Runs the Upgrade verb on a design surface with a Form root and checks the result. A desktop
 * chart is expected to be swapped for the newer desktop chart, keeping its bounds and colour. A
 * web chart is expected to get the newer web chart inserted right after it. With no type
 * resolution service registered, a load error is expected and the old chart is left alone. xUnit
 * makes a new instance for each test, so each test gets a fresh surface.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SysaVo.ChartFX.Base;
using Stubs;
using Xunit;
using WebControl = System.Web.UI.WebControls.WebControl;
using WebPanel = System.Web.UI.WebControls.Panel;

namespace SysaVo.ChartFX.Designer.Tests {
	public class UpgradeTests
	{
		private DesignSurface m_surface = new DesignSurface(typeof(Form));
		private IDesignerHost Host { get { return (IDesignerHost)m_surface.GetService(typeof(IDesignerHost)); } }

		/// <summary>
		/// Answers Yes and upgrades the chart; gives the message the dialog showed.
		/// </summary>
		private string Upgrade(IComponent chart) {
			// Both watchers start before the verb because the verb blocks in the confirmation box;
			// the timer thread fills the array once the dialog shows its close link.
			Modal.Answer("MessageBoxForm", delegate(Form box) { box.DialogResult = DialogResult.Yes; });
			string[] message = Modal.CloseConverting();
			// message[0] stays null if the dialog never reached its close link.
			new ChartDesigner().IExternalDesigner_OnVerb((int)DesignVerb.Upgrade, chart, null, false);
			return message[0];
		}

		private Chart DesktopChart() {
			Chart chart = (Chart)Host.CreateComponent(typeof(Chart), "chart1");
			chart.Name = "chart1";
			// These bounds and the red colour are what the upgraded chart is expected to carry
			// over.
			chart.SetBounds(20, 30, 300, 200);
			chart.BackColor = Color.Red;
			((Form)Host.RootComponent).Controls.Add(chart);
			return chart;
		}

		[Fact]
		public void UpgradeDesktopChart() {
			Host.AddService(typeof(ITypeResolutionService), new TypeResolutionService());
			Chart old = DesktopChart();
			Form form = (Form)Host.RootComponent;

			// The expected message for the desktop case starts with a newline.
			Assert.Equal("\nConversion was successful !", Upgrade(old));
			Control chart = form.Controls.Cast<Control>().Single();
			Assert.Equal("ChartFX.WinForms.Chart", chart.GetType().FullName);
			// The new control is expected to be sited under the old name plus "_new", with the old
			// chart gone from the container.
			Assert.Equal("chart1_new", chart.Site.Name);
			Assert.Equal(new Rectangle(20, 30, 300, 200), chart.Bounds);
			Assert.Equal(Color.Red.ToArgb(), chart.BackColor.ToArgb());
			Assert.DoesNotContain(old, Host.Container.Components.Cast<IComponent>());
		}

		[Fact]
		public void UpgradeWebChart() {
			Host.AddService(typeof(ITypeResolutionService), new TypeResolutionService());
			WebChart old = new WebChart();
			Host.Container.Add(old, "webChart1");
			old.ID = "webChart1";
			old.Width = 300;
			WebPanel panel = new WebPanel();
			panel.Controls.Add(old);
			// A second child after the old chart shows the new one is inserted right after it, not
			// appended: three controls, old at 0, new at 1.
			panel.Controls.Add(new WebPanel());

			Assert.StartsWith("Conversion was successful !\n\nClose and re-open the form", Upgrade(old));
			Assert.Equal(3, panel.Controls.Count);
			Assert.Same(old, panel.Controls[0]);
			WebControl chart = (WebControl)panel.Controls[1];
			Assert.Equal("ChartFX.WebForms.Chart", chart.GetType().FullName);
			Assert.Equal("webChart1_new", chart.ID);
			Assert.Equal(old.Width, chart.Width);
			// The old web chart is expected to lose its site yet stay in the panel.
			Assert.Null(old.Site);
			Assert.Contains(chart, Host.Container.Components.Cast<IComponent>());
		}

		[Fact]
		public void UpgradeWithoutTheNewerAssembliesLeavesTheChart() {
			Chart old = DesktopChart();

			Assert.StartsWith("An error occurred while trying to load the Chart FX 7.0 assemblies.", Upgrade(old));
			Assert.Same(old, ((Form)Host.RootComponent).Controls.Cast<Control>().Single());
			Assert.Contains(old, Host.Container.Components.Cast<IComponent>());
		}
	}
}
