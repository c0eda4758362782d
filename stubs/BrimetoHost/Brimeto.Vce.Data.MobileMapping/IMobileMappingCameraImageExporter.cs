// Stand-in for Brimeto.Vce.Data.MobileMapping.IMobileMappingCameraImageExporter of the host application's SDK: exports the camera image
// taken at one synchronisation record of a run.
using System.Threading.Tasks;

namespace Brimeto.Vce.Data.MobileMapping
{
    public interface IMobileMappingCameraImageExporter
    {
        Task<MobileMappingCameraImageExport> Export(MobileMappingSyncData syncData, MobileMappingRun2 run);
    }
}
