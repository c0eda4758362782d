using System.Runtime.InteropServices;
using Xunit;

namespace Convert.Tests
{
    /// <summary>
    /// A test that calls into OpenCV's native library: the served runtime package holds it for x64 Linux only,
    /// so elsewhere (Arm) the test is skipped.
    /// </summary>
    public sealed class X64FactAttribute : FactAttribute
    {
        public X64FactAttribute()
        {
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64)
            {
                Skip = "OpenCV's native runtime is served for linux-x64 only";
            }
        }
    }
}
