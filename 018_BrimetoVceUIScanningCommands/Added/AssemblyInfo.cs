// The key a command of this assembly names itself by: the full name of the command class asking, as the part's string
// table keys its captions and names.
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Brimeto.Vce.UI
{
    internal static class AssemblyInfo
    {
        internal static string LocalCommandLookUpKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new StackFrame(1).GetMethod().DeclaringType.FullName; }
        }
    }
}
