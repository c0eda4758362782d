using System;

namespace Brimeto.Sdk.Cadastral.Exceptions
{
    /// <summary>
    /// Thrown when a stored body was written in a version this type cannot read.
    /// </summary>
    public class SchemaUnsupportedException : Exception
    {
        public SchemaUnsupportedException(Type type, int minimumVersion, int maximumVersion, int foundVersion)
            : base(string.Format("{0} reads body versions {1} to {2}; the stored body has version {3}.", type.Name, minimumVersion, maximumVersion, foundVersion))
        {
        }
    }
}
