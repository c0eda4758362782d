// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.ProgressBarCancelledException of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Interfaces.ProgressBar
{
    /// <summary>The user cancelled through the host's progress bar.</summary>
    public class ProgressBarCancelledException : Exception
    {
    }
}
