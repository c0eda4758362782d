// Stand-in for Brimeto.Vce.Interfaces.Client.IAttributeMapper of the host application's SDK: maps the attributes of a feature code to fields.
namespace Brimeto.Vce.Interfaces.Client
{
    public interface IAttributeMapper
    {
    }
}
