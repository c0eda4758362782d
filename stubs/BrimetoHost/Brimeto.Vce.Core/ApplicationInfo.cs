// Stand-in for Brimeto.Vce.Core.ApplicationInfo of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.IO;
using System.Reflection;

namespace Brimeto.Vce.Core
{
    /// <summary>Where the host program runs from.</summary>
    public static class ApplicationInfo
    {
        /// <summary>The folder of the host's program (its resources, such as control images, lie there).</summary>
        public static string GetAssemblyFolder()
            => Path.GetDirectoryName((Assembly.GetEntryAssembly() ?? typeof(ApplicationInfo).Assembly).Location);
    }
}
