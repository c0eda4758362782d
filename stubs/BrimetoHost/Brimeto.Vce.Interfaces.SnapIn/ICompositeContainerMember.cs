// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ICompositeContainerMember of the host application's SDK: a member of a composite entity,
// kept by the composite rather than by a container.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface ICompositeContainerMember
    {
        IMemberManagement CompositeContainer { get; }
    }
}
