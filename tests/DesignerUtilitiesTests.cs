/*
 * Pins the expected behaviour of DesignerUtilities: reading one value out of a comma-separated
 * assembly name, install paths and the assembly-info query, the ShowWizard setting, descriptor
 * replacement and creating designer types by short name. Each registry case first resets the
 * chart's key through TestRegistry, so it starts from a known state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using Xunit;

namespace SysaVo.ChartFX.Designer.Tests {
	public class DesignerUtilitiesTests
	{
		private class Boss
		{
			[Category("Old")]
			public int Shown { get { return 1; } }
			[Category("Source")]
			public int Source { get { return 2; } }
		}

		[Fact]
		public void ExtractValue() {
			const string name = "A, Version=1.2, C";
			// Worked: "Version=" up to the next ',' gives "1.2"; a missing key gives ""; a null
			// key gives the text before the first separator, "A"; with ';' absent the value runs
			// to the end, "1.2, C".
			Assert.Equal("1.2", DesignerUtilities.ExtractValue(name, "Version=", ','));
			Assert.Equal(string.Empty, DesignerUtilities.ExtractValue(name, "Culture=", ','));
			Assert.Equal("A", DesignerUtilities.ExtractValue(name, null, ','));
			Assert.Equal("1.2, C", DesignerUtilities.ExtractValue(name, "Version=", ';'));
		}

		[Fact]
		public void GetInstallPath() {
			TestRegistry.Set();
			// With no key, an empty install path is expected, yet the query still names the
			// designer assembly and its version.
			Assert.Equal(string.Empty, DesignerUtilities.GetInstallPath("ChartFX.dll", false));
			Assert.StartsWith("Assembly=ChartFX.Designer&AssemblyVersion=", DesignerUtilities.BuildAssemblyInfoQuery(null));

			TestRegistry.Set("PathName", "/opt/cfx");
			string path = Path.Combine(Path.Combine("/opt/cfx", "bin"), "ChartFX.dll");
			Assert.Equal(path, DesignerUtilities.GetInstallPath("ChartFX.dll", false));
			Assert.Equal("file:///" + path, DesignerUtilities.GetInstallPath("ChartFX.dll", true));
		}

		[Fact]
		public void ShouldShowWizard() {
			TestRegistry.Set();
			// A missing ShowWizard value is expected to mean show; "0" means hide and "1" means
			// show.
			Assert.True(DesignerUtilities.ShouldShowWizard());
			TestRegistry.Set("ShowWizard", "0");
			Assert.False(DesignerUtilities.ShouldShowWizard());
			TestRegistry.Set("ShowWizard", "1");
			Assert.True(DesignerUtilities.ShouldShowWizard());
		}

		[Fact]
		public void ReplacePropertyDescriptor() {
			Boss boss = new Boss();
			Hashtable props = new Hashtable();
			foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(boss))
				props[pd.Name] = pd;

			// True is expected to keep the property's existing attributes (Category "Old") and add
			// the new description.
			DesignerUtilities.ReplacePropertyDescriptor(boss, props, "Shown", new Attribute[]{new DescriptionAttribute("added")}, true, null);
			PropertyDescriptor copied = (PropertyDescriptor)props["Shown"];
			Assert.Equal("Old", copied.Category);
			Assert.Equal("added", copied.Description);

			// False with a source name is expected to take Source's descriptor under the name
			// Shown: Source's category, its value 2, and the given description dropped.
			DesignerUtilities.ReplacePropertyDescriptor(boss, props, "Shown", new Attribute[]{new DescriptionAttribute("ignored")}, false, "Source");
			PropertyDescriptor replaced = (PropertyDescriptor)props["Shown"];
			Assert.Equal("Source", replaced.Category);
			Assert.Equal(string.Empty, replaced.Description);
			Assert.Equal(2, replaced.GetValue(boss));
		}

		[Fact]
		public void CreateDesignerInstance() {
			// A short type name is expected to resolve among the designer's types, and an unknown
			// name to give null rather than throw.
			Assert.IsType<BorderEditor>(DesignerUtilities.CreateDesignerInstance("BorderEditor"));
			Assert.Null(DesignerUtilities.CreateDesignerInstance("NoSuchEditor"));
		}
	}
}
