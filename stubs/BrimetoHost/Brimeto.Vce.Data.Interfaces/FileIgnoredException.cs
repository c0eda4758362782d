// Stand-in for Brimeto.Vce.Data.Interfaces.FileIgnoredException of the host application's SDK: an import refused a file (for example one already imported); the host logs it and goes on.
using System;

namespace Brimeto.Vce.Data.Interfaces
{
    public class FileIgnoredException : Exception
    {
        public FileIgnoredException(string fileName, string reason)
            : base(reason)
        {
            FileName = fileName;
        }

        public string FileName { get; }
    }
}
