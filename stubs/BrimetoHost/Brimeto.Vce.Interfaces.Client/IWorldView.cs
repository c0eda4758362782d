// Stand-in for Brimeto.Vce.Interfaces.Client.IWorldView of the host application's SDK: the project's world view: what the views show.
namespace Brimeto.Vce.Interfaces.Client
{
    public interface IWorldView
    {
        /// <summary>Pauses (true) or resumes (false) the rebuilding of the graphics cache; pauses nest.</summary>
        void PauseGraphicsCache(bool isPaused);

        /// <summary>The world view's member of that serial number, or null.</summary>
        Brimeto.Vce.Interfaces.SnapIn.ISnapIn this[uint serialNumber] { get; }
    }
}
