using System;
using System.Reflection;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
    internal sealed class AssemblyContext
    {
        private static readonly byte[] resourceAssemblyBytes = Convert.FromBase64String("");
        private static readonly Type resourceReaderType = Assembly.Load(resourceAssemblyBytes).GetType("");
        private static readonly object resourceReader = Activator.CreateInstance(resourceReaderType, typeof(AssemblyContext).Assembly);
        private static readonly MethodInfo getStringMethod = resourceReaderType.GetMethod("");

        private AssemblyContext()
        {
        }

        public static string GetResourceString(string key, bool returnErrorMsg = true)
        {
            return (string)getStringMethod.Invoke(resourceReader, new object[] { key, returnErrorMsg });
        }
    }
}
