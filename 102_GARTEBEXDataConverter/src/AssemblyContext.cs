/*
 * Fetches localized strings by key by calling a method through reflection on a provider object,
 * passing a language flag.
 */
using System;
using System.Reflection;

namespace GARTEBEX.Data.Converter
{
    internal sealed class AssemblyContext
    {
        private static readonly byte[] providerAssemblyBytes;
        private static readonly Type providerType;
        private static readonly object providerInstance;
        private static readonly MethodInfo resourceMethod;

        /// <summary>
        /// Private so the class is never instantiated; it is used only through its static members.
        /// </summary>
        private AssemblyContext()
        {
        }

        /// <summary>
        /// Passes key and english as the two arguments; a non-string return value makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public static string GetResourceString(string key, bool english = true) => (string)AssemblyContext.resourceMethod.Invoke((object)AssemblyContext.providerInstance, new object[2]
        {
      (object) key,
      (object) english
        });
    }
}
