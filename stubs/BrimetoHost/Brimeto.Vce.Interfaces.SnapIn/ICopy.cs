// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ICopy of the host application's SDK: a member that says whether it may be copied.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface ICopy
    {
        bool CanCopy { get; }
    }
}
