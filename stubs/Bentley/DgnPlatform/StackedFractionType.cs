// Stand-in for Bentley.DgnPlatform.StackedFractionType of the design application (not available here): how a stacked
// fraction is drawn.
namespace Bentley.DgnPlatform
{
    public enum StackedFractionType : byte
    {
        None = 0,
        NoBar = 1,
        Diagonal = 2,
        Normal = 3,
        Default = Normal
    }
}
