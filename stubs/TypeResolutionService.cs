// Stand-in for the forms designer's ITypeResolutionService: records the references the designer
// adds and loads assemblies by name.
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Reflection;

namespace Stubs {
	public class TypeResolutionService : ITypeResolutionService
	{
		private ArrayList m_references = new ArrayList();

		public void ReferenceAssembly(AssemblyName name) {
			m_references.Add(name.Name);
		}

		public Assembly GetAssembly(AssemblyName name) {
			return Assembly.Load(name);
		}

		/// <summary>
		/// throwOnError is ignored here: Assembly.Load throws for a missing assembly even when it
		/// is false.
		/// </summary>
		public Assembly GetAssembly(AssemblyName name, bool throwOnError) {
			return Assembly.Load(name);
		}

		public string GetPathOfAssembly(AssemblyName name) {
			return null;
		}

		public Type GetType(string name) {
			return Type.GetType(name);
		}

		public Type GetType(string name, bool throwOnError) {
			return Type.GetType(name, throwOnError);
		}

		public Type GetType(string name, bool throwOnError, bool ignoreCase) {
			return Type.GetType(name, throwOnError, ignoreCase);
		}
	}
}
