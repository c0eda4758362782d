// Stand-in for Brimeto.Vce.Piling.Pile of the host application's SDK: a planned pile of a pile plan.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Piling
{
    public class Pile : EntityBase
    {
        public Pile(uint serialNumber) : base(serialNumber) { }

        public string ManufacturerID { get; set; } = string.Empty;
    }
}
