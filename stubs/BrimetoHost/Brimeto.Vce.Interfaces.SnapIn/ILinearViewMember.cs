// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ILinearViewMember of the host application's SDK: a line-like entity shown in views.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A line-like entity that is a member of the project's views.</summary>
    public interface ILinearViewMember : IViewMember
    {
        /// <summary>The line style (a member of the project's line styles), its scale and the line weight.</summary>
        uint LineStyle { get; set; }
        double LineTypeScale { get; set; }
        int Weight { get; set; }
    }
}
