// Stand-in for the CAD system's Itjp.Ijcad.Runtime.IExtensionApplication: called when a plug-in loads and unloads.
namespace Itjp.Ijcad.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}
