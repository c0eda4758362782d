/*
 * Looks up resource strings through a type loaded at runtime from an embedded byte array. The
 * static constructor loads that assembly, resolves the type, creates an instance with this
 * assembly as its argument and caches its GetString method, which GetResourceString then calls by
 * reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace Brimeto.Vis.UI.TccCommands
{
    internal sealed class AssemblyContext
    {
        private static readonly byte[] rDLL;
        private static readonly Type tSDK_TCCCOMMANDS_STRINGTABLE;
        private static readonly object oSDK_TCCCOMMANDS_STRINGTABLE;
        private static readonly MethodInfo mSDK_TCCCOMMANDS_STRINGTABLE_GetString;

        private AssemblyContext()
        {
        }

        public static string GetResourceString(string key, bool returnErrorMsg = true)
        {
            // The cast to string throws if the invoked method returns another type.
            return (string)mSDK_TCCCOMMANDS_STRINGTABLE_GetString.Invoke(oSDK_TCCCOMMANDS_STRINGTABLE, new object[] { key, returnErrorMsg });
        }

        /// <summary>
        /// If any step here throws, every later use of this class throws
        /// TypeInitializationException.
        /// </summary>
        static AssemblyContext()
        {
            rDLL =  Convert.FromBase64String("TVqQABUAAAAEAAAA//8AALgAAAAAAABAZwAAZigAAAY=");
            tSDK_TCCCOMMANDS_STRINGTABLE =  Assembly.Load(rDLL).GetType("t||JSDK_TCCCOMMANDS_STRINGTABLE");
            oSDK_TCCCOMMANDS_STRINGTABLE =  Activator.CreateInstance(tSDK_TCCCOMMANDS_STRINGTABLE, new object[] { typeof(AssemblyContext).Assembly });
            // A lookup by name alone throws if GetString is overloaded.
            mSDK_TCCCOMMANDS_STRINGTABLE_GetString =  tSDK_TCCCOMMANDS_STRINGTABLE.GetMethod("GetString");
        }
    }
}
