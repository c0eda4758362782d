// Stand-in for the host's Vis SDK: the progress of a long operation (text, range, position) and its cancel flag.
using Brimeto.Vis.Model;

namespace Brimeto.Vis.UI.Core
{
    public class CProgress : IProgress
    {
        /// <summary>The error a cancelled operation ends with.</summary>
        public const long kCancelledError = 1223;

        public string Text { get; private set; } = string.Empty;
        public long Range { get; private set; }
        public double Position { get; private set; }
        public bool Cancelled { get; set; }

        public void SetProgressText(string sText) => Text = sText;

        public void SetProgressRange(long nRange)
        {
            Range = nRange;
            Position = 0;
        }

        public void UpdateProgress(double nStep) => Position += nStep;

        public bool IsCancelled() => Cancelled;
    }
}
