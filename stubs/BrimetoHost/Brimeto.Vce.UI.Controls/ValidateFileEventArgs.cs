// Stand-in for Brimeto.Vce.UI.Controls.ValidateFileEventArgs of the host application's SDK: the file name a browse field checks.
using System;

namespace Brimeto.Vce.UI.Controls
{
    public class ValidateFileEventArgs : EventArgs
    {
        public ValidateFileEventArgs(string fileName) => FileName = fileName;

        public string FileName { get; }
    }
}
