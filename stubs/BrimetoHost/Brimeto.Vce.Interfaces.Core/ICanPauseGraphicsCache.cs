// Stand-in for Brimeto.Vce.Interfaces.Core.ICanPauseGraphicsCache of the host application's SDK: a view whose graphics cache can be paused while many members change.
namespace Brimeto.Vce.Interfaces.Core
{
    public interface ICanPauseGraphicsCache
    {
        void PauseGraphicsCache(bool pause);
    }
}
