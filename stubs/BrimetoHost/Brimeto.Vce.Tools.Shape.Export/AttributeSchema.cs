// Stand-in for Brimeto.Vce.Tools.Shape.Export.AttributeSchema of the host application's SDK (the shape export's attribute schema): a part names it in an alias; no member of it is called.
namespace Brimeto.Vce.Tools.Shape.Export
{
    public class AttributeSchema
    {
    }
}
