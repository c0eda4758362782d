// Stand-in for Brimeto.Vce.Interfaces.Services.IRawDataService of the host application's SDK: adds the raw data block an import fills.
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Services
{
    public interface IRawDataService
    {
        ISnapIn AddRawDataBlock(IProject project);
    }
}
