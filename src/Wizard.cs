using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace SysaVo.ChartFX.Wizard {
	/// <summary>
	/// The chart wizard: the chart's settings as text, its design-time data and the "show next
	/// time" choice.
	/// </summary>
	public class Wizard : Form
	{
		private Label m_labelSettings;
		private TextBox m_textSettings;
		private Label m_labelData;
		private TextBox m_textData;
		private CheckBox m_checkShowNext;
		private Button m_buttonOK;
		private Button m_buttonCancel;
		public Wizard() {
			m_labelSettings = new Label();
			m_labelSettings.SetBounds(10, 10, 380, 20);
			m_textSettings = new TextBox();
			m_textSettings.Multiline = true;
			m_textSettings.AcceptsReturn = true;
			m_textSettings.ScrollBars = ScrollBars.Vertical;
			m_textSettings.SetBounds(10, 30, 380, 150);
			m_labelData = new Label();
			m_labelData.SetBounds(10, 190, 380, 20);
			m_textData = new TextBox();
			m_textData.SetBounds(10, 210, 380, 20);
			m_checkShowNext = new CheckBox();
			m_checkShowNext.Text = "Show this wizard when a chart is added";
			m_checkShowNext.SetBounds(10, 240, 380, 20);
			m_buttonOK = new Button();
			m_buttonOK.Text = "OK";
			m_buttonOK.DialogResult = DialogResult.OK;
			m_buttonOK.SetBounds(230, 270, 75, 25);
			m_buttonCancel = new Button();
			m_buttonCancel.Text = "Cancel";
			m_buttonCancel.DialogResult = DialogResult.Cancel;
			m_buttonCancel.SetBounds(315, 270, 75, 25);
			this.Text = "Chart Wizard";
			this.ClientSize = new Size(400, 305);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.AcceptButton = m_buttonOK;
			this.CancelButton = m_buttonCancel;
			this.Controls.AddRange(new Control[]{m_labelSettings, m_textSettings, m_labelData, m_textData,
			                                     m_checkShowNext, m_buttonOK, m_buttonCancel});
			ShowNumbers = false;
		}
		/// <summary>
		/// Numbers the steps' captions.
		/// </summary>
		public bool ShowNumbers {
			set {
				m_labelSettings.Text = (value ? "1. " : "") + "Chart settings";
				m_labelData.Text = (value ? "2. " : "") + "Design-time data";
			}
		}
		/// <summary>
		/// Show this wizard when a chart is added.
		/// </summary>
		public bool ShowWizardNext {
			get { return m_checkShowNext.Checked; }
			set { m_checkShowNext.Checked = value; }
		}
		/// <summary>
		/// Starts the settings from the template resource templateFile of the assembly named
		/// assemblyName; empty where either is missing.
		/// </summary>
		public void LoadConfigFile(string assemblyName, string templateFile) {
			m_textSettings.Text = string.Empty;
			if (assemblyName == null || templateFile == null)
				return;
			Stream template = Assembly.Load(assemblyName).GetManifestResourceStream(templateFile);
			using (StreamReader reader = new StreamReader(template))
				SetSettings(reader.ReadToEnd());
		}
		/// <summary>
		/// The settings become the whole stream's text, the design-time data becomes data.
		/// </summary>
		public void LoadCurrentChart(MemoryStream settings, string data) {
			SetSettings(Encoding.UTF8.GetString(settings.ToArray()));
			m_textData.Text = data;
		}
		/// <summary>
		/// The settings as the wizard shows them.
		/// </summary>
		public MemoryStream ExportSelectedChart() {
			return new MemoryStream(Encoding.UTF8.GetBytes(m_textSettings.Text));
		}
		/// <summary>
		/// The design-time data as the wizard shows it.
		/// </summary>
		public string InitDataString {
			get { return m_textData.Text; }
		}
		private void SetSettings(string text) {
			m_textSettings.Lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
		}
	}
}
