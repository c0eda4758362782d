// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ILinearLineTypeGeneration of the host application's SDK: how a line's dash pattern is laid along it.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface ILinearLineTypeGeneration
    {
        /// <summary>Whether the dash pattern runs on across the nodes (true) or starts again at each node.</summary>
        bool LineTypeGeneration { get; set; }
    }
}
