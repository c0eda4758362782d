// Stand-in for Bentley.ECObjects.Standards.StandardSchemas of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Standards
{
    /// <summary>
    /// The standard schemas shipped with the library. Only the custom attribute schema is named by the
    /// parts; it is located through the registered locaters when asked for.
    /// </summary>
    public static class StandardSchemas
    {
        static readonly List<string> s_fullNames = new List<string> { "Bentley_Standard_CustomAttributes.01.02" };

        public static IList<string> GetFullSchemaNames { get { return s_fullNames.AsReadOnly(); } }

        public static bool IsStandardSchema(string schemaName)
        {
            foreach (string fullName in s_fullNames)
            {
                string name; int major, minor;
                ECObjects.ParseFullSchemaName(out name, out major, out minor, fullName);
                if (string.Equals(name, schemaName, StringComparison.Ordinal))
                    return true;
            }
            return false;
        }

        public static IECSchema Bentley_Standard_CustomAttributes
        {
            get { return ECObjects.LocateSchema("Bentley_Standard_CustomAttributes", 1, 2, SchemaMatchType.Latest, null, null); }
        }
    }
}
