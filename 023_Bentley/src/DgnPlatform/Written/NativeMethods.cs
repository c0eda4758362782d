// P/Invoke glue written from its callers (in no file of the first commit): the design application's native display
// library, which is not here, so a call fails at run time.
using System.Runtime.InteropServices;

namespace Bentley.DgnPlatform
{
    internal static unsafe class NativeMethods
    {
        [DllImport("DgnDisplayUI")]
        public static extern void* GetDgnViewIcon(sbyte* iconName, int width, int height);

        [DllImport("DgnDisplayUI", CharSet = CharSet.Unicode)]
        public static extern void ShowMessage(string summary, string details, OutputMessagePriority priority);
    }
}
