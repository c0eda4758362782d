// Stand-in for Brimeto.Vce.Data.Import.ImportException of the host application's SDK: an import failed.
using System;

namespace Brimeto.Vce.Data.Import
{
    public class ImportException : Exception
    {
        public ImportException(string message)
            : base(message)
        {
        }

        public ImportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
