// Stand-in for Brimeto.Vce.Data.RawData.RawDataBase of the host application's SDK: the base of the project's raw data records.
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.RawData;

namespace Brimeto.Vce.Data.RawData
{
    public abstract class RawDataBase : EntityBase, IRawDataBase
    {
        protected RawDataBase(uint serialNumber) : base(serialNumber) { }
    }
}
