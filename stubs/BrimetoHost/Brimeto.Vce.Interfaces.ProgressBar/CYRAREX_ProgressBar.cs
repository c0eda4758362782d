// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.ProgressBar
{
    /// <summary>The host's progress bar, plain: it keeps its title, progress and whether the user cancelled.</summary>
    public static class CYRAREX_ProgressBar
    {
        public static string Title { get; set; } = string.Empty;
        public static bool Cancelled { get; set; }
        public static bool Enabled { get; set; }
        public static int Progress { get; private set; }

        /// <summary>Shows the progress; answers whether the user cancelled.</summary>
        public static bool SetProgress(int percent)
        {
            Progress = percent;
            return Cancelled;
        }

        /// <summary>The bar as a progress target (it takes a percentage).</summary>
        public static System.Action<int> ProgressBar => percent => SetProgress(percent);

        /// <summary>The line under the title saying what is being done.</summary>
        public static string Description { get; set; } = string.Empty;
    }
}
