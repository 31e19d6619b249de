using System;
using System.IO;
using Microsoft.Win32;
using SysaVo.ChartFX.Base;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SysaVo.ChartFX.Designer.Tests {
	/// <summary>
	/// Mono's LocalMachine registry, kept in a folder of this test run.
	/// </summary>
	internal static class TestRegistry
	{
		static TestRegistry() {
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry");
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", folder);
		}
		/// <summary>
		/// Empties the chart's key, then records the name, value pairs given; none leaves no key.
		/// </summary>
		public static void Set(params string[] nameValues) {
			Registry.LocalMachine.DeleteSubKeyTree(ChartInfo.RegistryPath, false);
			if (nameValues.Length == 0)
				return;
			using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(ChartInfo.RegistryPath))
				for (int i = 0; i < nameValues.Length; i += 2)
					rk.SetValue(nameValues[i], nameValues[i + 1]);
		}
		/// <summary>
		/// A value of the chart's key, null where there is none.
		/// </summary>
		public static object Get(string name) {
			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(ChartInfo.RegistryPath))
				return rk == null ? null : rk.GetValue(name);
		}
	}
}
