// Stand-in for Bentley.DgnPlatform.StackedFractionAlignment of the design application (not available here): where a
// stacked fraction sits against its line.
namespace Bentley.DgnPlatform
{
    public enum StackedFractionAlignment : byte
    {
        None = 0,
        Top = 1,
        Middle = 2,
        Bottom = 3,
        Center = Middle
    }
}
