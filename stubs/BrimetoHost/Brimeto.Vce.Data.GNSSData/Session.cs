// Stand-in for Brimeto.Vce.Data.GNSSData.Session of the host application's SDK: a GNSS session of two receivers' data streams.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.GNSSData
{
    public class Session : EntityBase
    {
        public Session(uint serialNumber) : base(serialNumber) { }
        public DataStream DataStream1 { get; } = new DataStream();
        public DataStream DataStream2 { get; } = new DataStream();
    }
}
