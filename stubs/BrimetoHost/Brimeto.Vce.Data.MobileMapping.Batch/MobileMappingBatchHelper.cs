// Stand-in for Brimeto.Vce.Data.MobileMapping.Batch.MobileMappingBatchHelper of the host application's SDK: finds the mobile mapping batch files of a project.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Data.MobileMapping.Batch
{
    public static class MobileMappingBatchHelper
    {
        public static IEnumerable<MobileMappingBatchFile> GetMobileMappingBatchFiles(IProject project)
            => ((project as IProjectInternals)?.Concordance as Brimeto.Vce.Core.Concordance)?.All.OfType<MobileMappingBatchFile>().ToList() ?? new List<MobileMappingBatchFile>();

        public static bool HasMobileMappingBatchFile(IProject project) => GetMobileMappingBatchFiles(project).Any();
    }
}
