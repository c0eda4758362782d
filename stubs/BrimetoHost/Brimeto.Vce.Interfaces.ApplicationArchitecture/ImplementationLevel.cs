// Stand-in for Brimeto.Vce.Interfaces.ApplicationArchitecture.ImplementationLevel of the host application's SDK: the layer of the application an assembly belongs to.
namespace Brimeto.Vce.Interfaces.ApplicationArchitecture
{
    public enum ImplementationLevel
    {
        L2,
        Application,
    }
}
