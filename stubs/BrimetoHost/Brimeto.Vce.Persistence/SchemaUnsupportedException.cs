// Stand-in for Brimeto.Vce.Persistence.SchemaUnsupportedException of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Persistence
{
    /// <summary>Thrown when a stored body was written in a version a type cannot read.</summary>
    public class SchemaUnsupportedException : Exception
    {
        public SchemaUnsupportedException(Type type, int minimumVersion, int maximumVersion, int foundVersion)
            : base(string.Format("{0} reads body versions {1} to {2}; the stored body has version {3}.", type.Name, minimumVersion, maximumVersion, foundVersion))
        {
        }
    }
}
