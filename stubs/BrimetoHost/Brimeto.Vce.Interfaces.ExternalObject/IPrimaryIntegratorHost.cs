// Stand-in for Brimeto.Vce.Interfaces.ExternalObject.IPrimaryIntegratorHost of the host application's SDK: a member whose engine side is reached through its integration.
namespace Brimeto.Vce.Interfaces.ExternalObject
{
    public interface IPrimaryIntegratorHost<out T>
    {
        T Integration { get; }
    }
}
