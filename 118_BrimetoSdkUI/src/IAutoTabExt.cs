/*
 * Two flags for the automatic tab extension: whether it is visible and whether it is skipped.
 */
namespace Brimeto.Sdk.UI
{
    public interface IAutoTabExt
    {
        bool AutoTabExtVisible { get; set; }

        bool AutoTabExtSkip { get; set; }
    }
}
