using System;
using System.Reflection;

namespace Brimeto.Vce.Data.Skp
{
    internal sealed class AssemblyContext
    {
        private static readonly byte[] resourceAssemblyBytes;
        private static readonly Type resourceType;
        private static readonly object resourceProvider;
        private static readonly MethodInfo getResourceStringMethod;

        /// <summary>
        /// Only static members are used, so the private constructor prevents any instance.
        /// </summary>
        private AssemblyContext()
        {
        }

        /// <summary>
        /// Looks up a resource string through reflection on the resource provider; returnErrorMsg
        /// is passed through unchanged.
        /// </summary>
        public static string GetResourceString(string key, bool returnErrorMsg = true)
        {
            return (string)AssemblyContext.getResourceStringMethod.Invoke(AssemblyContext.resourceProvider, new object[]
            {
                key,
                returnErrorMsg
            });
        }
    }
}
