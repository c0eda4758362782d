// The text-field timer's tick: it shows the overall progress of the native progress state. The task, file and model
// names are members of that native state which no file holds, so their fields stay empty.
namespace Bentley.DgnPlatform
{
    internal sealed partial class CommonFileProgressMeterDialog
    {
        // The shape data is WPF path markup; inside Bentley.DgnPlatform the name Geometry would otherwise be the
        // Bentley.Geometry namespace.
        private static class Geometry
        {
            public static System.Windows.Media.Geometry Parse(string source)
            {
                return System.Windows.Media.Geometry.Parse(source);
            }
        }

        private unsafe void OnTaskDataUpdateTimerTick(bool forceUpdate)
        {
            m_overallProgressField.Text = string.Format(DgnDisplayUIStrings.ItemLabel_Progress_OverallProgressFormat, (uint)(m_progressState->m_progress));
        }
    }
}
