// Stand-in for Bentley.DgnPlatform.ProgressState of the design application (not available here): the progress of a
// file load or save, which the native side updates and the progress meter reads.
namespace Bentley.DgnPlatform
{
    public struct ProgressState
    {
        public double m_progress;
    }
}
