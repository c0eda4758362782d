// Stand-in for Brimeto.Vce.Interfaces.RawData.IRawDataBase of the host application's SDK: a raw data record of the project.
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.RawData
{
    public interface IRawDataBase : IUnique
    {
    }
}
