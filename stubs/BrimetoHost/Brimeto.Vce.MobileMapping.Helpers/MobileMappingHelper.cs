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
        /// <summary>The project's mobile-mapping missions (anywhere under its root, where its mobile-mapping container is); whether it holds any.</summary>
        public static System.Collections.Generic.IEnumerable<Brimeto.Vce.Data.MobileMapping.MobileMappingMission> GetMobileMappingMissions(Brimeto.Vce.Core.Components.Project project)
            => project == null ? Enumerable.Empty<Brimeto.Vce.Data.MobileMapping.MobileMappingMission>()
               : MissionsIn(project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Root)).ToList();

        public static bool HasMobileMappingMission(Brimeto.Vce.Core.Components.Project project) => GetMobileMappingMissions(project).Any();

        private static System.Collections.Generic.IEnumerable<Brimeto.Vce.Data.MobileMapping.MobileMappingMission> MissionsIn(Brimeto.Vce.Core.Components.EntityContainerBase container)
            => container.OfType<Brimeto.Vce.Data.MobileMapping.MobileMappingMission>()
               .Concat(container.OfType<Brimeto.Vce.Core.Components.EntityContainerBase>().Where(c => !(c is Brimeto.Vce.Data.MobileMapping.MobileMappingMission)).SelectMany(MissionsIn));
    }
}
