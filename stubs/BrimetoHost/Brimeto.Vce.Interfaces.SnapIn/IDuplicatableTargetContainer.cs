// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IDuplicatableTargetContainer of the host application's SDK: a member whose copies go
// into a container of its choosing rather than into its own.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface IDuplicatableTargetContainer
    {
        Brimeto.Vce.Interfaces.Core.IContainerInternals CopyTargetContainer { get; }
    }
}
