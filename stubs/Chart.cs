// Stand-in for the version-6 desktop chart control: the caller's object, which the designer reads
// by reflection (WizardControl, FileMask, IContainerX, Extensions, DesignTimeData, Export, Import).
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SysaVo.ChartFX.Borders;

namespace Stubs {
	/// <summary>
	/// Names the wizard's template for a new chart: "assembly#resource".
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class WizardControlAttribute : Attribute
	{
		private string m_template;
		public WizardControlAttribute(string template) { m_template = template; }
		public override string ToString() { return m_template; }
	}

	/// <summary>
	/// What Export writes.
	/// </summary>
	[Flags]
	public enum FileMask { Settings = 1, Data = 2, All = Settings | Data, DataBind = 4 }

	/// <summary>
	/// The container whose delegate hands out the serialized form of an extension.
	/// </summary>
	public interface IContainerX
	{
		EventHandler CreateSerializedObjectDelegate { get; set; }
	}

	/// <summary>
	/// Asks for the object to serialize for an extension type.
	/// </summary>
	public class SerializedObjectEventArgs : EventArgs
	{
		private Type m_type;
		private object m_object;
		public SerializedObjectEventArgs(Type type) { m_type = type; }
		public Type Type { get { return m_type; } }
		public object Object { get { return m_object; } set { m_object = value; } }
	}

	/// <summary>
	/// The chart's one extension.
	/// </summary>
	public class Annotations
	{
		public override string ToString() { return "loaded"; }
	}

	[WizardControl("Stubs#Stubs.ChartTemplate.txt")]
	public class Chart : Control, IContainerX
	{
		private FileMask m_fileMask = FileMask.Settings;
		private EventHandler m_createSerializedObject;
		private ArrayList m_extensions = new ArrayList(new object[]{new Annotations()});
		private string m_designTimeData = string.Empty;
		private GradientBackground m_background = new GradientBackground();
		private ImageBorder m_border = new ImageBorder();

		public FileMask FileMask { get { return m_fileMask; } set { m_fileMask = value; } }
		public EventHandler CreateSerializedObjectDelegate {
			get { return m_createSerializedObject; }
			set { m_createSerializedObject = value; }
		}
		public ArrayList Extensions { get { return m_extensions; } }
		public string DesignTimeData { get { return m_designTimeData; } set { m_designTimeData = value; } }
		public GradientBackground Background { get { return m_background; } }
		public ImageBorder Border { get { return m_border; } }

		/// <summary>
		/// Writes the settings as Name=Value lines.
		/// </summary>
		public void Export(Stream stream) {
			StreamWriter writer = new StreamWriter(stream);
			writer.WriteLine("Text=" + Text);
			writer.WriteLine("BackColor=" + ColorTranslator.ToHtml(BackColor));
			writer.WriteLine("FileMask=" + m_fileMask);
			foreach (object extension in m_extensions) {
				SerializedObjectEventArgs e = new SerializedObjectEventArgs(extension.GetType());
				if (m_createSerializedObject != null)
					m_createSerializedObject(this, e);
				writer.WriteLine(e.Type.Name + "=" + e.Object);
			}
			writer.Flush();
		}

		/// <summary>
		/// Reads Text and BackColor from Name=Value lines.
		/// </summary>
		public void Import(Stream stream) {
			StreamReader reader = new StreamReader(stream);
			string line;
			while ((line = reader.ReadLine()) != null) {
				int equals = line.IndexOf('=');
				if (equals < 0)
					continue;
				string name = line.Substring(0, equals), value = line.Substring(equals + 1);
				if (name == "Text")
					Text = value;
				else if (name == "BackColor")
					BackColor = ColorTranslator.FromHtml(value);
			}
		}
	}
}
