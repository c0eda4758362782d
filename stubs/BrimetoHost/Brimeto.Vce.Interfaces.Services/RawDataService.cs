// Stand-in for the host application's raw data service (Brimeto.Vce.Interfaces.Services): a new raw data block in the project's
// raw data container.
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Services
{
    public class RawDataService : IRawDataService
    {
        public ISnapIn AddRawDataBlock(IProject project) => RawDataContainer.ProvideRawDataContainer(project).Add<RawDataBlock>();
    }
}
