/*
 * Serves resource strings by loading an assembly from embedded Base64 bytes, creating its
 * Brimeto.Vce.AssemblyContext type with this assembly as argument, and calling that type's
 * GetResourceString through reflection; all setup runs once, in field order.
 */
using System;
using System.Reflection;

namespace Brimeto.Vce.FeatureExtraction
{
	//Utility class to gain access to the internal core functions of the assembly
	internal sealed class AssemblyContext
	{
		private static readonly byte[] _assembly = Convert.FromBase64String("{EMBEDDED_ASSEMBLY_CONTENTS}");
		private static readonly Type _context = Assembly.Load(_assembly).GetType("Brimeto.Vce.AssemblyContext");
		/// <summary>
		/// Needs _context above already set, since static field initializers run in textual order.
		/// </summary>
		private static readonly object _instance = Activator.CreateInstance(_context, typeof(AssemblyContext).Assembly);
		private static readonly MethodInfo _getResourceString = _context.GetMethod("GetResourceString");

		private AssemblyContext() {
		}

		public static string GetResourceString(string key, bool returnErrorMsg = true) {
			return (string)_getResourceString.Invoke(_instance, new object[] { key, returnErrorMsg });
		}
	}
}
