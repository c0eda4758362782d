// Stand-in for Brimeto.Vce.Epm.Adapter.IPassive of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Epm.Adapter
{
    /// <summary>A job the host polls for its state.</summary>
    public interface IPassive
    {
        void PollJob();
        uint SuggestedPollingInterval { get; }
    }
}
