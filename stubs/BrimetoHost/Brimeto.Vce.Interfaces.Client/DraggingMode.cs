// Stand-in for Brimeto.Vce.Interfaces.Client.DraggingMode of the host application's SDK: what a project's drag does.
namespace Brimeto.Vce.Interfaces.Client
{
    public enum DraggingMode
    {
        Start,
        ShowCorrespondingObjects,
        Stop,
        /// <summary>The site-region naming panel's names: a drag begins, moves on, ends.</summary>
        Drag = 3,
        Begin = Start,
        End = Stop
    }
}
