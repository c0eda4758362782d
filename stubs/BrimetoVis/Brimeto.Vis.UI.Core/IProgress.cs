// Stand-in for the host's Vis SDK: the progress a long operation reports to and the cancel it reads.
namespace Brimeto.Vis.UI.Core
{
    public interface IProgress
    {
        void SetProgressText(string sText);
        void SetProgressRange(long nRange);
        void UpdateProgress(long nStep);
        bool IsCancelled();
    }
}
