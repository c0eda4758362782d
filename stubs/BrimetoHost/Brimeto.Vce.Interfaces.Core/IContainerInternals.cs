// Stand-in for Brimeto.Vce.Interfaces.Core.IContainerInternals of the host application's SDK: a member container as the duplicator sees it.
namespace Brimeto.Vce.Interfaces.Core
{
    public interface IContainerInternals : Brimeto.Vce.Interfaces.SnapIn.IMemberManagement
    {
    }
}
