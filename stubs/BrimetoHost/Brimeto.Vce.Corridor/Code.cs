// Stand-in for Brimeto.Vce.Corridor.Code of the host application's SDK: a label that corridor template nodes carry (a template code of the project's code container).
namespace Brimeto.Vce.Corridor
{
    public class Code : Brimeto.Vce.Core.EntityBase, ICode
    {
        public Code(uint serialNumber) : base(serialNumber) { }

        public string TemplateLabel { get; set; }
    }
}
