// Stand-in for Brimeto.Vce.Interfaces.BIMInterfaces.IBIMEntity of the host application's SDK: a building-model entity (a group
// whose collections own their members); the parts only test for it.
namespace Brimeto.Vce.Interfaces.BIMInterfaces
{
    public interface IBIMEntity
    {
    }
}
