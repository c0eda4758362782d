// Stand-in for Brimeto.Vce.Epm.Adapter.IPostProcessing of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Epm.Adapter
{
    /// <summary>What the host does with a finished job's results.</summary>
    public interface IPostProcessing
    {
        void IncorporateResults();
        void DiscardResults();
        void DownloadResults();
    }
}
