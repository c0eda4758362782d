/*
 * Resource strings are looked up by handing each key to a method that is reached through
 * reflection and invoked on an object held in static fields.
 */
namespace Brimeto.Vce.UI.ScanningCommands
{
    using System;

    internal sealed class AssemblyContext
    {
        /// <summary>
        /// The Base64 text is decoded once, when the type is initialized.
        /// </summary>
        private static readonly byte[] loaderAssemblyBytes = Convert.FromBase64String(d.aou("ihg", 0xF0D0));
        private static readonly Type loaderType;
        private static readonly object loaderInstance;
        private static readonly System.Reflection.MethodInfo getStringMethod;

        private AssemblyContext()
        {
        }

        /// <summary>
        /// The arguments go flag first, then key, so this order must match the invoked method's
        /// parameters; the return value is cast to string.
        /// </summary>
        public static string GetResourceString(string key, bool returnErrorMsg = true) =>
            ((string) getStringMethod.Invoke(loaderInstance, new object[] { returnErrorMsg, key }));
    }
}
