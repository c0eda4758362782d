// Stand-in for Brimeto.Vce.Interfaces.ExternalObject.IExternalObjectProvider of the host application's SDK: a member backed by an engine object, which it hands out by type.
namespace Brimeto.Vce.Interfaces.ExternalObject
{
    public interface IExternalObjectProvider
    {
        T Provide<T>() where T : class;
    }
}
