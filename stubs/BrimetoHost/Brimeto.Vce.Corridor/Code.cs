// Stand-in for Brimeto.Vce.Corridor.Code of the host application's SDK: a label that corridor template nodes carry.
namespace Brimeto.Vce.Corridor
{
    public class Code : Brimeto.Vce.Core.EntityBase
    {
        public Code(uint serialNumber) : base(serialNumber) { }

        public string TemplateLabel { get; set; }
    }
}
