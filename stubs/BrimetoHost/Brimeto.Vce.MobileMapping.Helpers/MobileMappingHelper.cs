// Stand-in for Brimeto.Vce.MobileMapping.Helpers.MobileMappingHelper of the host application's SDK: where the POSPac
// batch program is installed (the stand-in looks along the PATH).
using System;
using System.IO;
using System.Linq;

namespace Brimeto.Vce.MobileMapping.Helpers
{
    public static class MobileMappingHelper
    {
        /// <summary>The full name of the POSPac batch program (posbat.exe) on the PATH, or null when there is none.</summary>
        public static string LocatePosbatExecutable()
        {
            var path = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            return path.Split(Path.PathSeparator).Where(d => d.Length > 0)
                .Select(d => Path.Combine(d, "posbat.exe")).FirstOrDefault(File.Exists);
        }
    }
}
