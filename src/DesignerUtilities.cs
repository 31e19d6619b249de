using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;
using SysaVo.ChartFX.Base;
using SysaVo.ChartFX.Wizard;

namespace SysaVo.ChartFX.Designer {
	#region struct Designer
	internal struct DesignerUtilities
	{
		
		private const string version = "ChartFX.Designer";
		internal const Double MaxDoubleValue = Double.MaxValue;
		/// <summary>
		/// Creates a type from this assembly by its short name under SysaVo.ChartFX.Designer;
		/// returns null if not found or on any failure.
		/// </summary>
		public static object CreateDesignerInstance(string s)
		{
			// This is the most flexible way to get an object
			try {
				string assemblyName = "SysaVo.ChartFX.Designer."+s;
				Assembly a = Assembly.GetExecutingAssembly();
				return a.CreateInstance(assemblyName);
			} catch {
				return null;
			}
		}
		/// <summary>
		/// Returns the file under the install folder's "bin" directory. With no registry key the
		/// result is empty; with a missing, non-string or empty PathName it is the file name
		/// unchanged, or the empty PathName.
		/// </summary>
		public static string GetInstallPath(string file, bool returnAsURL)
		{
			RegistryKey rk = Registry.LocalMachine.OpenSubKey(ChartInfo.RegistryPath);
			if (rk == null)
				return string.Empty;
			object rkPath = rk.GetValue("PathName");
			string szPath = file;
			if (rkPath != null && rkPath is string) {
				szPath = (string) rkPath;
				if (szPath.Length != 0) {
					string TempPath = System.IO.Path.Combine(System.IO.Path.Combine(szPath, "bin"), file);
					if (returnAsURL)
						szPath = "file:///" + TempPath.Replace("\\","/");
					else
						szPath = TempPath;
				}
			}
			rk.Close();
			return szPath;
		}
		/// <summary>
		/// Returns the text after find up to endChar, or to the end when endChar is absent; empty
		/// when find is not present. A null find starts at index 0.
		/// </summary>
		internal static string ExtractValue(string fullname, string find, char endChar)
		{
			int wc;
			if (find == null) {
				wc = 0;
			} else {
				wc = fullname.IndexOf(find);
				if (wc == -1)
					return string.Empty;
				wc += find.Length;
			}
			int ec = fullname.IndexOf(endChar, wc);
			if (ec == -1)
				return fullname.Substring(wc);
			// Example: ("A, Version=1.2, C", "Version=", ',') gives "1.2".
			return fullname.Substring(wc, ec - wc);
		}

		/// <summary>
		/// Gets the file version of the named assembly in the install folder.
		/// </summary>
		/// <param name="assembly"></param>
		/// <param name="nameAssembly"></param>
		/// <returns></returns>
		internal static string GetAssemblyVersion(Assembly assembly, string nameAssembly)
		{
			string s;
			FileVersionInfo version;
			try {
				s = GetInstallPath(nameAssembly,false);
				s += ".dll";
				version = FileVersionInfo.GetVersionInfo(s);
				s = string.Format("{0}.{1}.{2}.{3}",
								  version.FileMajorPart,
								  version.FileMinorPart,
								  version.FileBuildPart,
								  version.FilePrivatePart);
			} catch {
				s = "";
			}
			return s;
		}

		/// <summary>
		/// Returns a query string that describes the assembly and its versions
		/// </summary>
		/// <param name="obj">object whose assembly is described; null means this assembly</param>
		/// <returns></returns>
		internal static string BuildAssemblyInfoQuery(Object obj)
		{
			Assembly assemblyObject;
			if (obj == null) {
				assemblyObject = Assembly.GetExecutingAssembly();
			} else {
				assemblyObject = obj.GetType().Assembly;
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			string fullAssemblyName = assemblyObject.FullName;
			string assemblyName = ExtractValue(fullAssemblyName, null, ',');
			sb.Append("Assembly=");
			sb.Append(assemblyName);
			sb.Append("&AssemblyVersion=");
			sb.Append(ExtractValue(fullAssemblyName, "Version=", ','));
			sb.Append("&Version=");
			sb.Append(GetAssemblyVersion(assemblyObject, assemblyName));
			return sb.ToString();
		}
		internal static void OpenUrl(string url)
		{
			using (Process p = new Process()) {
				p.StartInfo.FileName = url;
				p.StartInfo.UseShellExecute = true;
				p.Start();
			}
		}

		#region Property Shtuff

		/// <summary>
		/// Allows a parent class to attach an attribute to a given property.
		/// Useful for editors if you want to temporarily set it with SysaVo.Editors
		/// with an [Editor(typeof(SysaVo.Editors.SfxGradientEditor),typeof(System.Drawing.Design.UITypeEditor))]
		/// etc. Usually not called by a Chart Designer's TypeDescriptionProvider
		/// </summary>
		/// <param name="boss">the owner object of the property (this)</param>
		/// <param name="props">the collection of properties gotten from calling TypeDescriptor.GetProperties(typeof(ClassOwner))</param>
		/// <param name="propName">name of the property in props collection you want to change</param>
		/// <param name="additionalAttributes">Attributes you want to add</param>
		/// <param name="doCopy">copy (and save) attributes?</param>
		/// <param name="nameChange">Name of the property to hunt for attributes</param>
		public static void ReplacePropertyDescriptor(object boss, IDictionary props, string propName, Attribute[] additionalAttributes, bool doCopy, string nameChange)
		{
			// Adds an attribute on a per instance basis to the collection of properties passed in
			PropertyDescriptor propDescriptor = (PropertyDescriptor) props[propName];
			Attribute[] attribs;
			Type type = boss.GetType();
			if (nameChange == null)
				nameChange = propName;
			PropertyInfo piSource = type.GetProperty(nameChange);

			// doCopy keeps the descriptor's current attributes and appends the extra ones after
			// them; otherwise only the attributes declared on the nameChange property are used and
			// additionalAttributes is ignored.
			if(doCopy) {
				int lenAdd = additionalAttributes == null ? 0 : additionalAttributes.Length;
				AttributeCollection ac = propDescriptor.Attributes;
				int oldLen = ac.Count;
				attribs = new Attribute[oldLen + lenAdd];
				// Were any to add?  copy 'em over
				ac.CopyTo(attribs, 0);
				if(lenAdd != 0)
					additionalAttributes.CopyTo(attribs, oldLen);
			} else {
				object[] declared = piSource.GetCustomAttributes(false);
				attribs = new Attribute[declared.Length];
				declared.CopyTo(attribs, 0);
			}

			// The new descriptor reads property nameChange but is stored under propName in props.
			propDescriptor = TypeDescriptor.CreateProperty(boss.GetType(), nameChange, piSource.PropertyType,
			                                               attribs);
			props[propName] = propDescriptor;
		}
		#endregion
				#region Wizard Launch Stuff
				/// <summary>
				/// Gets the state as to whether or not the Wizard is set to run
				/// </summary>
				public static bool ShouldShowWizard()
				{
					bool rc = true;
					RegistryKey rk = Registry.LocalMachine.OpenSubKey(ChartInfo.RegistryPath);
					if (rk == null)
						return rc;
					object rkWizard = rk.GetValue("ShowWizard");
					if (rkWizard != null && rkWizard is string) {
						if ( (string) rkWizard == "0")
							rc = false;
					}
					rk.Close();
					return rc;
				}
				#endregion Wizard Launch Stuff
		/// <summary>
		/// Reads a property, including one with a non-public getter; any failure, including a
		/// missing property, gives null.
		/// </summary>
		public static object GetPropertyValue(object obj, string name)
		{
			try {
				Type t = obj.GetType();
				PropertyInfo pr = t.GetProperty(name);
				MethodInfo mi = pr.GetGetMethod(true);

				return mi.Invoke(obj, new object[]{});
			} catch {
				return null;
			}
		}
		/// <summary>
		/// Null is returned both for a missing interface or method and for any exception thrown by
		/// the call.
		/// </summary>
		public static object InvokeInterfaceMethod(object obj, string typeInterface, string method, object[] args)
		{
			try {
				Type t = obj.GetType();
				Type interfaceType = t.GetInterface(typeInterface, true);
				MethodInfo methInfo = interfaceType.GetMethod(method);
				if (methInfo != null)
					return methInfo.Invoke(obj,args);
				else
					return null;
			} catch {
				return null;
			}
		}
		/// <summary>
		/// Null result can mean a missing method, a failed call, or a method that returned null; a
		/// name with overloads is ambiguous and also yields null.
		/// </summary>
		public static object InvokeMethod(object obj, string method, object[] args)
		{
			try {
				Type t = obj.GetType();
				MethodInfo methInfo = t.GetMethod(method);
				if (methInfo != null)
					return methInfo.Invoke(obj,args);
				else
					return null;
			} catch {
				return null;
			}
		}
	}
	#endregion
	#region NoDocCollection Attribute
	/// <summary>
	/// Used on WebControl.Filter to prevent its collection editor launch from reading the filter property on the WebControl to prevent a crash.
	///</summary>
	#region Attribute Targets: Property
	[AttributeUsage(AttributeTargets.Property)]
	#endregion
	public sealed class NoDocCollectionAttribute:Attribute {
		#region Function: NoDocCollectionAttribute()
		/// <summary>
		/// Used on WebControl.Filter to prevent its collection editor launch from reading the filter property on the WebControl to prevent a crash.
		///</summary>
		public NoDocCollectionAttribute() {
		}
		#endregion
	}
	#endregion
}
