// Stand-in for Brimeto.Sdk.Interfaces.UI.IComponentDescriptionProvider of the host application's SDK: describes a picked component of an entity.
namespace Brimeto.Sdk.Interfaces.UI
{
    public interface IComponentDescriptionProvider
    {
        string GetComponentDescription(string componentId);
    }
}
