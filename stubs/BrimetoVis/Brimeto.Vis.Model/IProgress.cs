// Stand-in for the host's Vis SDK: the progress a long operation reports to and the cancel it reads.
namespace Brimeto.Vis.Model
{
    public interface IProgress
    {
        void SetProgressText(string sText);
        void SetProgressRange(long nRange);
        void UpdateProgress(double nStep);
        bool IsCancelled();
    }
}
