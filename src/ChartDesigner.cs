/*
 * Handles the chart's designer verbs: opening the chart wizard, showing the help resource center,
 * and upgrading a chart to a new control. The wizard path uses reflection to export the existing
 * chart into a stream the wizard loads, then imports the wizard's result back. Extensions gathered
 * first answer the chart's serialization callback during that export. The upgrade path starts a
 * progress dialog on its own thread and waits until the dialog exists. It then exports the old
 * chart, builds the new one from referenced assemblies and swaps it into the form, reporting each
 * outcome through the dialog.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Web.UI.WebControls;
using System.Resources;
using Microsoft.Win32;
using SysaVo.ChartFX.Base;
using SysaVo.ChartFX.Wizard;
using System.Security.Policy;


namespace SysaVo.ChartFX.Designer {
	using System.Runtime.InteropServices;

	public sealed partial class ChartDesigner
	{
		/// <summary>
		/// Holds the resource center process from an earlier ShowHelp call, so a later call can
		/// bring its window forward instead of starting another.
		/// </summary>
		private Process m_help;
		/// <summary>
		/// Chart extensions collected by ShowWizard, which OnExporting searches while the chart
		/// exports.
		/// </summary>
		private object[] m_extensions;
		/// <summary>
		/// Written from the dialog thread once its form loads; it is volatile so that DoConvert's
		/// polling loop sees the write.
		/// </summary>
		private volatile ConvertingDialog m_converting;
		/// <summary>
		/// Wraps a raw window handle so it can be passed where an IWin32Window owner is expected.
		/// </summary>
		private class WindowHandleWrapper : IWin32Window
		{
			private IntPtr m_handle;
			public WindowHandleWrapper(IntPtr handle) {
				m_handle = handle;
			}
			public IntPtr Handle {get{return m_handle;}}
		}
		/// <summary>
		/// Dispatches on the verb number. Only the wizard verb can yield true, meaning the wizard
		/// closed with OK; the other verbs and unknown numbers return a boxed false.
		/// </summary>
		public object IExternalDesigner_OnVerb(int verb, object chart, object objControlDesigner, bool bNewChart) {
			bool rc = false;
			switch((DesignVerb)verb) {
				case DesignVerb.WizardWindow:
					rc = ShowWizard(chart, objControlDesigner, bNewChart);
					break;
				case DesignVerb.GetStarted:
					ShowHelp();
					break; 
				case DesignVerb.Upgrade:
					DoConvert(chart as IComponent);
					break;
			}
			return rc;
		}
		/// <summary>
		/// Starts the resource center, or, when the earlier process still runs and has a main
		/// window, restores that window if it is minimized and otherwise raises it.
		/// </summary>
		private void ShowHelp() 
		{
			bool exited = false;
			IntPtr handle = IntPtr.Zero;
			if ( m_help != null ) {
				try {
					exited = m_help.HasExited;
					if (!exited) {
						handle = m_help.MainWindowHandle;
					}
				} catch {
					exited = true;
				}
			}

			// A running process that reports no main window (handle still zero) is also replaced,
			// since there is nothing to bring forward.
			if ( (m_help == null) || exited || (handle == IntPtr.Zero) ) {
				if ( m_help != null ) {
					// Releases the old Process object's resources before the field is reassigned.
					m_help.Close();
				}
				m_help = new Process();
				m_help.StartInfo.CreateNoWindow = false;
				m_help.StartInfo.UseShellExecute = false;
				m_help.StartInfo.WorkingDirectory = DesignerHelpers.GetInstallFolder("Help & Samples");
				m_help.StartInfo.FileName = Path.Combine(m_help.StartInfo.WorkingDirectory, "ChartFX.ResourceCenter.exe");
				try {
					m_help.Start();
				} catch (System.ComponentModel.Win32Exception ex) {
					// The executable path becomes the message text and the error text becomes the
					// caption.
					MessageBox.Show(m_help.StartInfo.FileName, ex.Message);
				}
			} else {
				// restore the running help window
				if ( DesignerHelpers.IsWindowMinimized(handle) ) {
					DesignerHelpers.RestoreWindow(handle);
				} else {
					DesignerHelpers.BringWindowToFront(handle);
				}
			}
		}
		/// <summary>
		/// Acts as the chart's serialization callback. The event args, read by reflection, carry
		/// the requested Type, and the first collected extension with the same full type name is
		/// written into their Object property; with no match, Object is left as it is.
		/// </summary>
		private void OnExporting(object sender, EventArgs e)
		{
			PropertyInfo pi_object = e.GetType().GetProperty("Object");
			PropertyInfo pi_type = e.GetType().GetProperty("Type");
			Type t = (Type)pi_type.GetValue(e, null);
			foreach(object obj in m_extensions) {
				if(obj.GetType().FullName == t.FullName) {
					pi_object.SetValue(e, obj, null);
					return;
				}
			}
		}
		/// <summary>
		/// Returns true only when the dialog result is OK. The wizard's checkbox change is saved on
		/// both OK and Cancel.
		/// </summary>
		internal bool ShowWizard(object chart, object objControlDesigner, bool bNewChart)
		{
			bool rc = false;
			// Collected before the export below, because that export calls back into OnExporting,
			// which reads this array.
			m_extensions = GetExtensions(chart);
			bool showWizardNext = DesignerUtilities.ShouldShowWizard();

			#region Wizard Class

			Wizard.Wizard wizard = new Wizard.Wizard();

			// Find out if there is a WizardControl attribute on the Control class.

			Type chartType;
			object[] attribArray;
			string assemblyName;
			string controlTemplateFile;
			if (chart != null) {
				chartType = chart.GetType();
				attribArray = chartType.GetCustomAttributes(false);
				assemblyName = null;
				controlTemplateFile = null;
				foreach (Attribute att in attribArray) {
					if (att.GetType().Name.Equals("WizardControlAttribute")) {
						// The attribute's text is split at '#' into an assembly name and a
						// template file, so "A#B" gives A and B. With several such attributes the
						// last one wins, and with none both values stay null.
						string[] attParts = att.ToString().Split(new char[]{'#'});
						assemblyName = attParts[0];
						controlTemplateFile = attParts[1];
					}
				}
				wizard.LoadConfigFile(assemblyName, controlTemplateFile);
				// Only an existing chart is exported into the wizard; a new chart skips this, and
				// the wizard opens with just its loaded configuration.
				if (!bNewChart) {
					PropertyInfo fileMask = chartType.GetProperty("FileMask");
					if (fileMask != null) {
						Type filemaskType = fileMask.GetValue(chart,null).GetType();
						if (filemaskType != null) {
							// Enum.Parse accepts a comma-separated list, so this combines both
							// flags of the chart's own FileMask enum type before the export.
							object enumFileMaskVal = Enum.Parse(filemaskType, "All, DataBind");
							if (enumFileMaskVal != null) {
								fileMask.SetValue(chart, enumFileMaskVal, null);
							}
						}
					}
					// Find the container's type
					Type containerType = chartType.GetInterface("IContainerX");
					PropertyInfo exportProp = containerType.GetProperty("CreateSerializedObjectDelegate");
					if(exportProp != null) {
						// Hooks OnExporting so that serialized objects requested during the export
						// come from the collected extensions.
						exportProp.SetValue(chart, new EventHandler(OnExporting), null);
					}

					MethodInfo exportMethod = chartType.GetMethod("Export", new Type[]{typeof(Stream)});
					if (exportMethod != null) {
						MemoryStream ms = new MemoryStream();
						object[] args = new object[1];
						args[0] = ms;
						exportMethod.Invoke(chart,args);
						// Stays empty when the chart has no DesignTimeData property.
						string ddStr = "";
						PropertyInfo pi = chartType.GetProperty("DesignTimeData");
						if(pi != null)
							ddStr = (string)pi.GetValue(chart, null);
						wizard.LoadCurrentChart(ms, ddStr);
					}
				}
			}

			#endregion
			wizard.ShowNumbers = true;
			// Seeded from the stored setting so that a change made by the user can be detected
			// after the dialog closes.
			wizard.ShowWizardNext = showWizardNext;
			wizard.MinimizeBox = false;
			switch (wizard.ShowDialog()) {
				case DialogResult.OK :
					rc = true;
					MemoryStream returnStream = wizard.ExportSelectedChart();
					// Rewinds the exported stream so that Import reads it from the start.
					returnStream.Seek(0,SeekOrigin.Begin);
					if (chart != null) {
						Type cs = chart.GetType();
						if (cs != null) {
							MethodInfo importMethod = cs.GetMethod("Import", new Type[]{typeof(Stream)});
							if (importMethod != null) {
								object[] args = new object[1];
								args[0] = returnStream;
								importMethod.Invoke(chart,args);
								// The data string chosen in the wizard is written back alongside
								// the imported chart.
								PropertyInfo pi = cs.GetProperty("DesignTimeData");
								if(pi != null)
									pi.SetValue(chart, wizard.InitDataString, null);
							}
						}
					}

					// ShowWizardNext can only differ by flipping, so !showWizardNext is the new
					// setting: a stored true that the user cleared saves false.
					if ( wizard.ShowWizardNext != showWizardNext ) {
						DesignerHelpers.SetShowWizard(!showWizardNext);
					}
					break;
				case DialogResult.Cancel :
					if ( wizard.ShowWizardNext != showWizardNext ) {
						DesignerHelpers.SetShowWizard(!showWizardNext);
					}
					break;
			}
			return rc;
		}
		/// <summary>
		/// Returns null when the chart is null, has no Extensions property or that property holds
		/// null. Otherwise it returns an array of the non-null items, which is empty if there are
		/// none.
		/// </summary>
		internal object[] GetExtensions(object chart)
		{
			ArrayList list = new ArrayList();

			if(chart == null)
				return null;
			Type chartType = chart.GetType();
			PropertyInfo extensions = chartType.GetProperty("Extensions");
			if(extensions == null)
				return null;
			object extValue = extensions.GetValue(chart, null);
			if(extValue == null)
				return null;

			// The cast throws if the property value is not enumerable.
			IEnumerable enumExt = (IEnumerable)extValue;
			IEnumerator enumerator = enumExt.GetEnumerator();
			enumerator.Reset();
			while(enumerator.MoveNext())
			{
				object ext = enumerator.Current;
				if(ext != null)
					list.Add(ext);
			}
			return list.ToArray();
		}


		public void IExternalDesigner_SetProperty(int property, object chart, object value) {}
		public object IExternalDesigner_GetProperty(int property, object chart) {return null;}

		/// <summary>
		/// Asks for confirmation and then runs the upgrade; any step that throws shows its error in
		/// the progress dialog and stops the upgrade.
		/// </summary>
		private void DoConvert(IComponent item)
		{
			if (MessageBox.Show("You are about to upgrade this chart to Chart FX for Visual Studio 2005\n\n" +
								"This action can not be reversed. Please backup your files if you are unsure.\n" +
								"Refer to Chart FX's documentation on \"Upgrading from Chart FX 6.2\"\n\n" +
								"Do you want to proceed?",
								"Chart FX Upgrade",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			#region Entry Control

			if (item != null) {
				m_converting = null;
				// The progress dialog runs its own message loop on this thread, so it stays
				// responsive while the calling thread does the conversion.
				ThreadStart ts = new ThreadStart(LaunchConvertingChart);
				Thread t = new Thread(ts);
				t.Start();

				// Anything that is not a Windows Forms control is treated as a web control. This
				// string picks the assembly and type names used below, for example
				// ChartFX.WinForms.Chart.
				string webForms = (item is Control) ? "WinForms" : "WebForms";
				IContainer c = item.Site.Container;
				IComponent source = item;

				// Waits for the dialog's Load handler to publish it, since every outcome below is
				// reported through ShowMessage on it.
				while (m_converting == null)
					Thread.Sleep(10);

				#region Export charting assets from Chart 6
				MemoryStream ms = null;
				try {
					Type t_source = source.GetType();

					ms = new MemoryStream();
					// The old chart writes its own state into the stream, which is rewound for the
					// exporter constructed later.
					t_source.InvokeMember("Export", BindingFlags.InvokeMethod, null, source, new object[]{ms});
					ms.Position = 0;
				} catch (Exception e) {
					this.m_converting.ShowMessage("An error occurred while trying to export the chart.\n\nThe chart was not converted.", e.Message);
					return;
				}
				#endregion
				#region Create Chart FX for VS .NET
				ISite site = item.Site;
				Assembly cfx7 = null;
				Assembly cfx7WrapperExporter = null;
				try {
					AssemblyName an_base = new AssemblyName();		an_base.Name = "ChartFX.Base";
					AssemblyName an_chart = new AssemblyName();		an_chart.Name = string.Format("ChartFX.{0}", webForms);
					AssemblyName an_adornment = new AssemblyName();	an_adornment.Name = string.Format("ChartFX.{0}.Adornments", webForms);
					AssemblyName an_wrapper = new AssemblyName();	an_wrapper.Name = string.Format("ChartFX.{0}.Wrapper", webForms);
					AssemblyName an_wrapper_exporter = new AssemblyName();	an_wrapper_exporter.Name = string.Format("ChartFX.{0}.Wrapper.Exporter", webForms);

					// Get the site, then the ITypeResolutionService 
					ISite s = item.Site;
					ITypeResolutionService trs = (ITypeResolutionService) s.GetService(typeof(ITypeResolutionService));
					// Then reference the required assemblies.
					trs.ReferenceAssembly(an_base);
					trs.ReferenceAssembly(an_chart);
					trs.ReferenceAssembly(an_adornment);
					trs.ReferenceAssembly(an_wrapper);
					trs.ReferenceAssembly(an_wrapper_exporter);

					// Of the five referenced assemblies, only the chart and exporter assemblies
					// are needed as Assembly objects below.
					cfx7 = trs.GetAssembly(an_chart);
					cfx7WrapperExporter = trs.GetAssembly(an_wrapper_exporter);
				} catch (Exception e) {
					this.m_converting.ShowMessage("An error occurred while trying to load the Chart FX 7.0 assemblies.\n\nThe chart was not converted.", e.Message);
					return;
				}
				IComponent chart = null;
				// Updated before each reflective step, so the detail text of a failure, shown on
				// F1, names the step that threw.
				string step = string.Empty;
				bool rc = false;
				try {
					string type_chart = string.Format("ChartFX.{0}.Chart", webForms);
					step = "Getting type for " + type_chart;
					Type webForms_chart_type = cfx7.GetType(type_chart);
					step = "Getting constructor for " + type_chart;
					ConstructorInfo ci_chart = webForms_chart_type.GetConstructor(Type.EmptyTypes);
					step = "Invoking constructor for " + type_chart;
					chart = (IComponent)ci_chart.Invoke(new object[]{});

					string type_exporter = string.Format("ChartFX.{0}.Wrapper.Exporting.Exporter", webForms);
					step = "Getting type for " + type_exporter;
					Type webForms_exporter_type = cfx7WrapperExporter.GetType(type_exporter);
					step = "Getting constructor for " + type_exporter;
					// The exporter takes the old chart's stream through its Stream constructor,
					// and ExportChart then writes those settings into the new chart.
					ConstructorInfo ci_exporter = webForms_exporter_type.GetConstructor(new Type[]{typeof(System.IO.Stream)});
					step = "Invoking constructor for " + type_exporter;
					object exporter = ci_exporter.Invoke(new object[]{ms});
					step = "Exporting Chart FX 6 properties into Chart FX 7.\nClose Visual Studio, re-open your project and try again.";
					webForms_exporter_type.InvokeMember("ExportChart", BindingFlags.InvokeMethod, null, exporter, new object[]{chart});
					step = "Replacing Control in Form";

					// rc is set only on the web path; it selects the longer success text, which
					// tells the user to reopen the form.
					if (item is System.Windows.Forms.Control)
						ReplaceControl(item as System.Windows.Forms.Control, chart as System.Windows.Forms.Control, site);
					else {
						ReplaceControl(item as WebControl, chart as WebControl, site);
						rc = true;
					}
				} catch (Exception e) {
					this.m_converting.ShowMessage(	"An error occurred when trying to import the chart properties into Chart FX for Visual Studio 2005.\n\n" +
															"Press F1 for details.", step + "\n\n" + e.Message);
					return;
				}
				#endregion
				// A null detail makes ShowMessage bold the text. The call returns only after the
				// dialog closes, because ShowMessage pumps messages until then.
				this.m_converting.ShowMessage((rc ? "Conversion was successful !\n\nClose and re-open the form, then you may remove your old chart. The converted chart may be behind it." : "\nConversion was successful !"), null);
			}
			#endregion
		}
		/// <summary>
		/// Swaps a Windows Forms control. The new control joins the container named after the old
		/// one plus "_new" (so "chart1" becomes "chart1_new"), takes its size and location, and
		/// replaces it in the parent's Controls.
		/// </summary>
		private void ReplaceControl(Control oldC, Control newC, ISite site)
		{
			string oldID = oldC.Name;
			Control parent = oldC.Parent;
			// The parent is read before the removal, since the designer may take the control off
			// its parent as it leaves the container; its geometry is still read afterwards.
			site.Container.Remove(oldC);
			site.Container.Add(newC, oldID + "_new");
			newC.Width = oldC.Width;
			newC.Height = oldC.Height;
			newC.Location = oldC.Location;

			parent.Controls.Remove(oldC);
			parent.Controls.Add(newC);
		}
		/// <summary>
		/// Web variant. The new control is added to the container, sized like the old one, renamed
		/// to the old ID plus "_new" and passed with the old control to the designer's AddControl
		/// through reflection. The old control is then destroyed and a change notification is
		/// raised for the new one.
		/// </summary>
		private void ReplaceControl(WebControl oldC, WebControl newC, ISite site)
		{
			string oldID = oldC.ID;
			site.Container.Add(newC);
			newC.Width = oldC.Width;
			newC.Height = oldC.Height;

			IDesignerHost idh = (IDesignerHost)site.GetService(typeof(IDesignerHost));
			IDesigner id = idh.GetDesigner(newC);

			newC.ID = oldID + "_new";

			id.GetType().InvokeMember("AddControl", BindingFlags.InvokeMethod, null, id, new object[]{newC, oldC});
			// Destroy the old control.
			idh.DestroyComponent(oldC);
			
			IComponentChangeService changeService = (IComponentChangeService)site.GetService(typeof(IComponentChangeService));
			changeService.OnComponentChanged(newC, null, null, null);
		}
		/// <summary>
		/// Runs on the helper thread; m_converting is set once the dialog's window exists, so the
		/// waiting thread's calls to ShowMessage are marshalled to this thread.
		/// </summary>
		private void LaunchConvertingChart()
		{
			// Shows the dialog modally on this thread, owned by the window that GetMainWindow
			// returns.
			ConvertingDialog converting = new ConvertingDialog();
			converting.Load += delegate { m_converting = converting; };
			Point conlocation;
			converting.ShowDialog(GetMainWindow(out conlocation));
		}
	}

	#region class ConvertingDialog
	/// <summary>
	/// Progress dialog for the upgrade. It shows a spinner and a wait label until ShowMessage
	/// replaces them with the result text and a close link.
	/// </summary>
	internal class ConvertingDialog : Form
	{
		/// <summary>
		/// Set when the form starts closing; it ends the PumpMessages loop that ShowMessage enters.
		/// </summary>
		private bool m_postFormClosed;
		private string m_detailMessage;
		private System.Windows.Forms.LinkLabel m_link;
		private System.Windows.Forms.PictureBox m_pictureBoxTimer;
		private System.Windows.Forms.Label m_labelMessage;
		private System.Windows.Forms.Label m_labelWait;
		public ConvertingDialog()
		{
			this.InitializeComponent();

			// Both images are embedded resources, looked up relative to this type's namespace.
			this.BackgroundImage = new Bitmap(typeof(ConvertingDialog), "Res.ConvertingDialog.png");
			m_pictureBoxTimer.Image = new Bitmap(typeof(ConvertingDialog), "Res.processing.gif");
		}
		private delegate void ShowMessageDelegate(string message, string detail);
		public void ShowMessage(string message, string detail)
		{
			// Calls from another thread are marshalled to the dialog's thread, and Invoke blocks
			// the caller until the call, message loop included, finishes.
			if (this.InvokeRequired) {
				ShowMessageDelegate sm = new ShowMessageDelegate(ShowMessage);
				this.Invoke(sm, new object[]{message, detail});
				return;
			}
			this.m_detailMessage = detail;
			// Bold the message when there is no detail...
			if (detail == null) {
				m_labelMessage.Font = new Font(m_labelWait.Font, FontStyle.Bold);
			}
			m_labelMessage.Text = message;
			m_labelMessage.Visible = m_link.Visible = true;
			m_pictureBoxTimer.Visible = m_labelWait.Visible = false;
			// Keeps the dialog responsive until it closes, so this method does not return before
			// then.
			PumpMessages();
		}
		private void PumpMessages()
		{
			// Each pass handles pending messages and then waits up to 5 ms in
			// MsgWaitForMultipleObjects, so the loop does not spin at full speed.
			while(!m_postFormClosed){
				Application.DoEvents();
				MsgWaitForMultipleObjects(1, IntPtr.Zero, 1, 5, 0xff);
			}
		}
		[DllImport("User32", SetLastError=true)]
		private static extern int MsgWaitForMultipleObjects (int count, IntPtr handles, short waitAll, int milliseconds, int wakeMask);
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			m_postFormClosed = true;
			base.OnClosing(e);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Detail is set only after a failure; after a success it is null, and F1 does nothing.
			if (m_detailMessage != null && e.KeyCode == Keys.F1) {
				MessageBox.Show(m_detailMessage, "Error Detail");
			}
			base.OnKeyDown (e);
		}
		private void linkClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.m_link = new System.Windows.Forms.LinkLabel();
			this.m_pictureBoxTimer = new System.Windows.Forms.PictureBox();
			this.m_labelMessage = new System.Windows.Forms.Label();
			this.m_labelWait = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxTimer)).BeginInit();
			this.SuspendLayout();
			// 
			// m_link
			// 
			this.m_link.AutoSize = true;
			this.m_link.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.m_link.Location = new System.Drawing.Point(350, 200);
			this.m_link.Name = "m_linkClose";
			this.m_link.TabStop = true;
			this.m_link.Text = "Close Window";
			this.m_link.Visible = false;
			this.m_link.BackColor = System.Drawing.Color.Transparent;
			this.m_link.LinkColor = System.Drawing.Color.FromArgb(86, 108, 146);
			this.m_link.Click += new System.EventHandler(this.linkClose_Click);
			this.m_link.Font = new System.Drawing.Font(
					"Tahoma",
					8.25F,
					System.Drawing.FontStyle.Bold,
					System.Drawing.GraphicsUnit.Point,
					((System.Byte)(0)));
			// 
			// m_pictureBoxTimer
			// 
			this.m_pictureBoxTimer.BackColor = System.Drawing.Color.Transparent;
			this.m_pictureBoxTimer.Location = new System.Drawing.Point(150, 150);
			this.m_pictureBoxTimer.Name = "m_pictureBoxTimer";
			this.m_pictureBoxTimer.Size = new System.Drawing.Size(36, 36);
			this.m_pictureBoxTimer.TabStop = false;
			// 
			// m_labelWait
			// 
			this.m_labelWait.AutoSize = true;
			this.m_labelWait.Location = new System.Drawing.Point(185, 156);
			this.m_labelWait.Name = "m_labelWait";
			this.m_labelWait.Size = new System.Drawing.Size(72, 13);
			this.m_labelWait.Text = "Please Wait ...";
			this.m_labelWait.BackColor = System.Drawing.Color.Transparent;
			this.m_labelWait.Font = new System.Drawing.Font(
					"Tahoma",
					10F,
					System.Drawing.FontStyle.Bold,
					System.Drawing.GraphicsUnit.Point,
					((System.Byte)(0)));
			// 
			// m_labelMessage
			// 
			this.m_labelMessage.AutoSize = false;
			this.m_labelMessage.Location = new System.Drawing.Point(45, 115);
			this.m_labelMessage.Size = new System.Drawing.Size(350, 90);
			this.m_labelMessage.Name = "m_labelMessage";
			this.m_labelMessage.Text = "Converting chart to Chart FX for Visual Studio 2005";
			this.m_labelMessage.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMessage.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// ConvertingDialog
			// 
			this.Font =
				new System.Drawing.Font(
					 "Tahoma",
					 10F,
					 System.Drawing.FontStyle.Regular,
					 System.Drawing.GraphicsUnit.Point,
					 ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(86, 108, 146);
			this.ClientSize = new System.Drawing.Size(439, 226);
			this.ControlBox = false;
			this.Controls.Add(this.m_link);
			this.Controls.Add(this.m_labelWait);
			this.Controls.Add(this.m_pictureBoxTimer);
			this.Controls.Add(this.m_labelMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.CancelButton = this.m_link;
			this.Name = "ConvertingChart";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxTimer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.ComponentModel.IContainer components = null;
	}
	#endregion ConvertingDialog
}
