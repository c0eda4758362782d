// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ILinearViewMember of the host application's SDK: a line-like entity shown in views.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A line-like entity that is a member of the project's views.</summary>
    public interface ILinearViewMember : IViewMember
    {
    }
}
