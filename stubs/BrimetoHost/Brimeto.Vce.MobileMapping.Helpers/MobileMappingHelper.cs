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
    
    
        /// <summary>The file the mission of that serial number was imported from (null when it is no mission).</summary>
        public static string ImportSource(Brimeto.Vce.Interfaces.Core.IConcordanceAccess concordance, uint missionSerialNumber)
            => ((concordance as Brimeto.Vce.Core.Concordance)?.Lookup(missionSerialNumber) as Brimeto.Vce.Data.MobileMapping.MobileMappingMission)?.ImportSourceFile;
    }
}
