// Stand-in for the newer charts' exporters (desktop, and web with WEBFORMS defined): sets the
// version-6 chart's exported Name=Value settings on the new chart.
using System;
using System.ComponentModel;
using System.IO;

#if WEBFORMS
namespace ChartFX.WebForms.Wrapper.Exporting {
#else
namespace ChartFX.WinForms.Wrapper.Exporting {
#endif
	public class Exporter
	{
		private Stream m_settings;
		public Exporter(Stream settings) {
			m_settings = settings;
		}

		/// <summary>
		/// Sets each setting where the chart has a writable property of that name.
		/// </summary>
		public void ExportChart(object chart) {
			StreamReader reader = new StreamReader(m_settings);
			string line;
			while ((line = reader.ReadLine()) != null) {
				int equals = line.IndexOf('=');
				if (equals < 0)
					continue;
				PropertyDescriptor property = TypeDescriptor.GetProperties(chart)[line.Substring(0, equals)];
				if (property != null && !property.IsReadOnly)
					property.SetValue(chart, property.Converter.ConvertFromInvariantString(line.Substring(equals + 1)));
			}
		}
	}
}
