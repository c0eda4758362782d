// Stand-in for Brimeto.Vce.Interfaces.ApplicationArchitecture.ImplementationLevel of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.ApplicationArchitecture
{
    /// <summary>The layer of the application an assembly belongs to, lowest first.</summary>
    public enum ImplementationLevel
    {
        L2,
        Application
    }
}
